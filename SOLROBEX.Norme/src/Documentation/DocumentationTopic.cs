namespace SOLROBEX.Norme.Documentation
{
    /// <summary>
    /// La documentation d'un code (rubrique ou sous-groupe) de la norme.
    /// </summary>
    public class DocumentationTopic
    {
        public string Code { get; set; }

        public DocumentationIndex Documentation { get; set; }

        /// <summary>
        /// Le cahier technique est un seul document pour toute la norme.
        /// </summary>
        public void ShowCahier()
        {
            Documentation.ShowCahier();
        }

        public void ShowFillGuide()
        {
            Documentation.ShowFillGuide(Code);
        }
    }
}
