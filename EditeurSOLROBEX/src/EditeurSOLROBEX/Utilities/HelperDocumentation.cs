/*
 * Builds or extends WinForms context menus with a documentation entry for a SousGroupe or
 * Rubrique, keyed by its code. The CreateMenu overloads make an empty menu and pass it on; the
 * object overloads reduce to the string-code AppendMenu, which adds an item only when the index
 * reports a cahier for that code. Each item keeps its topic in Tag for the shared click handler.
 */
#region using

using System;
using System.Windows.Forms;
using SOLROBEX.Database;
using SOLROBEX.Norme.Documentation;
using EditeurSOLROBEX;

#endregion

namespace EditeurSOLROBEX.Utilities
{
    class HelperDocumentation
    {
        public static ContextMenuStrip CreateMenu(SOLROBEX.Database.SousGroupe ssgrp, DocumentationIndex doc)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AppendMenu(menu, ssgrp, doc);
            return menu;
        }

        public static ContextMenuStrip CreateMenu(SOLROBEX.Database.Rubrique rub, DocumentationIndex doc)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AppendMenu(menu, rub, doc);
            return menu;
        }

        public static void AppendMenu(ContextMenuStrip menu, SOLROBEX.Database.SousGroupe ssgrp, DocumentationIndex doc)
        {
            AppendMenu(menu, ssgrp.Code, doc);
        }

        public static void AppendMenu(ContextMenuStrip menu, SOLROBEX.Database.Rubrique rub, DocumentationIndex doc)
        {
            AppendMenu(menu, rub.Code, doc);
        }

        /// <summary>
        /// Adds nothing when no cahier exists for the code; the separator appears only if the menu
        /// already has items, so a fresh menu never starts with one.
        /// </summary>
        public static void AppendMenu(ContextMenuStrip menu, string code, DocumentationIndex doc)
        {
            if (doc.HasCahier(code))
            {
                if (menu.Items.Count > 0)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }
                if (doc.HasCahier(code))
                {
                    ToolStripMenuItem miCahier = new ToolStripMenuItem(Properties.Resources.Cahier);
                    // ShowCahierEvent casts Tag back to DocumentationTopic, so Tag must stay that
                    // type.
                    miCahier.Tag = new DocumentationTopic() { Code = code, Documentation = doc };
                    miCahier.Click += new EventHandler(ShowCahierEvent);
                    menu.Items.Add(miCahier);
                }
            }
        }

        private static void ShowCahierEvent(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            var topic = (DocumentationTopic)((ToolStripMenuItem)sender).Tag;
            topic.ShowCahier();
        }
    }
}
