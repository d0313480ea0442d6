/*
 * Builds the right-click menus for sub-group nodes of the editor's tree and handles their clicks.
 * Each menu item stores in its Tag the object its static click handler needs: the
 * AccessibleActions for duplicate and delete, the AddableSousGroupe for add, and the tree node for
 * defer. Editing entries appear only when the program arguments allow modification, and
 * documentation entries are appended last in both menus. The showCodes flag only decides which
 * resource format string builds each label.
 */
using System;
using System.Windows.Forms;
using SOLROBEX.Database;
using SOLROBEX.Norme.Documentation;

namespace EditeurSOLROBEX.Utilities
{
	public static class HelperTreeView
	{
		/// <summary>
		/// Entries are added in a fixed order: duplicate, delete, a separator with one add entry
		/// per addable sub-group, then a separator with the defer toggle. A separator is inserted
		/// only when an item comes before it, so the menu never opens with one.
		/// </summary>
		public static ContextMenuStrip CreateMenu(SousGroupe ssgrp, TreeNode nodeItem, DocumentationIndex doc, ProgramArguments arguments, bool showCodes)
		{
			AccessibleActions actions = ssgrp.AccessibleActions;

			ContextMenuStrip menu = new ContextMenuStrip();

            if (actions.CanBeDuplicated && arguments.CanModify)
            {
                ToolStripMenuItem menuDuplicate;
                // Both format strings receive the display name and the code; the flag only selects
                // which resource is used.
                if (showCodes)
                {
                    menuDuplicate = new ToolStripMenuItem(string.Format(Properties.Resources.DuplicateWithCode, ssgrp.DisplayString, ssgrp.Code));
                }
                else
                {
                    menuDuplicate = new ToolStripMenuItem(string.Format(Properties.Resources.DuplicateNoCode, ssgrp.DisplayString, ssgrp.Code));
                }

                menuDuplicate.Tag = actions;
                menuDuplicate.Click += new EventHandler(DuplicateSousGroupeEvent);

                menu.Items.Add(menuDuplicate);
            }

            if (actions.CanBeDeleted && arguments.CanModify)
			{
                ToolStripMenuItem menuDelete;
                if (showCodes)
                {
                    menuDelete = new ToolStripMenuItem(string.Format(Properties.Resources.SuppressWithCode, ssgrp.DisplayString, ssgrp.Code), Properties.Resources.Delete);
                }
                else
                {
                    menuDelete = new ToolStripMenuItem(string.Format(Properties.Resources.SuppressNoCode, ssgrp.DisplayString, ssgrp.Code), Properties.Resources.Delete);
                }

                menuDelete.Tag = actions;
                menuDelete.Click += new EventHandler(DelSousGroupeEvent);

				menu.Items.Add(menuDelete);
			}

			if (actions.AddableSousGroupeList != null && actions.AddableSousGroupeList.Count > 0 && arguments.CanModify)
			{
				if (menu.Items.Count > 0)
				{
					ToolStripSeparator sep = new ToolStripSeparator();
					menu.Items.Add(sep);
				}

				foreach (AddableSousGroupe addable in actions.AddableSousGroupeList)
				{
					ToolStripMenuItem menuItem;
                    if (showCodes)
                    {
                        menuItem = new ToolStripMenuItem(string.Format(Properties.Resources.AddWithCode, addable.DisplayName, addable.Code));
                    }
                    else
                    {
                        menuItem = new ToolStripMenuItem(string.Format(Properties.Resources.AddNoCode, addable.DisplayName, addable.Code));
                    }

					menuItem.Tag = addable;
					menuItem.Click += new EventHandler(AddSousGroupeEvent);
					menu.Items.Add(menuItem);
				}
			}

			// The defer toggle is offered only when the sub-group's Delayed and IsDelayed values
			// are equal, and its check mark mirrors Delayed.
			if (arguments.CanModify && ssgrp.Structure.CanBeDelayed && ssgrp.Delayed == ssgrp.IsDelayed)
			{
				if (menu.Items.Count > 0)
				{
					ToolStripSeparator sep = new ToolStripSeparator();
					menu.Items.Add(sep);
				}

				ToolStripMenuItem menuItem = new ToolStripMenuItem(Properties.Resources.Defer);
				// The node is stored rather than the sub-group, and the handler reads the
				// sub-group back from the node's Tag.
				menuItem.Tag = nodeItem;
				menuItem.Click += new EventHandler(DelaySousGroupeEvent);
				menuItem.Checked = ssgrp.Delayed;
				menu.Items.Add(menuItem);
			}

			HelperDocumentation.AppendMenu(menu, ssgrp, doc);

			return menu;
		}
		/// <summary>
		/// Builds the menu for a grouping node whose Tag holds a sub-group code and whose parent
		/// node's Tag holds the owning SousGroupe. Only addable entries whose code equals that
		/// string are listed, so several appear if codes repeat. Unlike CreateMenu, no separator is
		/// used and an empty addable list is not filtered out before the loop.
		/// </summary>
		public static ContextMenuStrip CreateMenuGroup(Fichier fichier, TreeNode nodeGroup, DocumentationIndex doc, ProgramArguments arguments, bool showCodes)
		{
			SousGroupe ssgrp = nodeGroup.Parent.Tag as SousGroupe;
			AccessibleActions actions = ssgrp.AccessibleActions;

			ContextMenuStrip menu = new ContextMenuStrip();
			if (actions.AddableSousGroupeList != null && arguments.CanModify)
			{
				foreach (AddableSousGroupe addable in actions.AddableSousGroupeList)
				{
					if (addable.Code == (string)nodeGroup.Tag)
					{
						ToolStripMenuItem menuItem;
                        if (showCodes)
                        {
                            menuItem = new ToolStripMenuItem(string.Format(Properties.Resources.AddWithCode, addable.DisplayName, addable.Code));
                        }
                        else
                        {
                            menuItem = new ToolStripMenuItem(string.Format(Properties.Resources.AddNoCode, addable.DisplayName, addable.Code));
                        }
						
						menuItem.Tag = addable;
						menuItem.Click += new EventHandler(AddSousGroupeEvent);
						menu.Items.Add(menuItem);
					}
				}
			}
			HelperDocumentation.AppendMenu(menu, ssgrp, doc);

			return menu;
		}

