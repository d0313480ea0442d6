using SOLROBEX.Norme;

namespace SOLROBEX.ControlTool
{
    /// <summary>
    /// Un outil de contrôle de la norme, vu pour sa mise à jour.
    /// </summary>
    public class ControlToolHandler
    {
        public ControlToolHandler(ControlToolDescription description)
        {
            Description = description;
        }

        public ControlToolDescription Description { get; private set; }

        /// <summary>
        /// Les outils en ligne se tiennent à jour eux-mêmes ; les exécutables installés, non.
        /// </summary>
        public bool CanAutoUpdate
        {
            get { return Description.Type == ControlToolType.DSNCloud || Description.Type == ControlToolType.DSNFPOCCloud; }
        }

        /// <summary>
        /// Vrai si une version plus récente est téléchargeable (interroge l'adresse de version).
        /// </summary>
        public bool HasDownloadableUpdate
        {
            get { return Description.CanBeDownloaded && !Description.IsUpToDate; }
        }

        public void Download()
        {
            Description.Download();
        }
    }
}
