using System.Collections.Generic;
using SOLROBEX.Norme;
using Rubrique = SOLROBEX.Database.Rubrique;

namespace SOLROBEX.ControlTool
{
    /// <summary>
    /// Un outil de contrôle du fichier et ce qu'il doit contrôler : le fichier exporté et la
    /// rubrique de chacune de ses lignes.
    /// </summary>
    public class ControlToolInfoStorage
    {
        public ControlToolInfoStorage(ControlToolDescription description)
        {
            Tool = new ControlToolHandler(description);
        }

        public ControlToolHandler Tool { get; private set; }

        public ControlToolDescription Description
        {
            get { return Tool.Description; }
        }

        public string Sourcepath { get; set; }

        public Dictionary<int, Rubrique> LineToRub { get; set; }

        /// <summary>
        /// Activé dans les réglages de l'utilisateur.
        /// </summary>
        public bool IsEnabled
        {
            get { return Description.Settings.Enabled; }
        }
    }
}
