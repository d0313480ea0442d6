using SOLROBEX.Database;
using Tools.Form.TreeViewAspect;

namespace EditeurSOLROBEX.Controls
{
    /// <summary>
    /// Noeud d'un sous-groupe du fichier (Tag = le SousGroupe).
    /// </summary>
    public class TreeNodeSOLROBEX : TreeNodeBase
    {
        /// <summary>
        /// Les libellés des noeuds montrent aussi le code des sous-groupes.
        /// </summary>
        public static bool ShowCodes { get; set; }

        public TreeNodeSOLROBEX(SousGroupe sg, TreeViewImages images)
        {
            Text = ItemText(sg);
            Tag = sg;
            if (images != null)
                SelectedImageKey = ImageKey = images.GetImageKey(sg.Code);
        }

        public static string ItemText(SousGroupe sg)
        {
            return ShowCodes ? sg.Code + " - " + sg.DisplayString : sg.DisplayString;
        }

        public override bool IsDelayed
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Noeud qui rassemble les occurrences d'un sous-groupe de même code (Tag = le code).
    /// </summary>
    public class TreeNodeVirtual : TreeNodeBase
    {
        public TreeNodeVirtual(SOLROBEX.Norme.SousGroupe structure)
        {
            Structure = structure;
            Text = structure.GroupName;
            Tag = structure.Code;
        }

        public SOLROBEX.Norme.SousGroupe Structure { get; private set; }

        public override bool IsDelayed
        {
            get { return false; }
        }
    }
}
