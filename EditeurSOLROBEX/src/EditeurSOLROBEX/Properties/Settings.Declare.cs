using System.Configuration;

namespace EditeurSOLROBEX.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Proposer d'ouvrir le site de déclaration à la fin de l'assistant de déclaration.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool OpenDeclarationSite
        {
            get { return (bool)this["OpenDeclarationSite"]; }
            set { this["OpenDeclarationSite"] = value; }
        }
    }
}
