/*
 * Handles the main editor's menus, toolbar buttons and mouse actions: error filters, grid
 * right-click menus that open documentation, sending the saved file by e-mail, and drag and drop
 * of sub-groups in the tree. The filter menu items and toolbar buttons copy each other's Checked
 * state and then call SetFilter, so the two stay in step. The grid right-click handlers store a
 * DocumentationTopic in the docTopic field, and the context-menu click handlers later use that
 * field. Tree drag and drop runs ItemDrag, then DragOver, then DragDrop; DragOver sets the effect
 * that DragDrop reads to choose between copy and move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.Norme;
using EditeurSOLROBEX.Controls;
using EditeurSOLROBEX.Utilities;
using SOLROBEX.Norme.Documentation;

using SousGroupe = SOLROBEX.Database.SousGroupe;
using Rubrique = SOLROBEX.Database.Rubrique;
namespace EditeurSOLROBEX
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		#region Ctrl Filter

		private void controleInterneFilterToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Copies the menu item's new Checked state onto the matching toolbar button so both
            // controls show the same filter before SetFilter rebuilds the view.
            this.toolStripButtonFilterErrorInterne.Checked = this.controleInterneFilterToolStripMenuItem.Checked;
			SetFilter();
		}

		private void controlToolFilterToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // The control-tool and CRM filters first switch to the data tab, so the filtered error
            // list is visible when the filter is applied.
            tabControlMain.SelectedTab = this.tabPageData;
            this.toolStripButtonFilterErrorControlTool.Checked = this.controlToolFilterToolStripMenuItem.Checked;
			SetFilter();
		}

		private void CRMFilterToolStripMenuItem_Click(object sender, EventArgs e)
		{
            tabControlMain.SelectedTab = this.tabPageData;
            this.toolStripButtonFilterErrorCRM.Checked = this.CRMFilterToolStripMenuItem.Checked;
			SetFilter();
		}

		private void toolStripButtonFilterErrorPaye_Click(object sender, EventArgs e)
		{
		    // Toolbar buttons copy their state back onto the menu items, the mirror image of the
		    // menu handlers above.
		    this.payeFilterToolStripMenuItem.Checked = this.toolStripButtonFilterErrorPaye.Checked;
			SetFilter();
		}

		private void toolStripButtonFilterErrorInterne_Click(object sender, EventArgs e)
		{
		    this.controleInterneFilterToolStripMenuItem.Checked = this.toolStripButtonFilterErrorInterne.Checked;
			SetFilter();
		}

		private void toolStripButtonFilterErrorControlTool_Click(object sender, EventArgs e)
		{
            this.controlToolFilterToolStripMenuItem.Checked = this.toolStripButtonFilterErrorControlTool.Checked;
			SetFilter();
		}

		private void toolStripButtonFilterErrorCRM_Click(object sender, EventArgs e)
		{
            this.CRMFilterToolStripMenuItem.Checked = this.toolStripButtonFilterErrorCRM.Checked;
			SetFilter();
		}

        #endregion Ctrl Filter

        #region Show PopupMenu

        private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
            // A documentation menu is offered only for a real focused row on the data page with a
            // database loaded; every other case falls to the else branch, which disables both
            // items and clears docTopic.
            if (e.HitInfo.InRow && CurrentDB != null && gridView.IsVisible && gridView.FocusedRowHandle != -1 && IsDataPage)
			{
				BindableRubrique br = (BindableRubrique)gridView.GetRow(gridView.FocusedRowHandle);

				if (br != null)
				{
				    e.Allow = true;
				    // Each entry is enabled only if the documentation has content for this
				    // rubrique code.
				    this.toolStripMenuItemRubCahier.Enabled = Documentation.HasCahier(br.Code);
				    this.toolStripMenuItemFillGuide.Enabled = Documentation.HasFillGuide(br.Code);

				    if (this.toolStripMenuItemRubCahier.Enabled || this.toolStripMenuItemFillGuide.Enabled)
				    {
				        // docTopic is kept in a field because the menu click handlers run later
				        // and need to know which code was right-clicked.
				        docTopic = new DocumentationTopic();
				        docTopic.Code = br.Code;
				        docTopic.Documentation = Documentation;
				    }
				    else
				    {
				        docTopic = null;
				        // If neither document exists for the code, the menu is suppressed entirely
				        // rather than shown with every item greyed out.
				        e.Allow = false;
				    }
				}
				else
				{
				    e.Allow = false;
				    toolStripMenuItemRubCahier.Enabled = false;
				    toolStripMenuItemFillGuide.Enabled = false;
				    docTopic = null;
				}
			}
			else
			{
                e.Allow = false;
                toolStripMenuItemRubCahier.Enabled = false;
                toolStripMenuItemFillGuide.Enabled = false;
                docTopic = null;
            }
		}

		private void gridViewErrors_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
		    // Items and docTopic are reset first, so every early return below leaves the menu
		    // disabled and no stale topic from an earlier right-click.
		    this.cahierTechniqueToolStripMenuItem1.Enabled = false;
		    this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Enabled = false;
		    docTopic = null;

            // Bug #30628 : Click droit sur erreur puis retour sur la zone de saisie crash
		    if (!e.HitInfo.InRow || CurrentDB == null || !IsDataPage)
		        return;

		    int rowHandle = this.gridViewErrors.FocusedRowHandle;

		    // Both the grid's invalid-handle constant and -1 are rejected before GetRow is called.
		    if (rowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle || rowHandle == -1)
		        return;

            ErrorBase eb = this.gridViewErrors.GetRow(rowHandle) as ErrorBase;

		    string rubCode = string.Empty;

		    // Only rubrique and sub-group errors carry a source code; for any other error type
		    // rubCode stays empty and the documentation items stay disabled.
		    if (eb is ErrorRubrique)
            {
                ErrorRubrique er = eb as ErrorRubrique;
		        rubCode = er.SourceCode;
            }
            else if (eb is ErrorSousGroupe)
            {
                ErrorSousGroupe es = eb as ErrorSousGroupe;
                rubCode = es.SourceCode;
            }

		    if (!string.IsNullOrEmpty(rubCode))
		    {
                this.cahierTechniqueToolStripMenuItem1.Enabled = Documentation.HasCahier(rubCode);
                this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Enabled = Documentation.HasFillGuide(rubCode);

                if (this.cahierTechniqueToolStripMenuItem1.Enabled || this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Enabled)
                {
                    docTopic = new DocumentationTopic();
                    docTopic.Code = rubCode;
                    docTopic.Documentation = Documentation;
                }            
            }
        }
		
		#endregion Show PopupMenu

        #region cahierTechnique + fillGuide

        private void cahierTechniqueContext_Click(object sender, EventArgs e)
		{
            // docTopic is null when the last right-click found no documentation, so these clicks
            // then do nothing.
            if (docTopic != null)
                docTopic.ShowCahier();
        }

		private void fillGuideContext_Click(object sender, EventArgs e)
		{
            if (docTopic != null)
                docTopic.ShowFillGuide();
		}

		private void cahierTechniqueToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // The main-menu entries open the general documentation, not a code-specific topic, so
            // they do not depend on docTopic.
            if (Documentation != null)
                Documentation.ShowCahier();
		}

		private void guideDeRemplissageSurEventailfrToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (Documentation != null)
                Documentation.ShowFillGuide();
		}

		#endregion cahierTechnique + fillGuide

		#region SendEmail

        private void menuItemSendEmail_Click(object sender, EventArgs e)
        {
            // The file is saved first, or the user is asked to save it, because the attachment is
            // read from currentFilePath on disk.
            DialogResult dres = SaveIfNeeded(MessageBoxButtons.YesNo);

            switch (dres)
            {
                // Only OK and Yes continue; any other result from SaveIfNeeded ends the handler
                // without sending.
                case DialogResult.OK:
                case DialogResult.Yes:
                // Le fichier a été sauvegardé
                {
                    // Button2 makes "No" the default answer, so pressing Enter does not send the
                    // file.
                    if (MessageBox.Show(this, Properties.Resources.WarnEmail, ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        PRIVIVAN.Framework.Common.Mail.Mail mailManager = new PRIVIVAN.Framework.Common.Mail.Mail();

                        mailManager.AddAttachment(this.currentFilePath);
                        mailManager.AddRecipientTo(Properties.Resources.PRIVIVANSupportEMail);
                        mailManager.Subject = Properties.Resources.EMailSubject;
                        mailManager.Body = Properties.Resources.EMailBody;

                        // The mail client shows its own window; the integer result is compared
                        // with the helper's ErrorMail values.
                        int returnMail = mailManager.SendMailPopup();

                        switch(returnMail)
                        {
                            case (int) PRIVIVAN.Framework.Common.Mail.Mail.ErrorMail.NoError:
                                break;
                            // A user cancel is silent like a success; any other code shows the
                            // helper's last error message.
                            case (int) PRIVIVAN.Framework.Common.Mail.Mail.ErrorMail.UserCanceled:
                                break;
                            default:
                                MessageBox.Show(this, mailManager.GetLastError(), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                    }
                    break;
                }
            }
        }
		#endregion SendEmail

		#region Events drag n drop (treeView)

		private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
            // Read-only sessions cannot start a drag at all.
            if (!Arguments.CanModify)
                return;

            SousGroupe sSro = ((TreeNodeBase)e.Item).Tag as SousGroupe;

			if (sSro != null)
			{
				// Copy is always allowed; Move is added only when the source sub-group can be
				// deleted, because a move deletes the original after cloning it.
				DragDropEffects effects = DragDropEffects.Copy | DragDropEffects.Scroll;

                if (sSro.CanDelete)
				{
					effects |= DragDropEffects.Move;
				}

				// Only a left-button drag starts a drag-and-drop operation; other buttons are
				// ignored.
				switch (e.Button)
				{
					case MouseButtons.Left:
						DoDragDrop(e.Item, effects);
						break;
					default:
						break;
				}
			}
		}

		private void treeView_DragOver(object sender, DragEventArgs e)
		{
			// The effect starts as None, so every early return below shows the "not allowed"
			// cursor.
			e.Effect = DragDropEffects.None;
			
			System.Drawing.Point point = treeView.PointToClient(new System.Drawing.Point(e.X, e.Y));

			TreeNodeBase overNode = (TreeNodeBase)treeView.GetNodeAt(point);

			if (overNode==null)
				return;

			// Auto-scroll while dragging near the top or bottom edge, at most one node every 300
			// ms, so the tree does not race past targets.
			if (treeView.Scrollable && treeView.Nodes.Count > 0)
			{
                if (System.Environment.TickCount - _lastScrollTick > 300)
				{
                    // The edge band is half an item high; for example, with ItemHeight 18 the
                    // integer division gives 9, so a point with Y below 9 scrolls up one node.
                    if (point.Y < treeView.ItemHeight / 2)
					{
                        if (overNode.PrevVisibleNode != null)
                        {
                            overNode.PrevVisibleNode.EnsureVisible();
                            _lastScrollTick = System.Environment.TickCount;
                        }
                    }
                    else
					{
                        if (point.Y > this.treeView.DisplayRectangle.Height - this.treeView.ItemHeight / 2)
                        {
                            if (overNode.NextVisibleNode != null)
                            {
                                overNode.NextVisibleNode.EnsureVisible();
                                _lastScrollTick = System.Environment.TickCount;
                            }
                        }
                    }
                }
			}

			// The node is looked up again because EnsureVisible may have scrolled the tree, so a
			// different node may now lie under the same point.
			overNode = (TreeNodeBase) treeView.GetNodeAt(point);

			if (overNode == null)
				return;

			TreeNodeBase tn = e.Data.GetData(typeof(TreeNodeSOLROBEX)) as TreeNodeSOLROBEX;

			if (tn == null)
				return;

			SousGroupe sSro = tn.Tag as SousGroupe;

			if (sSro == null)
				return;

			SousGroupe dSro;

            // A virtual node carries no sub-group of its own, so its parent's sub-group is the
            // drop target.
            if (TreeNodesSorter.IsVirtualNode(overNode))
			{
				dSro = overNode.Parent.Tag as SousGroupe;
			}
			else
			{
				dSro = overNode.Tag as SousGroupe;
			}

			if (dSro == null)
				return;

            // The target must accept a child sub-group with this code; otherwise the effect stays
            // None.
            if (!dSro.CanAddSousGroupe(sSro.Code))
                return;

		    // CTRL
			if ((e.KeyState & 8) == 8)
			{
				e.Effect = DragDropEffects.Copy;
			}
			else	// PAS DE CTRL
			{
                // Without Ctrl, a move is offered only when the source can be deleted and
                // dSro.IsChildOf(sSro.Parent) is false; otherwise the effect stays None and the
                // drop is refused, even though Ctrl would allow a copy.
                if (sSro.CanDelete && !dSro.IsChildOf(sSro.Parent))
				    e.Effect = DragDropEffects.Move;
			}
		}

		private void treeView_DragDrop(object sender, DragEventArgs e)
		{
			System.Drawing.Point point = treeView.PointToClient(new System.Drawing.Point(e.X, e.Y));

			TreeNodeBase overNode = (TreeNodeBase)treeView.GetNodeAt(point);

			if (overNode == null)
				return;

            TreeNodeBase tn = e.Data.GetData(typeof(TreeNodeSOLROBEX)) as TreeNodeSOLROBEX;

            if (tn == null)
				return;

			SousGroupe sSro = tn.Tag as SousGroupe;

			if (sSro == null)
				return;

			SousGroupe dSro;

            // The target is resolved in the same way as in DragOver, so the drop lands where the
            // cursor showed it would.
            if (TreeNodesSorter.IsVirtualNode(overNode))
			{
				dSro = overNode.Parent.Tag as SousGroupe;
			}
			else
			{
				dSro = overNode.Tag as SousGroupe;
			}

			if (dSro == null)
				return;

            if (!dSro.CanAddSousGroupe(sSro.Code))
				return;

            // A drop always adds a clone to the target first; a move is a copy followed by
            // deleting the source, so the data is copied before the original is removed.
            SousGroupe clone = sSro.AddCloneTo(dSro, new Tools.ErrorCollection());

            // The clone is selected before the source is deleted, so the selection never points at
            // a removed node.
            SelectGroupe(clone);

			if (e.Effect == DragDropEffects.Move)
			{
			    if (sSro.CanDelete)
			        sSro.Delete();
			}

		    // Marking the document unsaved before RefreshForm lets the refresh show the modified
		    // state.
		    this.IsSaved = false;

            RefreshForm();
		}

        #endregion Events drag n drop (treeView)

	    #region Events EditValue (gridView)

        // Correction mise en page automatique pour TimeEdit
        private void ItemTimeEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // Entries typed without a separator are accepted as times: for example "1745" matches
            // "HHmm" and becomes 17:45. The date part is today's date, because the formats hold no
            // date.
            if (e.Value == null)
                return;

            if (e.Value.GetType() == typeof(string))
            {
                DateTime date;

                // A null format provider means the current culture is used; strings matching
                // neither format leave Handled false, so the editor's default parsing runs.
                if (DateTime.TryParseExact((string) e.Value, "HHmm", null, System.Globalization.DateTimeStyles.AssumeLocal, out date)
                    || DateTime.TryParseExact((string) e.Value, "HH:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out date))
                {
                    e.Handled = true;
                    e.Value = date;
                }
            }
        }

        // Substitution de ... au vide
        private void OnEndTimeEditing(object sender, string content)
        {
            int rowHandle = this.gridView.FocusedRowHandle;

            object cellValue = this.gridView.GetRowCellValue(rowHandle, columnVal);

            // DateTime.MinValue stands for no time, so the cell is reset to an empty string
            // instead of showing that minimum date.
            if (cellValue is DateTime && (DateTime)cellValue == DateTime.MinValue)
            {
                this.gridView.SetRowCellValue(rowHandle, columnVal, string.Empty);
            }
        }

	    #endregion Events EditValue (gridView)

	    #region Click Button ToolBar

        private void toolStripButtonOnlineAssist_Click(object sender, EventArgs e)
        {
            string webUrl = "http://assistance-online.example/?formId=true&step=1";
            // UseShellExecute lets the shell open the address with the default browser;
            // ErrorDialogParentHandle parents any shell error dialog to this form.
            System.Diagnostics.Process StartProcess = new System.Diagnostics.Process
            {
                StartInfo = { FileName = webUrl, UseShellExecute = true, ErrorDialogParentHandle = this.Handle }
            };
            Tools.ShellOpen.Prepare(StartProcess.StartInfo);
            StartProcess.Start();
            // Dispose releases the Process object only; the browser it started keeps running.
            StartProcess.Dispose();
        }

        // > Paramètres du programme : "Je déclare"
        private void toolStripMenuItemParamJeDeclare_Click(object sender, EventArgs e)
        {
            FormParamJeDeclare frmParam = new FormParamJeDeclare();

            frmParam.ShowDialog(this);
            frmParam.Dispose();

            // The form is refreshed after the dialog closes so any changed settings show at once.
            this.RefreshForm();
        }

        #endregion Click Button ToolBar

        #region méthodes de la liste (gridView)
        
        private void gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            BindableRubrique row = gridView.GetRow(e.RowHandle) as BindableRubrique;

            // Rubriques whose structure is marked as ghost are drawn in the system grey-text
            // colour, both for the whole row and for each cell.
            if (row != null && row.Rubrique.Structure.IsGhost)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            BindableRubrique row = gridView.GetRow(e.RowHandle) as BindableRubrique;

            if (row != null && row.Rubrique.Structure.IsGhost)
            {
                e.Appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            }
        }
        #endregion méthodes de la liste (gridView)

	    #region Method and events

        #region onglets

        private bool IsWelcomePage
        {
            get
            {
                // These three tab tests decide which handlers act; for example, the grid
                // right-click menus work only while IsDataPage is true.
                return (this.tabControlMain.SelectedTab == this.tabPageWelcome);
            }
        }
        private bool IsRecapPage 
        {
            get
            {
                return (this.tabControlMain.SelectedTab == this.tabPageRecap);
            }
        }
        private bool IsDataPage
        {
            get
            {
                return (this.tabControlMain.SelectedTab == this.tabPageData);
            }
        }

        private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every tab change rebuilds the form state for the newly shown page.
            this.RefreshForm();
        }
        #endregion

        #region déplacement rubrique  UP/DOWN
        
        private void toolStripMenuItemUp_Click(object sender, EventArgs e)
        {
            // Moving works only when the tree has focus and a node is selected; virtual nodes have
            // no sub-group to move.
            if (!this.treeView.Focused || this.treeView.SelectedNode == null)
                return;

            if (IsOnVirtualNode)
                return;

            SousGroupe sSro = this.SelectedGroupe;

            // CanMoveUp guards the first position; when it is false nothing changes and the
            // document stays saved.
            if (sSro.CanMoveUp)
            {
                sSro.MoveUp();
                this.IsSaved = false;
                this.RefreshForm();
            }
        }

        private void toolStripMenuItemDown_Click(object sender, EventArgs e)
        {
            if (!this.treeView.Focused || this.treeView.SelectedNode == null)
                return;
            
            if (IsOnVirtualNode)
                return;

            SousGroupe sSro = this.SelectedGroupe;

            if (sSro.CanMoveDown)
            {
                sSro.MoveDown();
                this.IsSaved = false;
                this.RefreshForm();
            }
        }

        #endregion

        #region gestion "Déclaration différée"

        private void radioButtonNotDelay_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers write radioButtonDelay.Checked, so it does not matter which
            // button raised the event; switching the pair fires both, and the same value is set
            // twice.
            if (this.treeView.SelectedNode == null || IsOnVirtualNode)
                return;

            // While radioButtonDelay is disabled, Checked changes are not written to the
            // sub-group.
            if (!this.radioButtonDelay.Enabled) 
                return;

            TreeNode currentNode = this.treeView.SelectedNode;
            // A direct cast: a selected non-virtual node is expected to hold a SousGroupe in its
            // Tag.
            SousGroupe ssGroupe = (SousGroupe)currentNode.Tag;

            ssGroupe.SetDelayed(this.radioButtonDelay.Checked);
        }

        private void radioButtonDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (this.treeView.SelectedNode == null || IsOnVirtualNode)
                return;

            if (!this.radioButtonDelay.Enabled)
                return;

            TreeNode currentNode = this.treeView.SelectedNode;
            SousGroupe ssGroupe = (SousGroupe)currentNode.Tag;

            ssGroupe.SetDelayed(this.radioButtonDelay.Checked);
        }

        private void ShowPanelDelayed(bool delayed, SousGroupe ssGrp)
        {
            // When delayed is false the panel is only hidden; the button captions keep their last
            // texts.
            panelDelayed.Visible = delayed;

            if (delayed && ssGrp != null)
            {
                // Captions come from the structure's DelayHeader when it gives non-blank text;
                // otherwise the default resource strings are used.
                if (ssGrp.Structure.DelayHeader != null && !string.IsNullOrWhiteSpace(ssGrp.Structure.DelayHeader.CheckExclude))
                    this.radioButtonDelay.Text = ssGrp.Structure.DelayHeader.CheckExclude;
                else
                    this.radioButtonDelay.Text = EditeurSOLROBEX.Properties.Resources.DelayExclude;

                if (ssGrp.Structure.DelayHeader != null && !string.IsNullOrWhiteSpace(ssGrp.Structure.DelayHeader.CheckInclude))
                    this.radioButtonNotDelay.Text = ssGrp.Structure.DelayHeader.CheckInclude;
                else
                    this.radioButtonNotDelay.Text = EditeurSOLROBEX.Properties.Resources.DelayInclude;
            }
        }
        #endregion gestion "Déclaration différée"

        #region welcomeView
        private void welcomeView1_ModelSelected(object sender, StimulReport.WelcomeView.ModelSelectedEventArgs e)
        {
            // Switching to the recap tab first means the report view is visible before the model
            // is selected in it.
            this.tabControlMain.SelectedTab = this.tabPageRecap;
            this.embeddedReportView1.SelectModel(e.ModelID);
        }
        private void welcomeView1_PrintErrors(object sender, EventArgs e)
        {
            this.PrintReport(true);
        }
        #endregion

        #endregion Method and events

        #region Dispose
        protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not during finalization; the
			// base class then releases the window.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
    }
}