		/// <summary>
		/// Adding is handed entirely to the AddableSousGroupe stored on the clicked item.
		/// </summary>
		private static void AddSousGroupeEvent(object sender, EventArgs e)
		{
			if (sender == null)
				return;

			AddableSousGroupe addable = (AddableSousGroupe)((ToolStripMenuItem)sender).Tag;
			addable.Process();
		}
		private static void DelSousGroupeEvent(object sender, EventArgs e)
		{
			if (sender == null)
				return;
			AccessibleActions actions = (AccessibleActions)((ToolStripMenuItem)sender).Tag;
			// Deletion rights are checked again at click time. The user must then answer Yes to a
			// warning that names the structure's empty-state name before Delete runs.
			if (actions.CanBeDeleted)
			{
				if (System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.DeleteSubGroupConfirm, actions.SousGroupe.Structure.DisplayNameWhenEmpty), "Confirmation de suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					actions.Delete();
			}
		}
		private static void DelaySousGroupeEvent(object sender, EventArgs e)
		{
			if (sender == null)
				return;
			// The cast assumes the tree is built from TreeNodeSOLROBEX nodes.
			Controls.TreeNodeSOLROBEX nodeItem = (Controls.TreeNodeSOLROBEX)((ToolStripMenuItem)sender).Tag;
			SousGroupe ssgrp = (SousGroupe)nodeItem.Tag;
			// Flips the current state: a checked item clears deferral and an unchecked one sets
			// it.
			ssgrp.SetDelayed(!ssgrp.Delayed);
		}

		private static void DuplicateSousGroupeEvent(object sender, EventArgs e)
		{
			if (sender == null)
				return;

			AccessibleActions actions = (AccessibleActions)((ToolStripMenuItem)sender).Tag;
			// Duplication is handed to the AccessibleActions stored on the clicked item.
			actions.Duplicate();
		}
	}
}
