using System;
using System.IO;
using SOLROBEX.Norme;

namespace SOLROBEX.ControlTool
{
    /// <summary>
    /// Un outil de contrôle de la norme, vu pour sa mise à jour et ses réglages.
    /// </summary>
    public class ControlToolHandler : IToolProperties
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

        /// <summary>
        /// Vrai si le dossier temporaire, où l'outil écrit son bilan, n'accepte pas l'écriture.
        /// </summary>
        public bool HasBadWritableDir
        {
            get
            {
                try
                {
                    string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                    Directory.CreateDirectory(dir);
                    Directory.Delete(dir);
                    return false;
                }
                catch (IOException)
                {
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return true;
                }
            }
        }

        public void Download()
        {
            Description.Download();
        }
    }
}
