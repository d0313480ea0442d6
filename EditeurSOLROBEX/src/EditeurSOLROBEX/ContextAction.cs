using System.Windows.Forms;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// Une action offerte à la fois par un bouton de la barre d'outils et par un menu : les deux
    /// sont activés ensemble.
    /// </summary>
    public class ContextAction
    {
        private readonly ToolStripButton button;
        private readonly ToolStripMenuItem menu;

        public ContextAction(ToolStripButton button, ToolStripMenuItem menu)
        {
            this.button = button;
            this.menu = menu;
        }

        public bool Enabled
        {
            get { return button.Enabled; }
            set
            {
                button.Enabled = value;
                menu.Enabled = value;
            }
        }
    }
}
