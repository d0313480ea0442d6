namespace Tools
{
    /// <summary>
    /// Avancement d'un traitement, affiché par une barre de progression.
    /// </summary>
    public interface IProgression
    {
        int CurrentValue { get; set; }

        int MaxValue { get; set; }

        string StatusMessage { get; set; }

        void Reset();

        /// <summary>
        /// Met à jour le message (s'il n'est pas vide) et la valeur (sauf -1).
        /// </summary>
        void RefreshProgression(string message, int value);
    }
}
