/*
 * Holds the main window's state: the current file, its documentation index and control tools, the
 * timers and the paired toolbar and menu actions. It also holds the designer-wired handlers, most
 * of which forward to shared operations so that a menu item and its toolbar button behave alike.
 * Setting CurrentDB is where a file is attached or detached: it rewires the file's events,
 * rebuilds the tools and the error binding, and raises FichierChangedEvent. An import ends in
 * OnImportEnd, which moves to the UI thread, applies replace rules and may merge a delayed file;
 * EndImport then attaches the result and reports errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EditeurSOLROBEX.Controls;
using EditeurSOLROBEX.Utilities;
using SOLROBEX.ControlTool;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.File;
using SOLROBEX.Norme;
using SOLROBEX.Norme.Documentation;
using Tools;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// L'état de la fenêtre principale (fichier courant, minuteries, actions) et les routines
    /// d'événement que le concepteur relie.
    /// </summary>
    public partial class FormMain : Form
    {
        #region Etat

        private Fichier currentDB;
        private FileFormatBase importing;
        /// <summary>
        /// Captured by the field initializer, so on the thread that builds the form; OnImportEnd
        /// compares against it to decide whether to marshal.
        /// </summary>
        private readonly System.Threading.Thread uiThread = System.Threading.Thread.CurrentThread;
        private string currentFilePath;
        private DocumentationIndex documentation;
        /// <summary>
        /// Starts empty rather than null so ControlTools can be read before any file is opened;
        /// keys are 0-based positions in the file's selected tool list.
        /// </summary>
        private IDictionary<int, ControlToolInfoStorage> controlTools = new Dictionary<int, ControlToolInfoStorage>();
        private System.Windows.Forms.Timer timerClipboard;
        private System.Windows.Forms.Timer timerErrorsCount;
        private System.Windows.Forms.Timer timerCleanup;
        private FormProgress progressCleanup;
        private bool cleanupRunning;
        private ContextAction CutAction;
        private ContextAction CopyAction;
        private ContextAction PasteAction;
        private ContextAction DelAction;
        private ContextAction UpAction;
        private ContextAction DownAction;
        private Font _NotDelayedFont;
        private Font _DelayedFont;
        private Tools.Form.TreeViewAspect.TreeViewImages treeViewImages;
        private DocumentationTopic docTopic;
        private int _lastScrollTick;
        private int _ControlToolRunning;
        private Dictionary<string, EditeurSOLROBEX.GrillesRecap.GridViewRecap> gridViewsRecap;

        private event EveryControlToolEnd _EveryControlToolEnd;

        public event FichierChangedDelegate FichierChangedEvent;

        public ProgramArguments Arguments { get; private set; }

        /// <summary>
        /// Le fichier courant : la liste des erreurs, la fin du calcul de fond, les onglets et
        /// les outils de contrôle le suivent.
        /// </summary>
        public Fichier CurrentDB
        {
            get { return currentDB; }
            set
            {
                // The old file's handlers are removed first, so it can no longer mark this window
                // unsaved or report a cleanup end after being replaced.
                if (currentDB != null)
                {
                    currentDB.CleanupEnd -= OnCleanupEnd;
                    currentDB.Edited -= OnEdited;
                }
                currentDB = value;
                // Rebuilt on every assignment, null included, so no tool of the previous file
                // survives.
                controlTools = new Dictionary<int, ControlToolInfoStorage>();
                if (value == null)
                {
                    documentation = null;
                    gridControlErrors.DataSource = null;
                    // Sans onglet choisi : Mono le relirait pendant qu'il le retire si le focus y était.
                    tabControlMain.SelectedIndex = -1;
                    tabControlMain.TabPages.Clear();
                }
                else
                {
                    documentation = new DocumentationIndex(value.NormeFile);
                    foreach (SOLROBEX.Norme.ControlToolDescription tool in value.ControlToolDescriptionsSelected)
                        controlTools.Add(controlTools.Count, new ControlToolInfoStorage(tool));
                    value.CleanupEnd += OnCleanupEnd;
                    value.Edited += OnEdited;
                    // The errors grid binds directly to the file's error binding list, so errors
                    // added to it later show without rebinding.
                    gridControlErrors.DataSource = value.Errors.BindingList;
                    // Tab pages are removed only when the file is set to null, so they are put
                    // back, in welcome, recap and data order, only when none remain.
                    if (tabControlMain.TabPages.Count == 0)
                        tabControlMain.TabPages.AddRange(new TabPage[] { tabPageWelcome, tabPageRecap, tabPageData });
                    tabControlMain.SelectedTab = tabPageData;
                    SetFilter();
                }
                // Raised after every assignment, null included, once the form already reflects the
                // new file.
                if (FichierChangedEvent != null)
                    FichierChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Toute modification du fichier (aussi par le menu de l'arbre ou le différé) est à enregistrer.
        /// </summary>
        private void OnEdited(object sender, EventArgs e)
        {
            IsSaved = false;
        }

        public bool IsSaved
        {
            get { return isSaved; }
            set
            {
                isSaved = value;
                // Every assignment refreshes the form, even when the value is unchanged, so each
                // edit reported by OnEdited or gridView_RowUpdated refreshes it.
                RefreshForm();
            }
        }

        public SOLROBEX.Norme.File.NormeFile NormeFile
        {
            get { return CurrentDB == null ? null : CurrentDB.NormeFile; }
        }

        public SOLROBEX.Norme.Norme Structure
        {
            // Unlike NormeFile, this reads CurrentDB without a null check, so it needs a current
            // file.
            get { return CurrentDB.Structure; }
        }

        public DocumentationIndex Documentation
        {
            get { return documentation; }
        }

        /// <summary>
        /// Les outils de contrôle de la norme qui s'appliquent au fichier courant.
        /// </summary>
        private IDictionary<int, ControlToolInfoStorage> ControlTools
        {
            get { return controlTools; }
        }

        /// <summary>
        /// Le sous-groupe du noeud choisi ; sur un noeud de groupe, son sous-groupe parent.
        /// </summary>
        public SousGroupe SelectedGroupe
        {
            get
            {
                TreeNode node = treeView.SelectedNode;
                if (node == null)
                    return null;
                // A virtual node's Tag is a code string, not a SousGroupe, so its subgroup is
                // asked of the tree; on any other node, a Tag that is not a SousGroupe gives null.
                if (IsOnVirtualNode)
                    return treeView.GetSousGroupeParentNodeVirtuelle(node);
                return node.Tag as SousGroupe;
            }
        }

        public bool IsOnVirtualNode
        {
            get { return treeView.SelectedNode is TreeNodeVirtual; }
        }

        private void NotifyEveryControlToolEnd(IProgression progress, Fichier db, bool cancel, ControlToolsErrors errors)
        {
            // Copying the event to a local keeps the null check and the call on the same delegate
            // even if a handler is removed in between.
            EveryControlToolEnd end = _EveryControlToolEnd;
            if (end != null)
                end(progress, db, cancel, errors);
        }

        #endregion

        #region Minuteries

        private void timerClipboard_Tick(object sender, EventArgs e)
        {
            // With no file, or when the arguments forbid changes, the actions keep whatever state
            // they had.
            if (CurrentDB == null || !Arguments.CanModify)
                return;
            CopyAction.Enabled = CanCopySubGroup();
            DelAction.Enabled = CanDeleteSubGroup();
            // Cut needs both copy and delete to be allowed on the selection.
            CutAction.Enabled = CopyAction.Enabled && DelAction.Enabled;
            PasteAction.Enabled = CanPasteSubGroup();
            UpAction.Enabled = CanMoveUpSubGroup();
            DownAction.Enabled = CanMoveDownSubGroup();
        }

        /// <summary>
        /// Le compte des erreurs, et le rapport d'erreurs actif dès qu'il y en a.
        /// </summary>
        private void timerErrorsCount_Tick(object sender, EventArgs e)
        {
            RefreshStatusBar();
            VerifierMenuRapportErreursActif();
        }

        #endregion

        #region Fin d'import

        /// <summary>
        /// Fin d'un import (fil de l'import) : rapport d'erreurs, règle de remplacement, fusion
        /// des données différées, puis le fichier devient le fichier courant.
        /// </summary>
        private void OnImportEnd(FileFormatBase.ProcessType type, string pathname, bool isNative, Fichier file, ErrorCollection errors, IProgression progress)
        {
            // Mono answers InvokeRequired false while the window loads: the thread is compared.
            if (InvokeRequired || System.Threading.Thread.CurrentThread != uiThread)
            {
                // Posts the same call with the same arguments to the UI thread and returns; the
                // work below then runs there.
                BeginInvoke(new FileFormatBase.ProcessEnd(OnImportEnd), type, pathname, isNative, file, errors, progress);
                return;
            }
            // The import's callback parameters must be an ImportEndParams; otherwise the cast
            // throws.
            ImportEndParams param = (ImportEndParams)importing.CallbackParams;
            // Replace rules run on the imported file before any merge, with the import's error
            // collection passed along.
            if (file != null && param.ApplyReplaceRules != ReplaceRuleToApply.None)
                file.ApplyReplaceRules(param.ApplyReplaceRules, errors);
            // The delayed merge happens only when the program started in MergeDelayed mode with a
            // delayed file path; otherwise the import ends directly.
            if (file != null && Arguments.StartAction == ProgramArguments.TypeStartAction.MergeDelayed && !string.IsNullOrEmpty(param.ParamPath))
            {
                // When the detector returns null, no second import starts and the import ends
                // below without a merge.
                FileFormatBase source = new SOLROBEX.File.SourceAnalyzer.StandardDetector(normes, param.ParamPath).Analyze();
                if (source != null)
                {
                    // The second import's end handler posts back to the UI thread, adds its errors
                    // to the main collection, merges the delayed file when it loaded, and only
                    // then ends the main import; the return below keeps EndImport from also
                    // running now.
                    source.OnProcessEnd += delegate (FileFormatBase.ProcessType t, string delayedPath, bool n, Fichier delayed, ErrorCollection delayedErrors, IProgression p)
                    {
                        BeginInvoke(new MethodInvoker(delegate
                        {
                            errors.Add(delayedErrors);
                            if (delayed != null)
                                file.MergeDelayed(delayed, errors);
                            EndImport(pathname, isNative, file, errors, progress, param);
                        }));
                    };
                    source.StartImport(param.ParamPath);
                    return;
                }
            }
            EndImport(pathname, isNative, file, errors, progress, param);
        }

        private void EndImport(string pathname, bool isNative, Fichier file, ErrorCollection errors, IProgression progress, ImportEndParams param)
        {
            // Un fichier qui n'est pas une base n'est pas écrasé par l'enregistrement : sans autre
            // chemin, il est enregistré à côté (fenêtre cachée) ou sous un nouveau nom.
            string path = param.NewPathName;
            // Example: a non-native file imported with NewPathName equal to its own path gets a
            // null path when the window is visible; hidden, it gets the same name with
            // Fichier.Extension, so the source path is not reused.
            if (!isNative && path == pathname)
                path = Visible ? null : Path.ChangeExtension(pathname, Fichier.Extension);
            if (file != null)
            {
                // The last argument is true when the file has no path yet, was changed by replace
                // rules, or was not read from the native format.
                AttachDB(file, path, param.ParamPath, progress, path == null || param.ApplyReplaceRules != ReplaceRuleToApply.None || !isNative);
                // In these three start modes, a progress window for the background cleanup opens
                // here and is kept in progressCleanup.
                if (Arguments.StartAction == ProgramArguments.TypeStartAction.DeclareInteractif
                    || Arguments.StartAction == ProgramArguments.TypeStartAction.DeclareTo
                    || Arguments.StartAction == ProgramArguments.TypeStartAction.MergeDelayed)
                {
                    progressCleanup = new FormProgress();
                    progressCleanup.Reset();
                    progressCleanup.RefreshProgression(Properties.Resources.ProgressCleanup, 0);
                    progressCleanup.Show();
                }
            }
            ((IDisposable)progress).Dispose();
            RefreshForm();
            // The report appears only for a visible window; a hidden window closes itself when the
            // import produced no file.
            if (errors.Count > 0 && Visible)
                new FormGenericErrorReport(errors, FormGenericErrorReport.ProcessType.Import, pathname).ShowDialog(this);
            if (file == null && !Visible)
                Close();
        }

        #endregion

        #region Routines du concepteur

        private void menuFichierNouveau_Click(object sender, EventArgs e)
        {
            NouveauFichier();
        }

        private void menuFichierOuvrir_Click(object sender, EventArgs e)
        {
            OuvrirFichier();
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            OuvrirFichier();
        }

        private void menuFichierFermer_Click(object sender, EventArgs e)
        {
            FermerFichier();
            // Refreshes right after closing so menus and actions follow the state FermerFichier
            // leaves.
            RefreshForm();
        }

        private void menuFichierSave_Click(object sender, EventArgs e)
        {
            Enregistrer();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            Enregistrer();
        }

        private void menufichierSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void menuFichierExport_Click(object sender, EventArgs e)
        {
            Declaration();
        }

        private void DeclaretoolStripButton_Click(object sender, EventArgs e)
        {
            Declaration();
        }

        /// <summary>
        /// Fermer la fenêtre ferme le fichier, qui demande s'il faut l'enregistrer ; Annuler la
        /// garde ouverte.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user asks Quitter; other reasons, such as a system shutdown,
            // close without the question.
            if (e.CloseReason == CloseReason.UserClosing && !Quitter())
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each recap view saves its layout, and the saved settings include those the control
            // tool dialog stored on OK.
            foreach (EditeurSOLROBEX.GrillesRecap.GridViewRecap view in gridViewsRecap.Values)
                view.SauveLayout();
            Properties.Settings.Default.Save();
        }

        private void menuEditCut_Click(object sender, EventArgs e)
        {
            ClipboardCut();
        }

        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            ClipboardCut();
        }

        private void menuEditCopy_Click(object sender, EventArgs e)
        {
            ClipboardCopy();
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            ClipboardCopy();
        }

        private void menuEditPaste_Click(object sender, EventArgs e)
        {
            ClipboardPaste();
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            ClipboardPaste();
        }

        private void menuEditDel_Click(object sender, EventArgs e)
        {
            DeleteNode(true);
        }

        private void DelToolStripButton_Click(object sender, EventArgs e)
        {
            DeleteNode(true);
        }

        private void menuOutilsSort_Click(object sender, EventArgs e)
        {
            Trier();
        }

        private void sortToolStripButton_Click(object sender, EventArgs e)
        {
            Trier();
        }

        private void menuOutilsCalc_Click(object sender, EventArgs e)
        {
            Calculate();
        }

        private void CalcToolStripButton_Click(object sender, EventArgs e)
        {
            Calculate();
        }

        private void toolStripMenuItemCodes_Click(object sender, EventArgs e)
        {
            ShowCodes(toolStripMenuItemCodes.Checked);
        }

        private void toolStripButtonCodes_Click(object sender, EventArgs e)
        {
            ShowCodes(toolStripButtonCodes.Checked);
        }

        private void ShowCodes(bool show)
        {
            // The static flag changes the label of every TreeNodeSOLROBEX, so the tree is
            // refreshed at the end. Both the menu item and the button are set, so whichever was
            // clicked, the other shows the same state.
            TreeNodeSOLROBEX.ShowCodes = show;
            toolStripMenuItemCodes.Checked = show;
            toolStripButtonCodes.Checked = show;
            columnRubCode.Visible = show;
            gridColSrc.Visible = show;
            columnValCode.Visible = show;
            treeView.RefreshContent();
        }

        private void menuReportPrint_Click(object sender, EventArgs e)
        {
            PrintReport(false);
        }

        private void menuPrintErrors_Click(object sender, EventArgs e)
        {
            PrintReport(false);
        }

        private void menuReportExportXls_Click(object sender, EventArgs e)
        {
            ExportReportAsXls();
        }

        private void menuReportExportHTML_Click(object sender, EventArgs e)
        {
            ExportReportAsHTML();
        }

        private void menuReportExportPDF_Click(object sender, EventArgs e)
        {
            ExportReportAsPDF();
        }

        private void menuReportExportRTF_Click(object sender, EventArgs e)
        {
            ExportReportAsRTF();
        }

        private void menuRapportXLS_Click(object sender, EventArgs e)
        {
            ExportReportAsXls();
        }

        private void menuRapportHTML_Click(object sender, EventArgs e)
        {
            ExportReportAsHTML();
        }

        private void menuRapportPDF_Click(object sender, EventArgs e)
        {
            ExportReportAsPDF();
        }

        private void menuRapportRTF_Click(object sender, EventArgs e)
        {
            ExportReportAsRTF();
        }

        /// <summary>
        /// Numérote les lignes de la liste des erreurs.
        /// </summary>
        private void gridViewErrors_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Handles below zero belong to non-data rows and keep their default text; data row 0
            // shows 1.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>
        /// Va à la rubrique ou au sous-groupe de l'erreur.
        /// </summary>
        private void gridViewErrors_DoubleClick(object sender, EventArgs e)
        {
            ErrorBase error = gridViewErrors.GetRow(gridViewErrors.FocusedRowHandle) as ErrorBase;
            // Errors without a subgroup have nowhere to go and are ignored.
            if (error == null || error.SousGroupe == null)
                return;
            tabControlMain.SelectedTab = tabPageData;
            ErrorRubrique errorRubrique = error as ErrorRubrique;
            // Errors on a rubrique select that rubrique; others select their subgroup.
            if (errorRubrique != null)
                SelectRubrique(errorRubrique.Rubrique);
            else
                SelectGroupe(error.SousGroupe);
        }

        /// <summary>
        /// La valeur d'une rubrique s'édite selon sa nature : liste, date, heure ou texte.
        /// </summary>
        private void gridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            BindableRubrique row = gridView.GetRow(e.RowHandle) as BindableRubrique;
            // Only the value column gets a custom editor; other columns keep their defaults.
            if (row == null || e.Column != columnVal)
                return;
            SOLROBEX.Norme.Rubrique structure = row.Rubrique.Structure;
            // The list name depends on the rubrique's context, so the same rubrique can get
            // different lists.
            string list = structure.GetValuesList(row.Rubrique.Context);
            Enumeration enumeration = list == null ? null : CurrentDB.Structure.GetEnumeration(list);
            // A values list takes precedence over the date and time natures.
            if (enumeration != null)
            {
                // Only the enumeration's active values are offered, copied into a new list for the
                // lookup.
                ItemLookUpEdit.DataSource = new List<ListValue>(enumeration.ActiveValuesList);
                e.RepositoryItem = ItemLookUpEdit;
            }
            else if (structure.Nature == NatureType.Date)
                e.RepositoryItem = ItemDateEdit;
            else if (structure.Nature == NatureType.Time)
                e.RepositoryItem = ItemTimeEdit;
            else
            {
                // int.MaxValue marks an unbounded length and becomes 0, which the text editor
                // reads as no limit; a maximum of 35 stays 35.
                ItemTextEdit.MaxLength = row.Rubrique.Length.Max == int.MaxValue ? 0 : row.Rubrique.Length.Max;
                e.RepositoryItem = ItemTextEdit;
            }
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Keeps focus on the value column so moving to another row edits its value straight
            // away.
            gridView.FocusedColumn = columnVal;
        }

        /// <summary>
        /// Une valeur modifiée : le fichier est à enregistrer et la ligne suivante prend la main.
        /// </summary>
        private void gridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            IsSaved = false;
            treeView.RefreshContent();
            // Example: with 5 rows, updating row 2 focuses row 3, while updating row 4, the last,
            // leaves the focus where it is.
            if (e.RowHandle + 1 < gridView.RowCount)
                gridView.FocusedRowHandle = e.RowHandle + 1;
        }

        /// <summary>
        /// Opens the list as soon as the editor is entered, without an extra click.
        /// </summary>
        private void ItemLookUpEdit_Enter(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.LookUpEdit)sender).ShowPopup();
        }

        private void ItemCheckedComboBoxEdit_Enter(object sender, EventArgs e)
        {
            ((DevExpress.XtraEditors.CheckedComboBoxEdit)sender).ShowPopup();
        }

        private void OnEndEditCell_Custom(object sender, EventArgs e)
        {
            OnEndTimeEditing(sender, null);
        }

        /// <summary>
        /// Une date se saisit aussi sans séparateurs (jjmmaaaa).
        /// </summary>
        private void ItemDateEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            DateTime date;
            // Eight digits are read as day, month and year with the current culture and local
            // time; anything else leaves Handled false, so the editor's own parsing applies.
            if (e.Value is string && DateTime.TryParseExact((string)e.Value, "ddMMyyyy", null, System.Globalization.DateTimeStyles.AssumeLocal, out date))
            {
                e.Value = date;
                e.Handled = true;
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshForm();
            // Calling the tick handler directly updates the clipboard actions at once instead of
            // waiting for the timer; the enter, leave and key-up handlers do the same.
            timerClipboard_Tick(sender, e);
        }

        private void treeView_Enter(object sender, EventArgs e)
        {
            timerClipboard_Tick(sender, e);
        }

        private void treeView_Leave(object sender, EventArgs e)
        {
            timerClipboard_Tick(sender, e);
        }

        private void treeView_KeyUp(object sender, KeyEventArgs e)
        {
            timerClipboard_Tick(sender, e);
        }

        /// <summary>
        /// Les réglages des outils de contrôle, rendus ensuite aux outils des normes.
        /// </summary>
        private void toolStripMenuItemParamControlTool_Click(object sender, EventArgs e)
        {
            // The settings reach the standards' tools only after OK; because the dialog edits
            // copies, Cancel changes nothing.
            if (new FormDADSUCtlParams(normes).ShowDialog(this) == DialogResult.OK)
            {
                normes.ControlTools.Settings = Properties.Settings.Default.ControlToolsSettings;
                RefreshForm();
            }
        }

        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            // Joins the resource texts for the application and the version, formatted with the
            // product name and the product version.
            MessageBox.Show(this, string.Format(Properties.Resources.AboutApp, ProductName) + Environment.NewLine + string.Format(Properties.Resources.AboutVersion, ProductVersion), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion
    }
}
