/*
 * Implements the main window's commands: importing a file through a format detector behind a modal
 * progress window, copying, cutting and pasting sub-groups through the clipboard as XML, the
 * checks that enable delete and move, declaration, searching, and printing or exporting the error
 * grid. The handlers share the form's state: CurrentDB, the tree's selected node, IsSaved and the
 * search combo. Most of them end with RefreshForm so the menus follow the new state. Imports
 * report to OnImportEnd and searches to OnFindEnd, which hands itself back to the UI thread.
 * MainForm_Load runs the start action chosen in Arguments and then tries to get a handle from the
 * native printer library, kept in _pdfdll for PrintingSystem_StartPrint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CSharpConverter;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using EditeurSOLROBEX.Utilities;
using EditeurSOLROBEX.WizardDeclare;
using EditeurSOLROBEX.WizardNewFile;
using SOLROBEX.Database;
using SOLROBEX.Database.Find;
using SOLROBEX.File;
using SOLROBEX.File.SourceAnalyzer;
using SOLROBEX.Norme.File;
using Tools;

namespace EditeurSOLROBEX
{
    using Controls;

    public partial class FormMain : Form
    {
        #region Attributs

        // ATTENTION: la dll doit rester dans l'espace global, sinon ça plante!
        private static IntPtr _pdfdll;

       #endregion

        /// <summary>
        /// Detects the format of pathFile against the loaded norms and starts an import that
        /// finishes in OnImportEnd. newPathFile, paramPath and applyReplaceRules are not used here;
        /// they travel to that callback in ImportEndParams. Returns Cancel when the file is
        /// unrecognised or missing, or when warnNotDB is set and the user declines a non-DB format.
        /// OK only means the progress dialog was shown and has closed; the outcome of the import is
        /// handled in OnImportEnd.
        /// </summary>
        private DialogResult ImportFileFromPath(string pathFile, string newPathFile, string paramPath, bool warnNotDB, SOLROBEX.Database.ReplaceRuleToApply applyReplaceRules)
        {
            // Charge le fichier
            StandardDetector detector = new StandardDetector(normes, pathFile);
            SOLROBEX.File.FileFormatBase fichier = detector.Analyze();

            // A null result gets one of two messages, chosen by whether the path exists at all.
            if (fichier == null)
            {
                if (File.Exists(pathFile))
                {
                    MessageBox.Show(string.Format(Properties.Resources.UnrecognizedFile, pathFile), Properties.Resources.ImportErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                } else
                {
                    MessageBox.Show(string.Format(Properties.Resources.FileNotFoundWithPath, pathFile), Properties.Resources.ImportErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return DialogResult.Cancel;
            }

            // The comparison is on the exact type, so a type derived from FileFormatDB also
            // triggers the warning.
            if (warnNotDB && fichier.GetType() != typeof(FileFormatDB))
            {
                if (MessageBox.Show(this, string.Format(Properties.Resources.WarnNotDB, pathFile), Properties.Resources.NewFile, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    return DialogResult.Cancel;
                }
            
            }

            Point location = Location;

            FormProgress formProgress = new FormProgress();
            formProgress.Owner = this;
            formProgress.StartPosition = FormStartPosition.Manual;
            // StartPosition is Manual, so the dialog is centred over the owner by hand. For
            // example, an owner at (100,50) sized 800x600 with a 400x100 dialog gives
            // 100+(800-400)/2 = 300 and 50+(600-100)/2 = 300.
            formProgress.Location = new Point(location.X + (formProgress.Owner.Width - formProgress.Width) / 2, location.Y + (formProgress.Owner.Height - formProgress.Height) / 2);
            formProgress.Reset();
            fichier.Progress = new SlicedProgression(formProgress, 8);

            // The end callback receives the path the result should take, paramPath and the replace
            // rule. In MainForm_Load, paramPath is the output path in the declare modes and the
            // delayed source in merge mode.
            fichier.CallbackParams = new ImportEndParams()
                                      {
                                          NewPathName = newPathFile,
                                          ParamPath = paramPath,
                                          ApplyReplaceRules = applyReplaceRules
                                      };

            // The handler and the importing field are set before StartImport, so both are in place
            // before any import work begins.
            fichier.OnProcessEnd += OnImportEnd;
            importing = fichier;

            fichier.StartImport(pathFile);
            // ShowDialog blocks here until the progress dialog is closed. A form shown modally is
            // not disposed when it closes, hence the explicit Dispose.
            formProgress.ShowDialog(this);
            formProgress.Dispose();
            return DialogResult.OK;
        }

        /// <summary>
        /// Serialises the sub-group attached to the selected tree node as XML and puts the text on
        /// the clipboard under clipBoardFormat. Returns true only when the clipboard was written.
        /// With no selection, or when serialisation or the clipboard fails, it returns false;
        /// failures also show a message box.
        /// </summary>
        private bool ClipboardCopy()
        {
            if (treeView.SelectedNode != null)
            {
                SOLROBEX.Database.SousGroupe sg = (treeView.SelectedNode.Tag as SOLROBEX.Database.SousGroupe);

                try
                {
                    StringBuilder writer = new StringBuilder();
                    XmlSerializer serializer = new XmlSerializer(typeof(SOLROBEX.Database.SousGroupe));
                    serializer.Serialize(XmlWriter.Create(writer), sg);

                    // The custom format name is what CanPasteSubGroup and ClipboardPaste look for
                    // with ContainsData and GetData, so ordinary clipboard text is not treated as
                    // a sub-group.
                    Clipboard.SetData(clipBoardFormat, writer.ToString());
                    return true;
                }
                catch(XmlException ex)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ClipboardXmlException, ex.Message), Properties.Resources.GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ExternalException ex)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ClipboardExternalException, ex.Message), Properties.Resources.GenericErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// Cut is a copy followed by a delete without confirmation. Nothing is deleted when the
        /// copy fails.
        /// </summary>
        private void ClipboardCut()
        {
            if (ClipboardCopy())
            {
                DeleteNode(false);
            }
        }

        /// <summary>
        /// Copy is allowed on the data page whenever the selected node's Tag is a SousGroupe. Any
        /// other kind of Tag makes the as-cast yield null and disables the command.
        /// </summary>
        private bool CanCopySubGroup()
        {
            if (treeView.SelectedNode != null && IsDataPage)
            {
                SOLROBEX.Database.SousGroupe toCopy = (treeView.SelectedNode.Tag as SOLROBEX.Database.SousGroupe);

                if (toCopy == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
            
        }

        /// <summary>
        /// Decides whether the clipboard holds a sub-group that the selected group can take. The
        /// data must be present in clipBoardFormat, be non-empty and deserialise to a SousGroupe,
        /// and the current group must accept its Code through CanAddSousGroupe. Every failure,
        /// including clipboard and XML exceptions, returns false instead of throwing, so callers
        /// always get a plain yes or no.
        /// </summary>
        private bool CanPasteSubGroup()
        {
            if ( treeView.SelectedNode == null || !IsDataPage)
            {
                return false;
            }
            
            string content;
            
            try
            {
                if (!Clipboard.ContainsData(clipBoardFormat))
                {
                    return false;
                }
            
                content = Clipboard.GetData(clipBoardFormat).ToString();
                if (string.IsNullOrEmpty(content))
                {
                    return false;
                }
            }
            catch(ExternalException)
            {
                return false; // Clipboard error
            }

            XmlSerializer serializer;
            SOLROBEX.Database.SousGroupe pasted;
            SOLROBEX.Database.SousGroupe current;
            try
            {
                serializer = new XmlSerializer(typeof(SOLROBEX.Database.SousGroupe));
                // CanDeserialize reads forward to the root element of its reader, so a new reader
                // over the same string is created for the real Deserialize call.
                if (serializer.CanDeserialize(XmlReader.Create(new StringReader(content))))
                {
                    pasted = (serializer.Deserialize(XmlReader.Create(new StringReader(content))) as SOLROBEX.Database.SousGroupe);
                    if (pasted == null)
                    {
                        return false;
                    }

                    // Only the pasted sub-group's Code is checked against the target. A null
                    // SelectedGroupe means there is no target, and the paste is refused.
                    current = SelectedGroupe;

                    if (current != null)
                    {
                        return current.CanAddSousGroupe(pasted.Code);
                    }
                }

                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Delete, like the two move checks below, needs the tree to have focus and a non-virtual
        /// node selected on the data page. The final answer comes from the sub-group's own
        /// CanDelete.
        /// </summary>
        private bool CanDeleteSubGroup()
        {
            if (treeView.SelectedNode == null || !treeView.Focused || IsOnVirtualNode || !IsDataPage)
            {
                return false;
            }

            SOLROBEX.Database.SousGroupe toDelete = SelectedGroupe;

            return (toDelete != null && toDelete.CanDelete);
        }

        /// <summary>
        /// Same guard as CanDeleteSubGroup; the answer comes from CanMoveUp on the selected group.
        /// </summary>
        private bool CanMoveUpSubGroup()
        {
            if (treeView.SelectedNode == null || !treeView.Focused || IsOnVirtualNode || !IsDataPage)
            {
                return false;
            }

            SOLROBEX.Database.SousGroupe toMove = SelectedGroupe;

            return (toMove != null && toMove.CanMoveUp);
        }

        /// <summary>
        /// Same guard again; the answer comes from CanMoveDown.
        /// </summary>
        private bool CanMoveDownSubGroup()
        {
            if (treeView.SelectedNode == null || !treeView.Focused || IsOnVirtualNode || !IsDataPage)
            {
                return false;
            }

            SOLROBEX.Database.SousGroupe toMove = SelectedGroupe;

            return (toMove != null && toMove.CanMoveDown);
        }

        /// <summary>
        /// Runs the CanPasteSubGroup checks, then reads and deserialises the clipboard again. It
        /// clones the pasted sub-group into the selected group with AddCloneTo, selects the new
        /// copy, marks the document unsaved and refreshes. A clipboard error on this second read
        /// silently abandons the paste.
        /// </summary>
        private void ClipboardPaste()
        {
            if (CanPasteSubGroup())
            {
                string content;
            
                try
                {
                    content = Clipboard.GetData(clipBoardFormat).ToString();
                    if (string.IsNullOrEmpty(content))
                    {
                        return;
                    }
                }
                catch(ExternalException)
                {
                    return;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(SOLROBEX.Database.SousGroupe));
                if (serializer.CanDeserialize(XmlReader.Create(new StringReader(content))))
                {
                    SOLROBEX.Database.SousGroupe pasted = (serializer.Deserialize(XmlReader.Create(new StringReader(content))) as SOLROBEX.Database.SousGroupe);

                    SOLROBEX.Database.SousGroupe current = SelectedGroupe;
                    if (current.CanAddSousGroupe(pasted.Code))
                    {
                        // AddCloneTo gets a new ErrorCollection, and this method does not keep the
                        // errors it collects.
                        SOLROBEX.Database.SousGroupe toAdd = pasted.AddCloneTo(current, new ErrorCollection());
                        SelectGroupe(toAdd);
                        IsSaved = false;
                        RefreshForm();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected sub-group when it allows deletion. It asks for a Yes/No
        /// confirmation first only when confirm is true; ClipboardCut passes false because the user
        /// has already chosen Cut. It does nothing unless the tree has focus and a non-virtual node
        /// is selected.
        /// </summary>
        private void DeleteNode(bool confirm)
        {
            if (!treeView.Focused || treeView.SelectedNode == null || IsOnVirtualNode)
            {
                return;
            }

            SOLROBEX.Database.SousGroupe toDelete = SelectedGroupe;

            if (toDelete.CanDelete)
            {
                // When confirm is false, the short-circuit skips the message box entirely.
                if (!confirm || MessageBox.Show(string.Format(Properties.Resources.DeleteSubGroupConfirm, toDelete.DisplayString), Properties.Resources.ConfirmDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    toDelete.Delete();
                    IsSaved = false;
                    RefreshForm();
                }
            }
        }

        /// <summary>
        /// Generates the declaration file at output from CurrentDB with the norm's first generator,
        /// showing a progress window meanwhile. The database is then saved, now holding a new
        /// random reference and LastDeclarePath, and the grid and form are refreshed. The log path
        /// passed to Export is currentFilePath with its extension changed, so bilan.xml gives
        /// bilan.declLog.
        /// </summary>
        private void DeclareTo(string output)
        {
            if (CurrentDB == null)
            {
                return;
            }

            // Affiche le formulaire d'avancement
            Point location = Location;
            FormProgress formProgress = new FormProgress();
            formProgress.Owner = this;
            formProgress.StartPosition = FormStartPosition.Manual;
            formProgress.Location = new Point(location.X + (formProgress.Owner.Width - formProgress.Width) / 2, location.Y + (formProgress.Owner.Height - formProgress.Height) / 2);
            formProgress.Reset();
            // Show is modeless, so the export below runs on this thread. Update paints the window
            // before that blocking work starts.
            formProgress.Show(this);
            formProgress.Update();

            // Crée un nouveau fichier
            SOLROBEX.File.FileFormatBase fichierGenere = FileFormatBase.Alloc(NormeFile.Norme.Generators[0]);

            // Déclare le fichier EDI
            CurrentDB.GenerateRandomReference();
            // The reference and the declare path are set on the database before export, so the
            // save that follows stores them.
            CurrentDB.LastDeclarePath = output;
            fichierGenere.Database = CurrentDB;
            fichierGenere.Norme = NormeFile;
            fichierGenere.Progress = formProgress;
            fichierGenere.Export(output, Path.ChangeExtension(currentFilePath, "declLog"), false);

            formProgress.Close();
            formProgress.Dispose();

            // The declaration has changed the database, so it is flagged as unsaved and saved
            // straight away.
            IsSaved = false;
            // Enregistre le fichier de bilan à histoire
            Enregistrer();

            // The grid is rebuilt only for a non-virtual node, whose Tag is cast directly to
            // SousGroupe.
            if (treeView.SelectedNode != null && !IsOnVirtualNode)
            {
                HelperGridView.RefreshGridView(gridControl, gridView,
                                  (SOLROBEX.Database.SousGroupe) treeView.SelectedNode.Tag);
            }

            RefreshForm();
        }

        /// <summary>
        /// Runs the declaration wizard on CurrentDB. If the database still has errors, the user
        /// must first confirm. Outside DeclareInteractif start mode, a prior save is required, and
        /// refusing it aborts. After an OK wizard that set LaunchSite, the declaration site's URL
        /// is opened through the shell. When the wizard reports DBModified, the database is saved
        /// and the view refreshed.
        /// </summary>
        private void Declaration()
        {
            if (CurrentDB == null)
            {
                return;
            }

            if (CurrentDB.Errors.HasError)
            {
                if (MessageBox.Show(Properties.Resources.ConfirmErrorDeclaration, Properties.Resources.ConfirmErrorDeclarationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // Déclaration interactif crée sa propre sauvegarde, sinon en mode dégradé on sauvegarde à notre guise
            if (Arguments.StartAction != ProgramArguments.TypeStartAction.DeclareInteractif)
            {
                DialogResult save = SaveIfNeeded(System.Windows.Forms.MessageBoxButtons.YesNo);
                // Only OK or Yes lets the declaration go on; No or any other result returns.
                if (!(save == DialogResult.OK || save == DialogResult.Yes))
                {
                    // L'utilisateur a refusé la sauvegarde préalable du fichier...
                    return;
                }
            }


            FormWizardDeclare form = new FormWizardDeclare(CurrentDB, NormeFile, Arguments, currentFilePath);
            if (Arguments.StartAction == ProgramArguments.TypeStartAction.DeclareInteractif)
            {
                // In interactive mode no save was made above, so the wizard is told whether
                // unsaved changes exist.
                form.DBModified = IsSaved == false;
            }

            DialogResult result = form.ShowDialog(this);

            if (result == DialogResult.OK && form.LaunchSite && CurrentDB.DeclarationSite != null)
            {
                // Building a Uri checks the stored URL, which throws UriFormatException if it is
                // malformed; AbsoluteUri is the form handed to the shell.
                System.Uri siteUri = new System.Uri(CurrentDB.DeclarationSite.URL);

                // Désactive le main form
                bool oldEnabled = this.Enabled;
                // The form is disabled only around the Process.Start call and then restored to its
                // previous state; it stays usable while the browser is open.
                this.Enabled = false;

                Process.Start(Tools.ShellOpen.Prepare(new ProcessStartInfo(siteUri.AbsoluteUri)));

                // réactiver la form
                this.Enabled = oldEnabled;
            }

            if (form.DBModified)
            {
                IsSaved = false;
                // Enregistre le fichier de bilan à histoire
                Enregistrer();

                if (treeView.SelectedNode != null && !IsOnVirtualNode)
                {
                    HelperGridView.RefreshGridView(gridControl, gridView, (SOLROBEX.Database.SousGroupe)treeView.SelectedNode.Tag);
                }

                RefreshForm();
            }
        }

        /// <summary>
        /// Starts a search for the combo's text and moves that text to the top of the combo's
        /// history. The search begins at the focused grid row's rubrique, or at the selected
        /// sub-group when no row supplies one. The search controls stay disabled until OnFindEnd
        /// enables them again.
        /// </summary>
        private void ContinueFind()
        {
            if (CurrentDB == null)
            {
                return;
            }

            string recherche = toolStripComboBoxFind.Text;
            if (string.IsNullOrEmpty(recherche))
            {
                MessageBox.Show(this,Properties.Resources.NeedFindText, Properties.Resources.FindTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Met déjà l'entrée dans la liste des recherches
            if(toolStripComboBoxFind.Items.Contains(recherche))
            {
                toolStripComboBoxFind.Items.Remove(recherche);
            }

            // Removing and then inserting at index 0 keeps each text once, most recent first. For
            // example, history [b, a] with a search for a becomes [a, b].
            toolStripComboBoxFind.Items.Insert(0, recherche);

            FormProgress progress = new FormProgress();
            progress.Owner = this;
            progress.Reset();

            SOLROBEX.Database.Find.Position startPos = new SOLROBEX.Database.Find.Position();
            if (gridView.IsVisible && gridView.FocusedRowHandle != -1)
            {
                BindableRubrique line = gridView.GetRow(gridView.FocusedRowHandle) as BindableRubrique;
                if (line != null)
                {
                    startPos.Rubrique = line.Rubrique;
                    startPos.SousGroupe = line.Rubrique.Parent;
                }
            }
            // When no grid row gave a rubrique, the start is the selected group with Rubrique left
            // null.
            if (startPos.Rubrique == null)
            {
                startPos.SousGroupe = SelectedGroupe;
                startPos.Rubrique = null;
            }

            // OnFindEnd is set in the initializer before StartNext, so the handler exists before
            // the engine can report.
            FindEngine find = new FindEngine(CurrentDB, startPos, recherche)
            {
                OnFindEnd = OnFindEnd
            };
            find.StartNext(progress);

            // Désactive la recherche
            toolStripComboBoxFind.Enabled = false;
            menuItemFind.Enabled = toolStripComboBoxFind.Enabled;
            toolStripLabelFindTitle.Enabled = toolStripComboBoxFind.Enabled;
        }

        /// <summary>
        /// Receives the search result. When called off the UI thread, it posts itself again with
        /// BeginInvoke and returns, so the rest runs on the form's thread. A result for a database
        /// other than the current one is ignored. A position with a rubrique selects that rubrique,
        /// one with only a sub-group selects the group, and a null result shows the not-found
        /// message; a position with neither throws.
        /// </summary>
        private void OnFindEnd(FindEngine engine, SOLROBEX.Database.Find.Position findResult, IProgression progress)
        {
            if (this.InvokeRequired)
            {
                FindEngine.FindEndAction f = OnFindEnd;
                this.BeginInvoke(f, new object[] { engine, findResult, progress });
                return;
            }

            if (engine.Fichier != CurrentDB)
            {
                return;
            }

            // Active la recherche
            toolStripComboBoxFind.Enabled = IsDataPage;
            menuItemFind.Enabled = toolStripComboBoxFind.Enabled;
            toolStripLabelFindTitle.Enabled = toolStripComboBoxFind.Enabled;


            if (findResult != null)
            {
                if (findResult.Rubrique != null)
                {
                    SelectRubrique(findResult.Rubrique);
                }
                else if (findResult.SousGroupe != null)
                {
                    SelectGroupe(findResult.SousGroupe);
                }
                else
                {
                    throw new InvalidOperationException();
                }
            }
            else
            {
                MessageBox.Show(this,string.Format(Properties.Resources.CantFind, engine.Text), Properties.Resources.FindTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void VerifierImprimerPossible()
        {
            // Print is offered only with a database open on the data page; the toolbar button
            // follows the menu item.
            menuFichierPrint.Enabled = CurrentDB != null && IsDataPage;
            printToolStripButton.Enabled = this.menuFichierPrint.Enabled;
        }

        private void VerifierMenuRapportErreursActif()
        {
            // All six error-report commands share one condition: the error grid is bound, a
            // database with an error list exists, its FilterCount is above zero and the data page
            // is shown.
            menuPrintErrors.Enabled = gridControlErrors.DataSource != null && CurrentDB != null && CurrentDB.Errors != null && CurrentDB.Errors.FilterCount > 0 && IsDataPage;
            menuPreviewErrors.Enabled = menuPrintErrors.Enabled;
            menuExportErrors.Enabled = menuPrintErrors.Enabled;
            menuReportPrint.Enabled = menuPrintErrors.Enabled;
            menuReportPreview.Enabled = menuPrintErrors.Enabled;
            menuReportExport.Enabled = menuPrintErrors.Enabled;
        }

        /// <summary>
        /// Prints or previews the error grid on A4 through a link on devExpressPrintSystem. It
        /// starts from the Landscape setting and writes back whatever orientation the user left in
        /// the dialog.
        /// </summary>
        private void PrintReport(bool onlyPreview)
        {
            PrintableComponentLink link = new PrintableComponentLink(this.devExpressPrintSystem);
            link.Component = this.gridControlErrors;
            link.Landscape = Properties.Settings.Default.Landscape;
            link.PaperKind = PaperKind.A4;
            // Removing the handler before adding it keeps exactly one StartPrint subscription on
            // the shared printing system, even after several calls.
            link.PrintingSystem.StartPrint -= PrintingSystem_StartPrint;
            link.PrintingSystem.StartPrint += PrintingSystem_StartPrint;

            if (onlyPreview)
            {
                // Préview
                link.ShowPreviewDialog();
            }
            else
            {
                link.PrintDlg();
            }

            Properties.Settings.Default.Landscape = link.Landscape;
        }

        /// <summary>
        /// When a native printer handle was obtained at load, this enables it again with the
        /// licence values from Declarations and sets its file name options to 0 before printing
        /// starts. A missing native library is ignored, so printing goes on.
        /// </summary>
        private void PrintingSystem_StartPrint(object sender, PrintDocumentEventArgs e)
        {
            if (_pdfdll != IntPtr.Zero)
            {
                try
                {
                    CDIntfDll.EnablePrinter(_pdfdll, Declarations.LicensedTo,
                                            Declarations.ActivationCode);
                    CDIntfDll.SetFileNameOptions(_pdfdll, 0);
                }
                catch (DllNotFoundException)
                {
                }
            }
        }

        /// <summary>
        /// Asks for a target file, starting in the user's documents folder, exports the error grid
        /// to Excel, then opens the result with its associated application through the shell.
        /// Cancelling the dialog exports nothing. The PDF, RTF and HTML exports below repeat these
        /// steps with their own filter and export call.
        /// </summary>
        private void ExportReportAsXls()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = string.Empty;
            saveFileDialog.Filter = Properties.Resources.ExcelFilter;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.gridControlErrors.ExportToXls(saveFileDialog.FileName);
                Process process = new Process();
                process.StartInfo.FileName = saveFileDialog.FileName;
                Tools.ShellOpen.Prepare(process.StartInfo);
                // UseShellExecute is set after ShellOpen.Prepare, so it is true whatever Prepare
                // did; error dialogs are parented to this window.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.ErrorDialogParentHandle = this.Handle;
                process.Start();
            }
        }

        /// <summary>
        /// Same steps as ExportReportAsXls, exporting the grid as PDF.
        /// </summary>
        private void ExportReportAsPDF()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = string.Empty;
            saveFileDialog.Filter = Properties.Resources.PDFFilter;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.gridControlErrors.ExportToPdf(saveFileDialog.FileName);
                Process process = new Process();
                process.StartInfo.FileName = saveFileDialog.FileName;
                Tools.ShellOpen.Prepare(process.StartInfo);
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.ErrorDialogParentHandle = this.Handle;
                process.Start();
            }
        }

        /// <summary>
        /// Same steps as ExportReportAsXls, exporting the grid as RTF.
        /// </summary>
        private void ExportReportAsRTF()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = string.Empty;
            saveFileDialog.Filter = Properties.Resources.RTFFilter;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.gridControlErrors.ExportToRtf(saveFileDialog.FileName);
                Process process = new Process();
                process.StartInfo.FileName = saveFileDialog.FileName;
                Tools.ShellOpen.Prepare(process.StartInfo);
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.ErrorDialogParentHandle = this.Handle;
                process.Start();
            }
        }

        /// <summary>
        /// Same steps as ExportReportAsXls, exporting the grid as HTML.
        /// </summary>
        private void ExportReportAsHTML()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = string.Empty;
            saveFileDialog.Filter = Properties.Resources.HTMLFilter;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.gridControlErrors.ExportToHtml(saveFileDialog.FileName);
                Process process = new Process();
                process.StartInfo.FileName = saveFileDialog.FileName;
                Tools.ShellOpen.Prepare(process.StartInfo);
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.ErrorDialogParentHandle = this.Handle;
                process.Start();
            }
        }

       #region Routines de fenêtres

        /// <summary>
        /// Initialises the form and hides the commands the edition does not allow. It then performs
        /// the start action from Arguments: import, open, declare, merge, batch-declare or create a
        /// new file. Several modes hide the window and close it when their first step is cancelled.
        /// Finally, only in a 32-bit process on an NT platform, it tries to get a handle from the
        /// native printer library for later printing.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            InitFormValues();

            // In the embedded version, the commands that open, create, save-as and close files are
            // hidden.
            if (Arguments.Version == ProgramArguments.TypeVersion.Embedded)
            {
                // Pas de ligne de commande autorisée
                newToolStripButton.Visible = false;
                openToolStripButton.Visible = false;
                menuFichierOuvrir.Visible = false;
                menuFichierNouveau.Visible = false;
                menufichierSaveAs.Visible = false;
                menuFichierFermer.Visible = false;
            }
            
            // Without Full protection, the declaration button and the export menu are hidden along
            // with their separators.
            if (Arguments.Protection != ProgramArguments.TypeProtection.Full)
            {
                // Vers Edit => Pas d'interaction SIS
                DeclaretoolStripButton.Visible = false;
                menuFichierExport.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripSeparator8.Visible = false;
            }

            switch (Arguments.StartAction)
            {
                case ProgramArguments.TypeStartAction.None:
                    // Charge le fichier selon extension virtuelle
                    if (!string.IsNullOrEmpty(Arguments.Path))
                    {
                        // With no start action, a given path is imported onto itself, with no
                        // extra parameter and no replace rule.
                        ImportFileFromPath(Arguments.Path, Arguments.Path, null, false, SOLROBEX.Database.ReplaceRuleToApply.None);
                    }
                    break;

                case ProgramArguments.TypeStartAction.Open:
                    // Cancelling the open step closes the window.
                    if (OuvrirFichier() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        this.Close();
                          
                    }
                    break;

                case ProgramArguments.TypeStartAction.DeclareInteractif:
                case ProgramArguments.TypeStartAction.DeclareTo:
                    // Both declare modes run hidden. The output path travels as paramPath to
                    // OnImportEnd.
                    this.Visible = false;
                    if (!string.IsNullOrEmpty(Arguments.Path))
                    {
                        // Un fichier non reconnu ou absent ferme aussi la fenêtre cachée.
                        if (ImportFileFromPath(Arguments.Path, Arguments.Path, Arguments.Output, false, SOLROBEX.Database.ReplaceRuleToApply.None) == System.Windows.Forms.DialogResult.Cancel)
                            this.Close();

                    }
                    else
                    {
                        if (OuvrirFichier() == System.Windows.Forms.DialogResult.Cancel)
                        {
                            this.Close();
                                  
                        }

                    }
                    break;

                case ProgramArguments.TypeStartAction.MergeDelayed:
                    this.Visible = false;
                    if (!string.IsNullOrEmpty(Arguments.Path))
                    {
                        // Un fichier non reconnu ou absent ferme aussi la fenêtre cachée.
                        if (ImportFileFromPath(Arguments.Path, Arguments.Path, Arguments.DelayedSource, false, SOLROBEX.Database.ReplaceRuleToApply.None) == System.Windows.Forms.DialogResult.Cancel)
                            this.Close();
                    }
                    else
                    {
                        if (OuvrirFichier() == System.Windows.Forms.DialogResult.Cancel)
                        {
                            this.Close();

                        }

                    }
                    break;

                case ProgramArguments.TypeStartAction.DeclareBatch:
                    this.Visible = false;

                    // The batch file is read as Windows-1252. Each usable line holds an input path
                    // and an output path separated by quote, semicolon, quote. For example,
                    // "a.xml";"b.edi" splits into "a.xml and b.edi", and the leftover quotes and
                    // whitespace are trimmed; any further fields are ignored.
                    string[] lignes = File.ReadAllLines(Arguments.Path, Encoding.GetEncoding("Windows-1252"));
                    foreach(string l in lignes)
                    {
                        if(string.IsNullOrEmpty(l) || !l.Contains("\";\""))
                        {
                            continue;
                        }

                        string fileToDeclare = l.Split(new string[]{"\";\""}, StringSplitOptions.None)[0];
                        string output = l.Split(new string[]{"\";\""}, StringSplitOptions.None)[1];

                        // A line with an empty input or output part is skipped.
                        if(string.IsNullOrEmpty(fileToDeclare) || string.IsNullOrEmpty(output))
                        {
                            continue;
                        }

                        // The result is ignored, so a missing or unrecognised file only shows its
                        // message and the batch continues. Each call returns only after its
                        // progress dialog closes, so the imports run one after another.
                        ImportFileFromPath(fileToDeclare.Trim(new char[] { '"', ' ', '\t', '\r', '\n' }), fileToDeclare.Trim(new char[]{'"', ' ', '\t', '\r', '\n'}), output.Trim(new char[] { '"', ' ', '\t', '\r', '\n' }), false, SOLROBEX.Database.ReplaceRuleToApply.None);

                    }

                    // The window closes once every line has been processed.
                    this.Close();
                    break;

                case ProgramArguments.TypeStartAction.NewMultiFile:
                    // If NouveauFichier returns false, the window closes. The three New modes
                    // differ only in the wizard action and the template passed.
                    if (!NouveauFichier(FormWizardNewFile.Action.Merge, null))
                    {
                        Close();
                    }
                    break;

                case ProgramArguments.TypeStartAction.NewEmpty:
                    if (!NouveauFichier(FormWizardNewFile.Action.NewFile, null))
                    {
                        Close();
                    }
                    break;

                case ProgramArguments.TypeStartAction.NewImport:
                    if (!NouveauFichier(FormWizardNewFile.Action.Import, Arguments.Template))
                    {
                        Close();
                    }
                    break;

                case ProgramArguments.TypeStartAction.NewReplace:
                case ProgramArguments.TypeStartAction.NewCancel:
                    SOLROBEX.Database.ReplaceRuleToApply rule;
                    // NewReplace applies ReplaceCancel and NewCancel applies Cancel.
                    if (Arguments.StartAction == ProgramArguments.TypeStartAction.NewReplace)
                    {
                        rule = SOLROBEX.Database.ReplaceRuleToApply.ReplaceCancel;
                    }
                    else
                    {
                        rule = SOLROBEX.Database.ReplaceRuleToApply.Cancel;
                    }

                    // With a template, the template is imported and its result goes to
                    // Arguments.Path or, when that is empty, to the path ReplacePath derives from
                    // the template. Without a template, the user picks the file, and
                    // currentFilePath is redirected the same way after opening.
                    if (!string.IsNullOrEmpty(Arguments.Template))
                    {
                        string path;
                        if (!string.IsNullOrEmpty(Arguments.Path))
                        {
                            path = Arguments.Path;
                        } 
                        else
                        {
                            path = ReplacePath(Arguments.Template);
                        }
                        ImportFileFromPath(Arguments.Template, path, null, false, rule);
                    }
                    else
                    {
                        if (OuvrirFichier(false, rule) == DialogResult.Cancel)
                        {
                            Close();
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(Arguments.Path))
                            {
                                currentFilePath = Arguments.Path;
                            } 
                            else
                            {
                                currentFilePath = ReplacePath(currentFilePath);
                            }
                            RefreshForm();
                        }
                    }
                    break;

                default:
                    // Any start action not handled above throws.
                    throw new NotImplementedException();
            }

            // initialise la dll des erreurs (si elle existe)
            try
            {
                // A first printer name is tried; if no handle comes back, Declarations.PrinterName
                // is tried. A handle obtained here is enabled with the licence values at once. A
                // missing library is ignored.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.Is64BitProcess == false)
                {
                    _pdfdll = CDIntfDll.DriverInit("PDF pour Paye");
                        // compatibilité 32 bits <= 2013 : il existe une imprimante hors ligne "PDF pour Paye" installée sur le PC suite à la sotie de 2013
                    if (_pdfdll == IntPtr.Zero)
                    {
                        _pdfdll = CDIntfDll.DriverInit(Declarations.PrinterName);
                    }

                    if (_pdfdll != IntPtr.Zero)
                    {
                        CDIntfDll.EnablePrinter(_pdfdll, Declarations.LicensedTo, Declarations.ActivationCode);
                    }
                }
                else
                {
                    _pdfdll = IntPtr.Zero;
                }
            }
            catch(DllNotFoundException)
            {
            }
        }

        /// <summary>
        /// Maps the custom types User1, User2 and User3 to the error, information and warning
        /// icons; any other type keeps whatever icon the event already holds.
        /// </summary>
        private void DXErrorProvider_GetErrorIcon(DevExpress.XtraEditors.DXErrorProvider.GetErrorIconEventArgs e)
        {
            switch (e.ErrorType)
            {

                case ErrorType.User1:
                    e.ErrorIcon = EditeurSOLROBEX.Properties.Resources.FPOCError;
                    break;

                case ErrorType.User2:
                    e.ErrorIcon = EditeurSOLROBEX.Properties.Resources.FPOCInformation;
                    break;

                case ErrorType.User3:
                    e.ErrorIcon = EditeurSOLROBEX.Properties.Resources.FPOCWarning;
                    break;
            }

        }

       #endregion

       #region Routines d'événement de menus

        private void newToolStripButton_Click(object sender, System.EventArgs e)
        {
            NouveauFichier();
        }

        /// <summary>
        /// On a right-click, the node is selected first, so the menu and the edit actions apply to
        /// it. The context menu comes from HelperTreeView: a group menu for virtual nodes and a
        /// sub-group menu otherwise. Cut, Copy and Paste are then put on top when their actions are
        /// enabled.
        /// </summary>
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                treeView.SelectedNode = e.Node;

                ContextMenuStrip contextMenu = null;
                if (TreeNodesSorter.IsVirtualNode((TreeNodeBase)e.Node))
                {
                    contextMenu = HelperTreeView.CreateMenuGroup(CurrentDB, e.Node, Documentation,
                                                                 Arguments, toolStripMenuItemCodes.Checked);
                }
                else
                {
                    contextMenu = HelperTreeView.CreateMenu((SOLROBEX.Database.SousGroupe) e.Node.Tag, e.Node,
                                                            Documentation, Arguments, toolStripMenuItemCodes.Checked);
                }

                // Each enabled action is inserted at index 0, so handling Paste, then Copy, then
                // Cut leaves them in the order Cut, Copy, Paste. A single separator goes below
                // them, and only when the built menu already had items. For example, a 3-item menu
                // with all three enabled becomes Cut, Copy, Paste, separator, then the 3 items.
                bool needSeparator = (contextMenu.Items.Count != 0);

                if (PasteAction.Enabled)
                {
                    if (needSeparator)
                    {
                        contextMenu.Items.Insert(0, new ToolStripSeparator());
                    }

                    needSeparator = false;

                    contextMenu.Items.Insert(0, new ToolStripMenuItem(menuEditPaste.Text, menuEditPaste.Image, menuEditPaste_Click));
                }
                if (CopyAction.Enabled)
                {
                    if (needSeparator)
                    {
                        contextMenu.Items.Insert(0, new ToolStripSeparator());
                    }

                    needSeparator = false;

                    contextMenu.Items.Insert(0, new ToolStripMenuItem(menuEditCopy.Text, menuEditCopy.Image, menuEditCopy_Click));
                }
                if (CutAction.Enabled)
                {
                    if (needSeparator)
                    {
                        contextMenu.Items.Insert(0, new ToolStripSeparator());
                    }

                    needSeparator = false;

                    contextMenu.Items.Insert(0, new ToolStripMenuItem(menuEditCut.Text, menuEditCut.Image, menuEditCut_Click));
                }


                // A menu with no items is not shown.
                if (contextMenu.Items.Count > 0)
                {
                    contextMenu.Show(Control.MousePosition);
                }
            }
        }

        private void menuFichierQuitter_Click(object sender, System.EventArgs e)
        {
            Close();   
        }

        #endregion
    }
}
