namespace SOLROBEX.ControlTool
{
    /// <summary>
    /// Ce que les réglages montrent de l'état d'un outil de contrôle.
    /// </summary>
    public interface IToolProperties
    {
        bool HasBadWritableDir { get; }
    }
}
