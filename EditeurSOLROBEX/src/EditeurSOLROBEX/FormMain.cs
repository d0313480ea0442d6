/*
 * Main editor window: it loads the norms, attaches one database file (Fichier) to the tree view,
 * the data grid and the status bar, and keeps every menu and toolbar state in step with that file
 * through RefreshForm. CurrentDB, currentFilePath and isSaved are the shared state: AttachDB and
 * FermerFichier set them, Save updates them, and RefreshForm reads them to build the title and
 * enable commands. New, open and close all go through SaveIfNeeded first, which may route to
 * Enregistrer, then to SaveAs or Save. The start action in ProgramArguments changes behaviour: the
 * declaration and delayed-merge modes skip the save prompt, the expanded-state persistence and the
 * recap views, and declaration modes also skip building the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Privivan.Cloud.Services.Contracts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using SOLROBEX;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.Database.Merger;
using SOLROBEX.Norme;
using SOLROBEX.Norme.ControlTools;
using EditeurSOLROBEX.Controls;
using Tools;
using SousGroupe = SOLROBEX.Database.SousGroupe;
using Rubrique = SOLROBEX.Database.Rubrique;

namespace EditeurSOLROBEX
{
    public partial class FormMain : Form
    {
        #region Fields

        /// <summary>
        /// Starts true so that, with no file loaded, there is nothing to save; AttachDB and Save
        /// change it later.
        /// </summary>
        bool isSaved = true;
        SOLROBEX.Norme.File.NormeFileCollection normes = new SOLROBEX.Norme.File.NormeFileCollection();
        string clipBoardFormat = "LANRENO.SousGroupe";
        object CountControlToolFinishedLock = new string('a', 0);
        SOLROBEX.Database.Errors.ControlToolsErrors mergeErrors = new SOLROBEX.Database.Errors.ControlToolsErrors();

        #endregion

        #region Constructors

        /// <summary>
        /// Wires the window before any file is loaded. The arguments decide which file commands and
        /// which grid edits are allowed from the start.
        /// </summary>
        public FormMain(ProgramArguments pa)
        {
            InitializeComponent();
            DXErrorProvider.GetErrorIcon += new GetErrorIconEventHandler(DXErrorProvider_GetErrorIcon);

            // Each ContextAction pairs a toolbar button with its menu item, so that one Enabled
            // change (as in RefreshForm) drives both controls.
            CutAction = new ContextAction(cutToolStripButton, menuEditCut);
            CopyAction = new ContextAction(copyToolStripButton, menuEditCopy);
            PasteAction = new ContextAction(pasteToolStripButton, menuEditPaste);
            DelAction = new ContextAction(DelToolStripButton, menuEditDel);
            UpAction = new ContextAction(toolStripButtonUp, toolStripMenuItemUp);
            DownAction = new ContextAction(toolStripButtonDown, toolStripMenuItemDown);

            // The data, recap and welcome pages start detached from the tab control, so only the
            // remaining pages are shown at startup.
            tabControlMain.TabPages.Remove(tabPageData);
            tabControlMain.TabPages.Remove(tabPageRecap);
            tabControlMain.TabPages.Remove(tabPageWelcome);

            Arguments = pa;

            // The menu items copy the toolbar buttons' state, so the two stay consistent.
            // RefreshForm repeats the same rule on every refresh.
            newToolStripButton.Enabled = pa.CanCreateNew;
            openToolStripButton.Enabled = pa.CanOpenAnyFile;
            menuFichierNouveau.Enabled = newToolStripButton.Enabled;
            menuFichierOuvrir.Enabled = openToolStripButton.Enabled;
            // The value column is editable only when the arguments allow modification, so a
            // read-only launch cannot change values through the grid.
            columnVal.OptionsColumn.AllowEdit = pa.CanModify;

            // The clipboard timer (600 ms) and the error-count timer (400 ms) run from
            // construction on. The cleanup timer stays stopped until AttachDB starts it for a
            // loaded file.
            timerClipboard = new System.Windows.Forms.Timer();
            timerClipboard.Enabled = true;
            timerClipboard.Interval = 600;
            timerClipboard.Tick += new EventHandler(timerClipboard_Tick);

            timerErrorsCount = new System.Windows.Forms.Timer();
            timerErrorsCount.Enabled = true;
            timerErrorsCount.Interval = 400;
            timerErrorsCount.Tick += new EventHandler(timerErrorsCount_Tick);

            timerCleanup = new System.Windows.Forms.Timer();
            timerCleanup.Enabled = false;
            timerCleanup.Interval = 500;
            timerCleanup.Tick += new EventHandler(timerCleanup_Tick);

            gridViewsRecap = new Dictionary<string, EditeurSOLROBEX.GrillesRecap.GridViewRecap>();

            FichierChangedEvent += new FichierChangedDelegate(OnFichierChangedEvent);

            helpProvider.SetShowHelp(this, true);

            // Keeps the grid's normal cell font and builds an italic copy with the same family,
            // size and unit. RefreshForm switches the grid columns to the italic font for delayed
            // sub-groups.
            _NotDelayedFont = columnRubName.AppearanceCell.Font;
            _DelayedFont = new Font(_NotDelayedFont.FontFamily, _NotDelayedFont.Size, FontStyle.Italic, _NotDelayedFont.Unit, _NotDelayedFont.GdiCharSet, _NotDelayedFont.GdiVerticalFont);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Ajoute des barres obliques inversees pour échapper les caractères de la chaîne
        /// </summary>
        /// <param name="inStr">La chaîne à transformer</param>
        /// <returns>La chaîne transformée avec esapces</returns>
        private static string AddEscapeSlashes(string inStr)
        {
            // Prefixes each regex metacharacter handled here with a backslash. The backslash
            // itself is replaced first; otherwise the backslashes added by the later replacements
            // would be doubled again. Example: "a.b(1)" becomes "a\.b\(1\)".
            return inStr.Replace(@"\", @"\\").Replace(".", @"\.").Replace("$", @"\$").Replace("^", @"\^").Replace("{", @"\{")
                .Replace("[", @"\[").Replace("]", @"\]").Replace("(", @"\(").Replace("|", @"\|").Replace(")", @"\)").Replace("*", @"\*")
                .Replace("+", @"\+").Replace("?", @"\?").Replace("-", @"\-");
        }

        /// <summary>
        /// Builds the sibling path that carries the "_remplace" suffix before the extension, for
        /// example "dir/paie.db" becomes "dir/paie_remplace.db". A name that already ends with the
        /// suffix, in any letter case, is returned unchanged, so applying it twice gives the same
        /// path. A null or empty path is returned as is.
        /// </summary>
        static string ReplacePath(string path)
        {
            string newPath = path;

            if (!string.IsNullOrEmpty(path))
            {
                string folder = System.IO.Path.GetDirectoryName(path);
                string filename = System.IO.Path.GetFileNameWithoutExtension(path);
                string extension = System.IO.Path.GetExtension(path);

                if (!filename.EndsWith("_remplace", StringComparison.CurrentCultureIgnoreCase))
                {
                    newPath = System.IO.Path.Combine(folder, filename + "_remplace" + extension);                       
                } 
            }

            return newPath;
        }

        /// <summary>
        /// Loads the settings and norms and configures the tree, grid editors and filter menus. It
        /// reads Arguments, so it must run after the constructor has set them.
        /// </summary>
        void InitFormValues()
        {
            // toujours le nouveau reglage utilisateur
            EditeurSOLROBEX.Properties.Settings.Default.Reload();

            // si l’indicateur de mise à jour est toujours à true, on fait le Upgrade sauvegardé et on met l’indicateur à false, cela ne sera remis à true que lors d'une
            // nouvelle installation.
            if (EditeurSOLROBEX.Properties.Settings.Default.CallUpgrade)
            {
                // Upgrade copies the settings saved by a previous installation. Clearing the flag
                // afterwards makes this happen only once per installation.
                EditeurSOLROBEX.Properties.Settings.Default.Upgrade();
                EditeurSOLROBEX.Properties.Settings.Default.CallUpgrade = false;
            }

            try
            {
                // Detects the norms from the configured directory. The saved control-tool settings
                // are applied only when some exist, so the defaults stay otherwise.
                normes.DetectNormes(Arguments.NormesDir);
                if (EditeurSOLROBEX.Properties.Settings.Default.ControlToolsSettings != null)
                {
                    normes.ControlTools.Settings = EditeurSOLROBEX.Properties.Settings.Default.ControlToolsSettings;
                }

                embeddedReportView1.Normes = normes;
            }
            catch(Exception ex)
            {
                // A norm loading failure is reported with the exception text and then the
                // application is asked to exit.
                MessageBox.Show(String.Format(EditeurSOLROBEX.Properties.Resources.NormeLoadingErrorMsg, ex.Message), EditeurSOLROBEX.Properties.Resources.NormeLoadingTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }

            Text = ProductName;

            treeView.TreeViewNodeSorter = new EditeurSOLROBEX.Utilities.TreeNodesSorter();
            treeViewImages = new Tools.Form.TreeViewAspect.TreeViewImages(EditeurSOLROBEX.ConfigPaths.Images);
            treeView.ImageList = new ImageList();
            treeView.ImageKey = String.Empty;
            treeView.ImageList.Images.Clear();
            treeView.ImageList.TransparentColor = Color.Magenta;
            
            // Each image is registered under the string form of its Guid key, so tree nodes can
            // refer to their image by that key.
            foreach (KeyValuePair<Guid, Image> img in treeViewImages.ImagesWithKeys)
            {
                treeView.ImageList.Images.Add(img.Key.ToString(), img.Value);
            }

            treeView.ImagesManager = treeViewImages;
            {
                // The combo editor gets a single item with value true, shown with image index 0,
                // the only image added to the collection just above.
                ImageCollection images = new ImageCollection();
                images.TransparentColor = Color.Magenta;
                images.AddImage(EditeurSOLROBEX.Properties.Resources.Required);
                ItemImageComboEdit.SmallImages = images;
                ItemImageComboEdit.Items.Add(new ImageComboBoxItem(EditeurSOLROBEX.Properties.Resources.RequiredText, true, 0));
            }

            // The code columns (rubric code, source and value code) follow the saved "show codes"
            // choice of the tree nodes, and the menu item and toolbar button mirror it.
            toolStripMenuItemCodes.Checked = EditeurSOLROBEX.Controls.TreeNodeSOLROBEX.ShowCodes;
            toolStripButtonCodes.Checked = toolStripMenuItemCodes.Checked;
            columnRubCode.Visible = toolStripMenuItemCodes.Checked;
            gridColSrc.Visible = columnRubCode.Visible;
            columnValCode.Visible = columnRubCode.Visible;
            
            grouperToolStripMenuItem.Checked = EditeurSOLROBEX.Properties.Settings.Default.ErrorsGroup;

            // Every error filter starts checked, so all error kinds are listed at first. The
            // filter buttons then copy these menu states.
            payeFilterToolStripMenuItem.Checked = true;
            controleInterneFilterToolStripMenuItem.Checked = true;
            controlToolFilterToolStripMenuItem.Checked = true;
            CRMFilterToolStripMenuItem.Checked = true;

            toolStripButtonFilterErrorPaye.Checked = payeFilterToolStripMenuItem.Checked;
            toolStripButtonFilterErrorInterne.Checked = controleInterneFilterToolStripMenuItem.Checked;
            toolStripButtonFilterErrorControlTool.Checked = controlToolFilterToolStripMenuItem.Checked;

            // Printing starts disabled; VerifierImprimerPossible, called at the end of
            // RefreshForm, decides later whether it can be enabled.
            menuFichierPrint.Enabled = false;
            
            printToolStripButton.Enabled = menuFichierPrint.Enabled;

            // déclenche la fonction de traitement lors d'un changement d'onglet
            tabControlMain.Selected += new TabControlEventHandler(tabControlMain_Selected);

            // translated Model name must be used in program (that's why here, not in FormMain constructor)
            this.embeddedReportView1.DefaultModelID = Arguments.Welcome;
        }

        /// <summary>
        /// Gives the report view and the welcome view the current database only while their own tab
        /// is selected and the start mode is not a declaration or delayed-merge mode. In every
        /// other case they get null.
        /// </summary>
        void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            // True for any start action except the three declaration modes and MergeDelayed.
            bool isEtatRecapModelReady = Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareInteractif && Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareTo && Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareBatch && Arguments.StartAction != ProgramArguments.TypeStartAction.MergeDelayed;

            // if the selected tabpage is the recap tabpage
            if (e.TabPage == tabPageRecap && isEtatRecapModelReady)
            {
                // we update the model in the report view component
                embeddedReportView1.CurrentDB = CurrentDB;
            }
            else
            {
                // for all other cases (or impossible for declaration window) we reset all
                embeddedReportView1.CurrentDB = null;
            }

            if (e.TabPage == tabPageWelcome && isEtatRecapModelReady)
            {
                welcomeView1.CurrentDB = CurrentDB;
            }
            else
            {
                welcomeView1.CurrentDB = null;
            }
        }

        void RefreshForm()
        {
            // Calls from other threads are re-run on the UI thread through a synchronous Invoke,
            // because the control updates below must happen on the thread that owns the window.
            if (InvokeRequired)
            {
                RefreshFormThreadSafe d = new RefreshFormThreadSafe(RefreshForm);
                this.Invoke(d);
                return;
            }

            // Mono raises the tab events while the constructor removes the pages, before the
            // arguments are set.
            if (Arguments == null)
                return;

            // Title rule outside the embedded version: product name, then " - " and either the
            // new-file label (a file without a path) or the path, followed by the changed marker
            // while unsaved. In the embedded version, or with no file loaded, the title is just
            // the product name.
            string titre = ProductName;

            if (Arguments.Version != ProgramArguments.TypeVersion.Embedded)
            {
                string fileTitle = string.Empty;
                if (CurrentDB != null)
                {
                    if (String.IsNullOrEmpty(currentFilePath))
                    {
                        fileTitle = EditeurSOLROBEX.Properties.Resources.NewFile;
                    }
                    else
                    {
                        fileTitle = currentFilePath + (IsSaved ? String.Empty : ' ' + EditeurSOLROBEX.Properties.Resources.Changed);
                    }
                }

                if (!String.IsNullOrEmpty(fileTitle))
                {
                    titre += " - " + fileTitle;
                }
            }

            Text = titre;

            newToolStripButton.Enabled = Arguments.CanCreateNew;
            openToolStripButton.Enabled = Arguments.CanOpenAnyFile;
            menuFichierNouveau.Enabled = newToolStripButton.Enabled;
            menuFichierOuvrir.Enabled = openToolStripButton.Enabled;

            // Showing codes and the calculation, sorting and search tools need the data page; the
            // calculation and sort tools also need a file and permission to modify.
            toolStripMenuItemCodes.Enabled = IsDataPage;
            toolStripButtonCodes.Enabled = toolStripMenuItemCodes.Enabled;

            cahierTechniqueToolStripMenuItem.Enabled = CurrentDB != null && Documentation.HasCahier();
            guideDeRemplissageSurEventailfrToolStripMenuItem.Enabled = CurrentDB != null;
            menuFichierFermer.Enabled = CurrentDB != null && (Arguments.CanCreateNew || Arguments.CanOpenAnyFile);

            menufichierSaveAs.Enabled = CurrentDB != null && Arguments.CanModify;
            menuOutilsCalc.Enabled = CurrentDB != null && Arguments.CanModify && IsDataPage;
            menuOutilsSort.Enabled = menuOutilsCalc.Enabled;
            sortToolStripButton.Enabled = menuOutilsCalc.Enabled;
            CalcToolStripButton.Enabled = menuOutilsCalc.Enabled;

            toolStripComboBoxFind.Enabled = menuOutilsCalc.Enabled;
            
            // Declaring needs a fully calculated file, Dirty equal to None, that is not obsolete
            // for new files and has no CRM. Export follows the same rule below.
            DeclaretoolStripButton.Enabled = CurrentDB != null && Arguments.CanDeclare && !CurrentDB.Structure.ObsoleteForNewFile && CurrentDB.Dirty == Fichier.DirtyStatus.None && !CurrentDB.HasCRM;

            menuItemSendEmail.Enabled = CurrentDB != null;
            menuPrintEtatRecap.Enabled = CurrentDB != null && !String.IsNullOrEmpty(CurrentDB.Structure.References.SousGroupeSalarie);
            printToolStripButtonEtatRecap.Enabled = menuPrintEtatRecap.Enabled;
            printToolStripButtonEtatRecap.Visible = menuPrintEtatRecap.Visible;

            ControlToolDescriptionsSelected ctdSelected = null;
            if (CurrentDB != null && !CurrentDB.HasCRM)
            {
                ctdSelected = CurrentDB.ControlToolDescriptionsSelected;
            }
            // Starting the control tool needs a file without CRM whose selected tool description
            // was found and that is fully calculated (Dirty is None). The control-tool filter is
            // shown only when such a tool was found.
            toolStripButtonStartControl.Enabled = CurrentDB != null && ctdSelected != null && ctdSelected.IsFound && CurrentDB.Dirty == Fichier.DirtyStatus.None;
            ToolStripMenuItemStartControl.Enabled = toolStripButtonStartControl.Enabled;
            
            toolStripButtonFilterErrorControlTool.Visible = ctdSelected != null && ctdSelected.IsFound;
            controlToolFilterToolStripMenuItem.Visible = ctdSelected != null && ctdSelected.IsFound;
            controlToolFilterToolStripMenuItem.Enabled = toolStripButtonFilterErrorControlTool.Visible && IsDataPage;

            // The CRM filter exists only for files that carry a CRM, and it can be used only on
            // the data page.
            bool hasCRM = CurrentDB != null && CurrentDB.HasCRM;

            toolStripButtonFilterErrorCRM.Visible = hasCRM;
            CRMFilterToolStripMenuItem.Visible = hasCRM;
            CRMFilterToolStripMenuItem.Enabled = hasCRM && IsDataPage;

            grouperToolStripMenuItem.Enabled = IsDataPage;
            payeFilterToolStripMenuItem.Enabled = grouperToolStripMenuItem.Enabled;
            controleInterneFilterToolStripMenuItem.Enabled = payeFilterToolStripMenuItem.Enabled;

            // With no file or no permission to modify, all six editing actions are switched off.
            // Otherwise their state is left as it is here.
            if (CurrentDB == null || !Arguments.CanModify)
            {
                CutAction.Enabled = false;
                PasteAction.Enabled = false;
                CopyAction.Enabled = false;
                DelAction.Enabled = false;
                UpAction.Enabled = false;
                DownAction.Enabled = false;
            }

            toolStripButtonFind.Enabled = toolStripComboBoxFind.Enabled;
            menuFichierExport.Enabled = DeclaretoolStripButton.Enabled;
            menuItemFind.Enabled = toolStripComboBoxFind.Enabled;
            toolStripLabelFindTitle.Enabled = toolStripComboBoxFind.Enabled;

            VerifierMenuRapportErreursActif();
            // Save is offered only for a loaded, modifiable file with unsaved changes.
            saveToolStripButton.Enabled = CurrentDB != null && !IsSaved && Arguments.CanModify;
            menuFichierSave.Enabled = saveToolStripButton.Enabled;

            RefreshStatusBar();

            // Sets up the grid for the selected tree node: a virtual node shows the recap grid
            // that matches its norm, and a sub-group node shows its rubrics.
            if (treeView.SelectedNode != null && CurrentDB != null)
            {
                if (IsOnVirtualNode)
                {
                    TreeNode tn = treeView.SelectedNode;
                    // get the right GridViewRecap (linked to the Norm of selected node)
                    EditeurSOLROBEX.GrillesRecap.GridViewRecap gvr = GetGridViewRecap(treeView.ObtientNormeNodeVirtuelle(tn));
                    if (gvr != null)
                    {
                        // MakeCurrent linked modele to gridcontrol and update combobox
                        gvr.MakeCurrent(gridControl, treeView.GetSousGroupeParentNodeVirtuelle(tn), cboChoixModeleGridRecap);
                    }

                    panelModeleGridViewRecap.Visible = true;

                    ShowPanelDelayed(false, null);

                    columnRubCode.AppearanceCell.Font = _NotDelayedFont;
                    columnRubCode.AppearanceCell.ForeColor = Color.FromKnownColor(KnownColor.WindowText);

                }
                else
                {
                    SousGroupe ssGroupe = (SousGroupe)treeView.SelectedNode.Tag;
                    // Rebinds the grid to the selected sub-group. The delayed panel is shown only
                    // when the sub-group's structure allows delaying.
                    EditeurSOLROBEX.Utilities.HelperGridView.RefreshGridView(gridControl, gridView, ssGroupe);
                    panelModeleGridViewRecap.Visible = false;
                    ShowPanelDelayed(ssGroupe.Structure.CanBeDelayed, ssGroupe);

                    // The delay choice can be changed only with permission to modify and while
                    // Delayed equals IsDelayed, so the radio buttons stay locked while the two
                    // differ.
                    radioButtonDelay.Enabled = Arguments.CanModify && ssGroupe.Delayed == ssGroupe.IsDelayed;
                    radioButtonNotDelay.Enabled = Arguments.CanModify && ssGroupe.Delayed == ssGroupe.IsDelayed;

                    radioButtonDelay.Checked = ssGroupe.IsDelayed;
                    radioButtonNotDelay.Checked = !ssGroupe.IsDelayed;

                    // A delayed sub-group is drawn in italics and grey text; every other case uses
                    // the normal font in the window text colour.
                    columnRubCode.AppearanceCell.Font = ssGroupe.IsDelayed ? _DelayedFont : _NotDelayedFont;
                    columnRubCode.AppearanceCell.ForeColor = Color.FromKnownColor(ssGroupe.IsDelayed ? KnownColor.GrayText : KnownColor.WindowText);
                }
            }
            else
            {
                panelModeleGridViewRecap.Visible = false;
                ShowPanelDelayed(false, null);

                columnRubCode.AppearanceCell.Font = _NotDelayedFont;
                columnRubCode.AppearanceCell.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            }

            // The name, value and value-code columns copy the rubric-code column's look, so one
            // decision above styles the whole row.
            columnRubName.AppearanceCell.Font = columnRubCode.AppearanceCell.Font;
            columnRubName.AppearanceCell.ForeColor = columnRubCode.AppearanceCell.ForeColor;
            
            columnVal.AppearanceCell.Font = columnRubCode.AppearanceCell.Font;
            columnVal.AppearanceCell.ForeColor = columnRubCode.AppearanceCell.ForeColor;
            
            columnValCode.AppearanceCell.Font = columnVal.AppearanceCell.Font;
            columnValCode.AppearanceCell.ForeColor = columnVal.AppearanceCell.ForeColor;            

            VerifierImprimerPossible();
            VerifierMenuRapportErreursActif();
        }

        /// <summary>
        /// BeginUpdateErrors and EndUpdateErrors are attached to the error list only for the length
        /// of one Rebind in RefreshStatusBar, so the error grid defers redrawing while the list is
        /// rebuilt.
        /// </summary>
        private void BeginUpdateErrors()
        {
            gridViewErrors.BeginUpdate();
        }

        private void EndUpdateErrors()
        {
            gridViewErrors.EndUpdate();
        }

        /// <summary>
        /// Shows the current norm, the filtered error count and the cleanup progress. With no file
        /// it clears every label, hides the error label and the progress bar, and returns early.
        /// </summary>
        void RefreshStatusBar()
        {
            if (CurrentDB == null)
            {
                lblInfoStatus.Text = string.Empty;
                lblInfoNorme.Text = string.Empty;
                lblInfoErrors.Text = string.Empty;
                lblInfoErrors.Visible = false;

                toolStripProgressBarCleanup.Visible = false;

                return;
            }

            string sInfoNorme = String.Format(EditeurSOLROBEX.Properties.Resources.StatusBarInfosNorme, Structure.Description);

            BindingListErrors errors = CurrentDB.Errors;
            {
                // The handlers are attached just for this Rebind and removed right after. Removal
                // with new delegate instances works because delegates with the same target and
                // method compare equal.
                errors.BeginUpdate += new BindingListErrors.BeginUpdateAction(BeginUpdateErrors);
                errors.EndUpdate += new BindingListErrors.EndUpdateAction(EndUpdateErrors);
                errors.Rebind();
                errors.BeginUpdate -= new BindingListErrors.BeginUpdateAction(BeginUpdateErrors);
                errors.EndUpdate -= new BindingListErrors.EndUpdateAction(EndUpdateErrors);
            }

            lblInfoStatus.Text = string.Empty;
            lblInfoNorme.Text = sInfoNorme;

            // The error label shows the count of errors that pass the display filter, in a colour
            // the error list derives from the default text colour.
            lblInfoErrors.Text = errors.DisplayFilterCount;
            lblInfoErrors.ForeColor = errors.GetDisplayFilterColor(Control.DefaultForeColor );         
            lblInfoErrors.Visible = true;

            // The cleanup progress bar is shown only while the percentage is above zero. An open
            // progress window, if any, gets the same value.
            int percentage = CurrentDB.CleanupPercentage;
            toolStripProgressBarCleanup.Visible = percentage > 0;
            toolStripProgressBarCleanup.Value = percentage;
            if (progressCleanup != null)
            {
                progressCleanup.CurrentValue = percentage;
            }
        }

        /// <summary>
        /// Makes file the current database, or clears it when file is null, and rebuilds the views
        /// according to the start action.
        /// </summary>
        void AttachDB(Fichier file, String pathname, String paramPath, Tools.IProgression progress, bool forceNotSaved)
        {
            // The grid is unbound before the database changes, so it never shows rows of the
            // previous file.
            gridControl.DataSource = null;

            if (CurrentDB != null)
            {
                // SetDirty makes the outgoing database drop its calculated data before it is
                // replaced.
                CurrentDB.SetDirty();  // va oublier les donnees calculees
            }

            CurrentDB = file;
            
            EditeurSOLROBEX.Utilities.ExpandedItems listExpandedItems = null;
            if (file != null)
            {
                currentFilePath = pathname;
                // The file counts as saved only when it came from a path and forceNotSaved is
                // false. The wizard passes a null path with forceNotSaved true, so a new file
                // starts unsaved. Expanded tree nodes are restored from the path only in the saved
                // case.
                isSaved = !forceNotSaved && !string.IsNullOrEmpty(pathname);
                if (isSaved)
                {
                    listExpandedItems = new EditeurSOLROBEX.Utilities.ExpandedItems(pathname);
                    listExpandedItems.Load();
                }
            }
            else
            {
                currentFilePath = String.Empty;
                isSaved = true;
            }

            // Without saved state, an empty list is used, so RefreshAll always gets a list.
            if(listExpandedItems == null)
            {
                listExpandedItems = new EditeurSOLROBEX.Utilities.ExpandedItems();
            }

            treeView.Fichier = file;

            switch (Arguments.StartAction)
            {
                // In batch declaration, the file is calculated and declared to paramPath when one
                // is given. It then jumps to the interactive-declaration case, so the tree is
                // never built.
                case ProgramArguments.TypeStartAction.DeclareBatch:
                    if (!String.IsNullOrEmpty(paramPath))
                    {
                        CurrentDB.Calculate();
                        DeclareTo(paramPath);
                    }
                    goto case ProgramArguments.TypeStartAction.DeclareInteractif;
                // NewCancel shares the default path: the tree is filled with progress reporting
                // and sorted while the ContextSealer is held on the file.
                case ProgramArguments.TypeStartAction.NewCancel:
                default:
                    if (progress != null)
                    {
                        progress.RefreshProgression(EditeurSOLROBEX.Properties.Resources.PreparingTree, 0);
                    }
                    treeView.RefreshAll(progress, listExpandedItems);
                    if (progress != null)
                    {
                        progress.RefreshProgression(EditeurSOLROBEX.Properties.Resources.SortingTree, 0);
                    }
                    using (new SOLROBEX.Database.ContextSealer(file))
                    {
                        treeView.Sort();
                    }
                    goto case ProgramArguments.TypeStartAction.DeclareInteractif;
                // Every branch ends here: the cleanup timer starts, the form is refreshed and a
                // garbage collection is forced.
                case ProgramArguments.TypeStartAction.DeclareInteractif:
                case ProgramArguments.TypeStartAction.DeclareTo:
                    timerCleanup.Start();
                    RefreshForm();
                    System.GC.Collect(); //bug file encore ouvert parfois, absurde
                    break;
            }
        }

        /// <summary>
        /// A null sub-group only clears the tree selection. Otherwise the tree node is selected by
        /// ID and the grid is rebound to that sub-group.
        /// </summary>
        void SelectGroupe(SOLROBEX.Database.SousGroupe ssgrp)
        {
            if (ssgrp == null)
            {
                treeView.SelectSousGroupe(null);
                return;
            }

            treeView.SelectSousGroupe(ssgrp.ID);
            EditeurSOLROBEX.Utilities.HelperGridView.RefreshGridView(gridControl, gridView, ssgrp);
        }

        /// <summary>
        /// Selects the rubric's parent sub-group, then scans the grid rows in order for the first
        /// row whose Code matches. That row is focused on the value column with the editor open. If
        /// no row matches, only the group stays selected.
        /// </summary>
        void SelectRubrique(Rubrique rub)
        {
            SelectGroupe(rub.Parent);
            
            for (int i = 0; i < gridView.RowCount; i++)
            {
                BindableRubrique br = gridView.GetRow(i) as BindableRubrique;
                if (br != null)
                {
                    if (br.Code == rub.Code)
                    {
                        gridView.FocusedRowHandle = i;
                        gridView.FocusedColumn = columnVal;
                        gridView.ShowEditor();
                      
                        break;
                    }
                } 
            }
        }

        /// <summary>
        /// Stops if the user cancels the save prompt. A wizard that is not cancelled yields a new
        /// database, attached without a path and marked unsaved.
        /// </summary>
        void NouveauFichier()
        {
            if (SaveIfNeeded() == DialogResult.Cancel)
            {
                return;
            }
            EditeurSOLROBEX.WizardNewFile.FormWizardNewFile formWizardNewFile = new EditeurSOLROBEX.WizardNewFile.FormWizardNewFile(normes, Arguments);
            if (DialogResult.Cancel != formWizardNewFile.ShowDialog(this))
            {
                AttachDB(formWizardNewFile.ResultDatabase, null, null, null, true);
            }
        }

        /// <summary>
        /// Same flow with a preset wizard action and template; returns true only when a new file
        /// was attached.
        /// </summary>
        bool NouveauFichier(EditeurSOLROBEX.WizardNewFile.FormWizardNewFile.Action action, String template)
        {
            if (SaveIfNeeded() == DialogResult.Cancel)
            {
                return false;
            }
            EditeurSOLROBEX.WizardNewFile.FormWizardNewFile formWizardNewFile = new EditeurSOLROBEX.WizardNewFile.FormWizardNewFile(normes, Arguments, action, template);
            if (DialogResult.Cancel != formWizardNewFile.ShowDialog(this))
            {
                AttachDB(formWizardNewFile.ResultDatabase, null, null, null, true);
                return true;
            }
            return false;
        }

        DialogResult OuvrirFichier()
        {
            return OuvrirFichier(true, ReplaceRuleToApply.None);
        }

        /// <summary>
        /// Returns Cancel when the save prompt or the file dialog is cancelled. Otherwise it
        /// returns whatever ImportFileFromPath returns for the chosen file.
        /// </summary>
        DialogResult OuvrirFichier(bool warnNotDB, ReplaceRuleToApply applyReplaceRules)
        {
            if (SaveIfNeeded() == DialogResult.Cancel)
            {
                return DialogResult.Cancel;
            }

            Tools.FileFilter filtre = normes.DatabaseFileDialogFilter;
            // The filter adds an entry for every compatible format and one for any file, next to
            // the norms' own database formats.
            filtre.EveryCompatible = true;
            filtre.EveryFile = true;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = filtre.Filter;
            ofd.InitialDirectory = Arguments.DatabasesDir;

            DialogResult res = ofd.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                string path = ofd.FileName;
                // The dialog is disposed before the import, which may take long, and the chosen
                // path is passed twice to ImportFileFromPath.
                ofd.Dispose();
                return ImportFileFromPath(path, path, null, warnNotDB, applyReplaceRules);
            }

            ofd.Dispose();
            return DialogResult.Cancel;
        }

        DialogResult SaveIfNeeded()
        {
            return SaveIfNeeded(MessageBoxButtons.YesNoCancel);
        }

        /// <summary>
        /// Asks the user whether to save only when a modifiable file is loaded and is either
        /// unsaved, or has never been saved to a path but holds sub-groups. The declaration and
        /// delayed-merge modes never ask. Yes or OK returns the result of Enregistrer, and No or
        /// Cancel is returned as is. With no prompt the result is Yes, so callers that only test
        /// for Cancel carry on.
        /// </summary>
        DialogResult SaveIfNeeded(MessageBoxButtons buttons)
        {
            if (CurrentDB != null && Arguments.CanModify)
            {
                if (!IsSaved || (String.IsNullOrEmpty(currentFilePath) && CurrentDB.SousGroupes != null && CurrentDB.SousGroupes.Count > 0) )
                {
                    if (Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareInteractif && Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareTo && Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareBatch && Arguments.StartAction != ProgramArguments.TypeStartAction.MergeDelayed)
                    {
                        DialogResult rep = MessageBox.Show(EditeurSOLROBEX.Properties.Resources.SaveIfNeeded, EditeurSOLROBEX.Properties.Resources.SaveTitle, buttons, MessageBoxIcon.Question);
                        switch (rep)
                        {
                            case DialogResult.OK:
                            case DialogResult.Yes:
                                return Enregistrer();
                            default:
                                return rep;
                        }
                    }
                }
            }

            return DialogResult.Yes;
        }

        /// <summary>
        /// A file that has never been saved goes through SaveAs; otherwise it is written back to
        /// its current path.
        /// </summary>
        DialogResult Enregistrer()
        {
            if (String.IsNullOrEmpty(currentFilePath))
            {
                return SaveAs();
            }
            else
            {
                return Save(currentFilePath);
            }
        }

        /// <summary>
        /// Offers the current path when there is one, otherwise the database's default file name in
        /// the databases directory. A cancelled dialog returns Cancel; OK returns the result of
        /// Save.
        /// </summary>
        DialogResult SaveAs()
        {
            if (CurrentDB == null)
            {
                return DialogResult.Cancel;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            if (!String.IsNullOrEmpty(currentFilePath))
            {
                sfd.InitialDirectory = Path.GetDirectoryName(currentFilePath);
                sfd.FileName = currentFilePath;
            }
            else
            {
                sfd.FileName = CurrentDB.DefaultDatabaseFileName;
                sfd.InitialDirectory = Arguments.DatabasesDir;
            }

            sfd.Filter = CurrentDB.DatabaseFileFilter.Filter;

            DialogResult res = sfd.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                res = Save(sfd.FileName);
            }

            return res;
        }

        /// <summary>
        /// Sorts the tree, then exports the current database with the norm in the database file
        /// format while a progress window is shown. Any errors are shown in a report. A fatal error
        /// clears the path and leaves the file unsaved, giving Cancel; otherwise the path is kept
        /// and the result is OK.
        /// </summary>
        DialogResult Save(string pathname)
        {
            SOLROBEX.File.FileFormatBase ff = new SOLROBEX.File.FileFormatDB(null);

            FormProgress progress = new FormProgress();
            progress.Owner = this;
            progress.Reset();
            progress.RefreshProgression(EditeurSOLROBEX.Properties.Resources.SortingTree, 0);
            progress.StartPosition = FormStartPosition.CenterScreen;
            progress.Show();
            progress.Update();

            Trier();

            ff.Database = CurrentDB;
            ff.Norme = NormeFile;
            ff.Progress = progress;

            ff.Export(pathname, null, true);

            progress.Dispose();

            ErrorCollection errs = ff.Errors;

            if (errs.Count > 0)
            {
                FormGenericErrorReport reportDialog = new FormGenericErrorReport(errs, FormGenericErrorReport.ProcessType.Export, pathname);
                reportDialog.ShowDialog(this);
            }

            if (errs.IsFatal)
            {
                currentFilePath = null;
                IsSaved = false;
            }
            else
            {
                currentFilePath = pathname;
                IsSaved = true;
            }

            if (!IsSaved)
            {
                return DialogResult.Cancel;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Stops if the save prompt is cancelled. The expanded tree nodes are written next to an
        /// existing file, except in the declaration and delayed-merge modes. The grid and tree are
        /// then emptied and the database dropped after SetDirty.
        /// </summary>
        DialogResult FermerFichier()
        {
            if (SaveIfNeeded() == DialogResult.Cancel)
            {
                return DialogResult.Cancel;
            }

            if (!String.IsNullOrEmpty(currentFilePath))
            {
                if (File.Exists(currentFilePath))
                {
                    // get expanded items in treeview and save it into file associated to database
                    if (Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareInteractif &&
                        Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareTo &&
                        Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareBatch &&
                        Arguments.StartAction != ProgramArguments.TypeStartAction.MergeDelayed)
                    {
                        EditeurSOLROBEX.Utilities.ExpandedItems listExpandedTreenodes = new EditeurSOLROBEX.Utilities.ExpandedItems(currentFilePath);
                        treeView.FillExpanded(listExpandedTreenodes);
                        listExpandedTreenodes.Save();
                    }
                }
            }

            gridControl.DataSource = null;
            treeView.Clear();
            if (CurrentDB != null)
            {
                CurrentDB.SetDirty();
            }

            CurrentDB = null;

            currentFilePath = String.Empty;

            IsSaved = false;

            System.GC.Collect(); //bug file encore ouvert parfois, absurde

            return DialogResult.OK;
        }

        /// <summary>
        /// True when the file was closed or none was open; false when the user cancelled the save
        /// prompt.
        /// </summary>
        bool Quitter()
        {
            if (FermerFichier() == DialogResult.Cancel)
            {
                return false;
            }

            return true;
        }

        void Trier()
        {
            treeView.Sort();
        }

        /// <summary>
        /// Recalculates the loaded file and then refreshes the form, which can enable Declare,
        /// Export and the control tool once the file is no longer dirty. It does nothing without a
        /// file.
        /// </summary>
        void Calculate()
        {
            if (CurrentDB != null)
            {
                CurrentDB.Calculate();
                RefreshForm();
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.RecalcEndMessage, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
