namespace Tools
{
    /// <summary>
    /// Un message d'erreur remonté par un traitement (import, export, fusion...).
    /// </summary>
    public class Error
    {
        public enum ErrorType
        {
            Warning,
            Fatal
        }

        public ErrorType Type { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }
    }
}
