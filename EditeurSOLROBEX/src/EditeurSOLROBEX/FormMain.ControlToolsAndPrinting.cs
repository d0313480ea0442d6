/*
 * Runs the external control tools on the open file and collects their errors, runs the background
 * cleanup of a modified file, and handles search keys, the error filter and print previews.
 * Control_Click exports the database to a temporary text file and starts each enabled tool through
 * LaunchControlTool, which raises _ControlToolRunning under CountControlToolFinishedLock. When a
 * tool ends, OnControlToolEnd lowers the counter and merges its errors into mergeErrors; at zero
 * it calls NotifyEveryControlToolEnd, and OnEveryControlToolEnd then pushes the errors into every
 * sub-group and closes or unlocks the progress window. Cleanup is started by a timer tick and
 * finished in OnCleanupEnd, which also recomputes which buttons are enabled. The print methods
 * build DevExpress preview links over the main grid or over temporary hidden grids, and save the
 * chosen page orientation back into the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;

using SOLROBEX.Database;
using SOLROBEX.ControlTool;
using SOLROBEX.Database.Errors;
using SOLROBEX.File;
using SOLROBEX.Norme;

using EditeurSOLROBEX.Controls;

using SousGroupe = SOLROBEX.Database.SousGroupe;
using Rubrique = SOLROBEX.Database.Rubrique;
namespace EditeurSOLROBEX
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Starts one tool session in the background and counts it as running; returns false
        /// without starting anything when the tool object is missing or its description was not
        /// found. OnControlToolEnd takes the same lock, so a session that ends on another thread
        /// cannot lower the counter before this method has raised it.
        /// </summary>
        private bool LaunchControlTool(ControlToolInfoStorage toolInfo, ManagerControlToolSession managerControlToolSession, Tools.IProgression progress)
        {
            lock (CountControlToolFinishedLock)
            {
                if (toolInfo.Tool == null || toolInfo.Description.IsFound == false)
                {
                    return false;
                }
                
                // The tool's Niveau goes into the session, and OnControlToolEnd reads it back from
                // the session when merging that tool's errors.
                ControlToolSession session= ControlToolSession.Alloc(CurrentDB,NormeFile,Application.ProductVersion,
                                                Arguments.Licence,Arguments.WebKey,Arguments.SalesRange,Arguments.DBID,toolInfo.Description.Niveau);
                session.Progress = progress;
                // Every session gets its own subscription, so OnControlToolEnd runs once per
                // finished tool and can count them down.
                session.OnControlToolEnd += new ControlToolSession.ControlToolEnd(OnControlToolEnd);
                session.BackgroundRun(toolInfo);
                // The manager is handed the session only after BackgroundRun, so it only holds
                // sessions that have already started.
                managerControlToolSession.AddHandler(session);
                // One increment per started session; OnControlToolEnd lowers this value, and the
                // final step runs when it reaches zero.
                ++_ControlToolRunning;
                return true;
            }
        }


         /// <summary>
         /// Checks each tool for an update, exports the current file to a shared temp file, starts
         /// every enabled tool on it, then waits in the modal progress window and deletes the temp
         /// file afterwards.
         /// </summary>
         void Control_Click(object sender, EventArgs e)
         {
            // A new collector for each run, so errors from an earlier run are not merged into this
            // one's results.
            mergeErrors = new ControlToolsErrors();   // Nouveau fichier

            // Mise à jour de l'outil de controle
            foreach (KeyValuePair<int, ControlToolInfoStorage> pair in ControlTools)
            {
                // The loop makes one short-lived progress window per tool, kept on screen only
                // while the update state of that tool is read.
                Point ptCur = this.Location;
                FormProgress formProgress = new FormProgress();
                this.SuspendLayout();
                formProgress.SuspendLayout();
                formProgress.Owner = this;
                // Centred by hand on the owner: with the owner at (100,50) and 800x600, and the
                // progress window 400x100, the window goes to (100+200, 50+250) = (300,300).
                formProgress.StartPosition = FormStartPosition.Manual;
                // Centré sur la fenetre pricipale
                formProgress.Location = new Point(
                                                 ptCur.X + ((formProgress.Owner.Width - formProgress.Width) / 2),
                                                 ptCur.Y + ((formProgress.Owner.Height - formProgress.Height) / 2)
                                                  );
                formProgress.Show(this);
                formProgress.StatusMessage = Properties.Resources.CheckingControlToolVersion;
                formProgress.ResumeLayout(true);
                formProgress.Refresh();
                this.ResumeLayout(true);
                this.Refresh();

                // A download is only proposed for a tool that exists, cannot update itself, and
                // reports a downloadable update; the progress window is disposed before the
                // question is asked.
                bool bTryDownLoad = pair.Value.Tool != null && (false == pair.Value.Tool.CanAutoUpdate) && pair.Value.Tool.HasDownloadableUpdate;
                formProgress.Dispose();
                // Every answer returns from the method, so no tool runs in this click; a Yes also
                // starts the download before returning.
                if(bTryDownLoad)
                 switch (MessageBox.Show(this, Properties.Resources.ControlToolProposeDownload,
                                                this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                                                MessageBoxDefaultButton.Button1))
                 {
                     case DialogResult.Yes:
                         pair.Value.Tool.Download();
                         return;
                     case DialogResult.No:
                         return;
                     case DialogResult.Cancel:     // on reste la sans rien faire, preferable de le laisser et il fermera les fenetres de progression
                         return;
                         
                 }
            }

            ManagerControlToolSession managerControlToolSession = new ManagerControlToolSession();  // Sert à gérer la fin de l'outil de controle (Quand il est synchrone, sinon annulé)
            Tools.IProgression progression; // on force le type de la fenêtre sur le type demandé (par défaut c'est une progression standard)
            // The kind of progress window chosen here decides what OnEveryControlToolEnd does at
            // the end: FormProgress is disposed, while the warning window stays open with its
            // buttons enabled.
            if(Properties.Settings.Default.ControlToolWarn)
               progression = new FormWarnControlTool();
            else
                progression = new FormProgress();

            // The same object serves as progress sink for the export and the tools, and as the
            // modal window shown later.
            Form progressForm = (Form)progression;
            progressForm.Owner = this;

            // Controle Tool
            // Nom du fichier à partager
            string sguid = System.Guid.NewGuid().ToString();
            // A new GUID for the file name means each run writes its own export file in the user's
            // temp folder.
            string guidFilename = sguid + ".txt";

            string tempDirectory = System.IO.Path.GetTempPath();
            string sharedFilePath = System.IO.Path.Combine(tempDirectory,guidFilename);
            // This one dictionary is given to the exporter and then to every tool, so all of them
            // share the same map from int keys to rubriques.
            Dictionary<int, Rubrique> lineToRub = new Dictionary<int, Rubrique>();
            FileFormatSOLROBEXText format = new FileFormatSOLROBEXText(CurrentDB.Structure.GetGenerator(GeneratorFormat.SOLROBEX_Text));
            format.Database = CurrentDB;
            format.Norme = NormeFile;
            format.Progress = progression;
            format.LineToRub = lineToRub;
            format.ExportAsDemo = true;
            //Conversion avant de lancer les modules
            bool succeed = format.Export(sharedFilePath, null, false);
            if ( succeed == false)
            {
                // If the export fails, the end of all tools runs with cancel set and the method
                // returns before any tool is started.
                OnEveryControlToolEnd(progression, CurrentDB, true, null);
                // OnEveryControlToolEnd has already disposed a FormProgress, so this check lets
                // only a window that is still alive, such as the warning window, be shown for the
                // user to close.
                if (!progressForm.IsDisposed)
                    progressForm.ShowDialog(this);
                return;
            }

            // Subscribed before any tool starts: when OnEveryControlToolEnd is reached from
            // another thread, it forwards itself through this delegate, so without this
            // subscription the final step could not reach the UI thread.
            _EveryControlToolEnd += new EveryControlToolEnd(OnEveryControlToolEnd);

            //Lance la fenetre d'état des contrôles
            bool oneProcessLaunched = false;
            foreach (KeyValuePair<int, ControlToolInfoStorage> pair in ControlTools)
            {
                pair.Value.Sourcepath = sharedFilePath;
                pair.Value.LineToRub = lineToRub;

                // A disabled tool is never launched, so it leaves the counter of running tools
                // as it is.
                if (pair.Value.IsEnabled)
                {
                    // The launch call sits on the left of the OR so it runs for every enabled
                    // tool; with the operands swapped, the tools after the first success would not
                    // be started.
                    oneProcessLaunched = (LaunchControlTool(pair.Value, managerControlToolSession, progression)==true) || oneProcessLaunched;
                }
            }
            // No tool started, so no end callback will come: the subscription and the temp file
            // are removed here, and the progress window is never shown.
            if (oneProcessLaunched == false)
            {
                MessageBox.Show(this, Properties.Resources.ControlToolNotFound, this.Text,
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _EveryControlToolEnd -= new EveryControlToolEnd(OnEveryControlToolEnd);
                File.Delete(sharedFilePath);
                return;
            }
            // ShowDialog blocks while still handling messages, so end callbacks posted with
            // BeginInvoke run during the wait; the shared file is deleted only once the window is
            // closed.
            if (!progressForm.IsDisposed)
                progressForm.ShowDialog(this);
            _EveryControlToolEnd -= new EveryControlToolEnd(OnEveryControlToolEnd);
            File.Delete(sharedFilePath);
        }

        /// <summary>
        /// Called once per finished session, possibly on a worker thread; in that case it re-posts
        /// itself to the UI thread with the same four arguments and returns.
        /// </summary>
        public void OnControlToolEnd(ControlToolSession handler, Fichier db, bool cancel, ControlToolsErrors errors)
        {
            if (this.InvokeRequired)
            {
                ControlToolSession.ControlToolEnd end = this.OnControlToolEnd;
                object[] param = { handler, db, cancel, errors };
                this.BeginInvoke(end, param);
                return;
            }

            // Turns on the control-tool filter, both menu item and toolbar button, so the merged
            // errors become visible; SetFilter also saves the choice to the settings.
            if (controlToolFilterToolStripMenuItem.Checked == false)
            {
                controlToolFilterToolStripMenuItem.Checked = true;  // pour montrer les erreurs
                toolStripButtonFilterErrorControlTool.Checked = true;
                SetFilter();
            }

            lock (CountControlToolFinishedLock)
            {
                // The check keeps the counter from going below zero if more end calls arrive than
                // launches.
                if (_ControlToolRunning > 0)
                {
                    --_ControlToolRunning;
                }
                // Merge des erreurs dans une instance dediée
                mergeErrors.MergeErrors(errors,handler.Niveau);
                
                // Only the last session to finish triggers the final step, and it passes on its
                // own progress object and its own cancel flag.
                if (_ControlToolRunning == 0)
                {
                   NotifyEveryControlToolEnd(handler.Progress, db, cancel, mergeErrors);
                }
            }
        }

        /// <summary>
        /// Final step after all tools end, or directly when the export fails; the cancel flag
        /// decides whether the collected errors are kept or removed from each sub-group.
        /// </summary>
        public void OnEveryControlToolEnd(Tools.IProgression progress, Fichier db, bool cancel, ControlToolsErrors errors)
        { // Depuis OnControlEnd pour finalisation lorsqu'elles sont toutes terminées
            if (this.InvokeRequired)
            {
                // Forwards through the event field rather than a direct method reference, so
                // Control_Click must have subscribed for this hop to work.
                EveryControlToolEnd end = _EveryControlToolEnd;
                object[] param = { progress, db, cancel, errors };
                this.BeginInvoke(end, param);
                return;
            }

            //Recupération des sous groupes de la db
            foreach (SousGroupe sg in db.SousGroupes)
            {
                // Each sub-group of the file either keeps the merged tool errors or has its tool
                // errors removed; the choice is made per call, not per sub-group.
                if(cancel == false)
                    sg.KeepControlToolErrors(errors);
                else
                    sg.RemoveControlToolErrors();
            }

            // On base sur le type du progress si on y retrouve depuis OnControlToolEnd
            if (progress is Tools.SlicedProgression)
            {
                ((Tools.SlicedProgression)progress).Dispose();
                // An information box is shown only when there is no error list or it holds no
                // errors, so a clean run is confirmed to the user.
                if ((errors == null) || (!errors.HasErrors)) {
                    MessageBox.Show(this, Properties.Resources.NoControlToolError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }                
            else if (progress is FormProgress)
            {
                ((FormProgress)progress).Dispose();
                //Affichage d'une Icon de message d'erreur si pas d'erreur quand form progression       
                if ((errors == null) || (!errors.HasErrors))
                {
                    MessageBox.Show(this, Properties.Resources.NoControlToolError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // on ne ferme pas si il y avait des erreurs 
                ((FormWarnControlTool)progress).EnableButtons();
            }
        }

        /// <summary>
        /// Periodic check: starts a cleanup only when none is running and the file is not in the
        /// None dirty state, and it disables declare, export and control while the cleanup runs.
        /// </summary>
        private void timerCleanup_Tick(object sender, EventArgs e)
        {
            if (cleanupRunning == false && CurrentDB != null && CurrentDB.Dirty != Fichier.DirtyStatus.None)
            {
                // The timer is stopped while the state is changed and started again afterwards, so
                // the tick does not fire again in the middle of this block.
                timerCleanup.Stop();

                DeclaretoolStripButton.Enabled = false;
                menuFichierExport.Enabled = DeclaretoolStripButton.Enabled;

                toolStripButtonStartControl.Enabled = false;
                ToolStripMenuItemStartControl.Enabled = toolStripButtonStartControl.Enabled;

                // Set before StartCleanup, so later ticks skip until OnCleanupEnd sets it back to
                // false.
                cleanupRunning = true;
                CurrentDB.StartCleanup();

                timerCleanup.Start();
            }
        }

        /// <summary>
        /// Completion callback of the cleanup, moved to the UI thread if needed; it closes the
        /// cleanup progress window, recomputes which actions are allowed, refreshes the views, and
        /// may run the start action given on the command line.
        /// </summary>
        private void OnCleanupEnd(Fichier db)
        {
            if (this.InvokeRequired)
            {
                Fichier.CleanupEndAction end = this.OnCleanupEnd;
                object[] param = { db };
                this.BeginInvoke(end, param);
                return;
            }

            if (progressCleanup != null)
            {
                progressCleanup.Close();
                progressCleanup.Dispose();
            }

            // Verification du boutton declaration            
            DeclaretoolStripButton.Enabled = (CurrentDB != null) &&
                                             !CurrentDB.Structure.ObsoleteForNewFile &&
                                             CurrentDB.Dirty == Fichier.DirtyStatus.None &&
                                             Arguments.CanDeclare &&
                                             !(CurrentDB.HasCRM);  // On peut pas declarer si CRM
            // Control can start only when a file is open, its selected tool description was found,
            // it is not dirty, and it has no CRM.
            toolStripButtonStartControl.Enabled = (CurrentDB != null) &&
                                                   CurrentDB.ControlToolDescriptionsSelected != null &&
                                                   CurrentDB.ControlToolDescriptionsSelected.IsFound &&
                                                   CurrentDB.Dirty == Fichier.DirtyStatus.None &&
                                                   !(CurrentDB.HasCRM);

            // Menu items copy their toolbar buttons, so both always show the same enabled state.
            menuFichierExport.Enabled = DeclaretoolStripButton.Enabled;
            ToolStripMenuItemStartControl.Enabled = toolStripButtonStartControl.Enabled;
            VerifierMenuRapportErreursActif();

            gridControl.RefreshDataSource();
            // Les valeurs calculées et l'aspect des sous-groupes différés se montrent.
            RefreshForm();
            treeView.Invalidate();
            // A non-null progressCleanup marks a cleanup shown with its own progress window; only
            // then is the start action run and the form closed. The window was closed above, but
            // the field is cleared only here.
            if (progressCleanup != null)
            {
                progressCleanup = null;

                switch (Arguments.StartAction)
                {
                    case ProgramArguments.TypeStartAction.DeclareInteractif:
                        Declaration();
                        break;
                    // DeclareTo with an empty Output falls back to the interactive declaration
                    // instead of writing to a path.
                    case ProgramArguments.TypeStartAction.DeclareTo:
                        if (!String.IsNullOrEmpty(Arguments.Output))
                            DeclareTo(Arguments.Output);
                        else
                            Declaration();
                        break;
                    case ProgramArguments.TypeStartAction.MergeDelayed:
                        Enregistrer();
                        break;
                }
                // The form closes in this branch whatever the start action is, including values
                // that match none of the three cases.
                this.Close();
            }
            // Reset last, so the next timer tick may start a new cleanup.
            cleanupRunning = false;
        }

        private void toolStripMenuItemFind_Click(object sender, EventArgs e)
        {
            // Selecting the whole text first means typing replaces the previous search term.
            toolStripComboBoxFind.SelectAll();
            toolStripComboBoxFind.Focus();
        }

        private void toolStripComboBoxFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ContinueFind();
                // SuppressKeyPress keeps the Enter key from also being processed by the combo box
                // after the search has run.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void toolStripButtonFind_Click(object sender, EventArgs e)
        {
            ContinueFind();
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                // F3 repeats the search only when there is a term to search for.
                if (!String.IsNullOrEmpty(toolStripComboBoxFind.Text))
                {
                    ContinueFind();
                }
            }
        }

        private void OnImprimerSel(object sender, EventArgs e)
        {
            ImprimerSel();
        }

        private void OnImprimerSelChilds(object sender, EventArgs e)
        {
            ImprimerSelChilds();
        }

        private void OnImprimerAll(object sender, EventArgs e)
        {
            ImprimerAll();
        }

        private void OnImprimerEtatRecap(object sender, EventArgs e)
        {
            ImprimerEtatRecap();
        }

        /// <summary>
        /// When the file changes, each cached recap view saves its layout and the cache is emptied,
        /// so the views are rebuilt for the new file.
        /// </summary>
        private void OnFichierChangedEvent(object sender, EventArgs e)
        {
            foreach (EditeurSOLROBEX.GrillesRecap.GridViewRecap view in gridViewsRecap.Values)
            {
                view.SauveLayout();
            }
            gridViewsRecap.Clear();
            VerifierImprimerPossible();
        }

        /// <summary>
        /// Returns one recap view per norm sub-group, cached by its Code and created on first
        /// request; a null sub-group gives null.
        /// </summary>
        private EditeurSOLROBEX.GrillesRecap.GridViewRecap GetGridViewRecap(SOLROBEX.Norme.SousGroupe sgNorme)
        {
            if (sgNorme == null)
            {
                return null;
            }
            if (!gridViewsRecap.ContainsKey(sgNorme.Code))
            {
                gridViewsRecap[sgNorme.Code] = new EditeurSOLROBEX.GrillesRecap.GridViewRecap(CurrentDB.Structure.Nom, sgNorme);
            }
            return gridViewsRecap[sgNorme.Code];
        }

        /// <summary>
        /// Double-clicking a recap row jumps to that row's sub-group; it does nothing when the main
        /// view is not a recap view, there is no data source, or the click is not on a data row.
        /// </summary>
        private void OnGridControlDoubleClick(object sender, EventArgs e)
        {
            if (!(gridControl.MainView is EditeurSOLROBEX.GrillesRecap.GridViewRecap))
            {
                return;
            }
            EditeurSOLROBEX.GrillesRecap.DataSourceRecap data = (EditeurSOLROBEX.GrillesRecap.DataSourceRecap)gridControl.DataSource;
            if (data == null)
            {
                return;
            }
            EditeurSOLROBEX.GrillesRecap.GridViewRecap view = (EditeurSOLROBEX.GrillesRecap.GridViewRecap)gridControl.MainView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            // A negative row handle means the click was not on a data row, for example on a group
            // row, so there is no row to read.
            if (hitInfo.RowHandle < 0)
            {
                return;
            }
            // The visible row handle is turned into a data-source index, because sorting and
            // grouping change the display order.
            int index = view.GetDataSourceRowIndex(hitInfo.RowHandle);
            EditeurSOLROBEX.GrillesRecap.RowRecap rowData = data[index];
            SelectGroupe(rowData.SousGroupe);
        }

        /// <summary>
        /// Previews the grid exactly as displayed; recap views and ordinary views keep separate
        /// orientation settings, read before and written back after the preview.
        /// </summary>
        private void ImprimerSel()
        {
            if (gridControl.DataSource == null)
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NothingToPrint, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            PrintableComponentLink link = new PrintableComponentLink(devExpressPrintSystem);
            if (gridControl.MainView is EditeurSOLROBEX.GrillesRecap.GridViewRecap)
            {
                link.Landscape = Properties.Settings.Default.LandscapeRecap;
            }
            else
            {
                link.Landscape = Properties.Settings.Default.Landscape;
            }
            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            link.Component = gridControl;
            // The print system is shared by all links, so removing the handler before adding it
            // leaves exactly one subscription however many times printing runs.
            link.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrint);
            link.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
            link.ShowPreviewDialog();
            if (gridControl.MainView is EditeurSOLROBEX.GrillesRecap.GridViewRecap)
            {
                Properties.Settings.Default.LandscapeRecap = link.Landscape;
            }
            else
            {
                Properties.Settings.Default.Landscape = link.Landscape;
            }
        }

        /// <summary>
        /// Prints every rubrique under the selected tree node: a real node contributes its own
        /// sub-group, and a virtual node contributes the sub-groups of its child nodes.
        /// </summary>
        private void ImprimerSelChilds()
        {
            // Vérification qu'il y a au moins un élément à imprimer
            if (treeView.Nodes.Count == 0 || treeView.SelectedNode == null)
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NothingToPrint, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Création de la liste de données à imprimmer
            List<BindableRubrique> datalist = new List<BindableRubrique>();
            List<SousGroupe> childs = new List<SousGroupe>();  // cumul 

            if (!this.IsOnVirtualNode)
            {
                childs.Add(treeView.SelectedNode.Tag as SousGroupe);
            }
            else
            {
                // Select Childs
                foreach (TreeNodeBase child in treeView.SelectedNode.Nodes)  // = on ne prend que ceux qui sont visibles
                {
                  childs.Add(child.Tag as SousGroupe);
                }
            }

            foreach (SousGroupe child in childs)
            {
                child.AddRubriquesToListRecursive(datalist);
            }

            // A selection whose sub-groups hold no rubriques gets the same message as an empty
            // tree, and no preview opens.
            if (datalist.Count == 0)
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NothingToPrint, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ImprimerDataSourceDansGrilleVirtuelle(datalist, DupliquerColonnesDUneGridView(this.gridView));
        }

        /// <summary>
        /// Prints the rubriques of the whole tree; since collection is recursive, starting only
        /// from top-level nodes means no sub-group is added twice.
        /// </summary>
        private void ImprimerAll()
        {
            // Vérification qu'il y a au moins un élément à imprimer
            if (treeView.Nodes.Count == 0)
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NothingToPrint, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Création de la liste de données à imprimmer
            List<BindableRubrique> datalist = new List<BindableRubrique>();
            
            // On recupere au premier niveau pour éviter tout doublons
            List<SousGroupe> childs = new List<SousGroupe>();
            foreach (TreeNodeBase child in treeView.Nodes)
            {
                // The exact type test skips top-level nodes whose Tag is another type, including
                // subclasses of SousGroupe.
                if(child.Tag.GetType() == typeof(SousGroupe))
                    childs.Add(child.Tag as SousGroupe);
            }

            foreach (SousGroupe child in childs)
            {
                child.AddRubriquesToListRecursive(datalist);
            }

            if (datalist.Count == 0)
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NothingToPrint, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ImprimerDataSourceDansGrilleVirtuelle(datalist, DupliquerColonnesDUneGridView(gridView));
        }

        /// <summary>
        /// Builds a temporary hidden grid for the recap of the employee-level sub-group fed with
        /// the company sub-groups, previews it if it has rows, then removes it and rebuilds the
        /// main view.
        /// </summary>
        private void ImprimerEtatRecap()
        {
            DevExpress.XtraGrid.GridControl recapGridControl = new DevExpress.XtraGrid.GridControl();

            // Pour des bugs bizarres de DevExpress, il faut le rendre visible et le rajouter dans le controle
            recapGridControl.Visible = true;
            // Sized like the main grid so the temporary control is fully created before printing.
            recapGridControl.Size = this.gridControl.Size; //necessairement vrai pour que le controle puisse etre créé en entier (on est sur un print de page)
            this.Controls.Add(recapGridControl);
            recapGridControl.Visible = false;

            // Add GridViewReceap
            var norme = CurrentDB.Structure;
            // The recap view comes from the shared cache, so MakeCurrent moves that cached view
            // onto the temporary grid; this is why the main view is rebuilt at the end.
            EditeurSOLROBEX.GrillesRecap.GridViewRecap gridRecap = this.GetGridViewRecap(norme.GetSousGroupe(norme.References.SousGroupeSalarie));
            if (gridRecap != null)
            {
                gridRecap.MakeCurrent(recapGridControl, CurrentDB.GetSousGroupes(CurrentDB.Structure.References.SousGroupeEntreprise),cboChoixModeleGridRecap);
            }
            
            if ((gridRecap == null) || (gridRecap.Provider.DataSource == null))
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NoRecapForThisNode, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // When the recap is missing or empty there is no early return, so the temporary grid
            // is still removed and the main view is rebuilt below.
            else if (gridRecap.Provider.DataSource.Count == 0)
            {
                MessageBox.Show(EditeurSOLROBEX.Properties.Resources.NothingToPrint, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            else
            {
                PrintableComponentLink link = new PrintableComponentLink(devExpressPrintSystem);
                link.Component = recapGridControl;
                link.PaperKind = System.Drawing.Printing.PaperKind.A4;
                // Uses the same recap orientation setting as ImprimerSel, and saves it back after
                // the preview.
                link.Landscape = Properties.Settings.Default.LandscapeRecap;
                link.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                link.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                link.ShowPreviewDialog();

                Properties.Settings.Default.LandscapeRecap = link.Landscape;
            }

            // Destruction du control après utilisation
            this.Controls.Remove(recapGridControl);
            recapGridControl.Dispose();

            // et regénération du gridview apres destruction du control <=> sinon le gridview montre la grille de la dernière impression
            this.treeView_AfterSelect(treeView, new System.Windows.Forms.TreeViewEventArgs(treeView.SelectedNode));
        }

        /// <summary>
        /// Prints a data source through a temporary grid made of the copied columns plus
        /// Localisation and Sous-groupe columns, grouped by those two; it does nothing if either
        /// argument is null.
        /// </summary>
        private void ImprimerDataSourceDansGrilleVirtuelle(Object datasrc, DevExpress.XtraGrid.Columns.GridColumn[] columns)
        {
            if ((datasrc==null) || (columns==null))
                return;

            //Ajout d'une colonne Localisation
            DevExpress.XtraGrid.Columns.GridColumn colonne = new DevExpress.XtraGrid.Columns.GridColumn();
            colonne.Caption = "Localisation";
            colonne.FieldName = "Location";
            // In a DevExpress group format, {1} is the group value's display text, so group rows
            // show only the location.
            colonne.GroupFormat.FormatString = "{1}";
            colonne.Name = "columnLocation";
            colonne.OptionsColumn.AllowEdit = false;
            colonne.OptionsColumn.ReadOnly = true;
            colonne.OptionsFilter.AllowAutoFilter = false;
            colonne.OptionsFilter.AllowFilter = false;
            colonne.Width = 175;

            //Ajout d'une colonne Parent
            DevExpress.XtraGrid.Columns.GridColumn colonneParent = new DevExpress.XtraGrid.Columns.GridColumn();
            colonneParent.Caption = "Sous-groupe";
            colonneParent.FieldName = "Parent";
            colonneParent.GroupFormat.FormatString = "{1}";
            colonneParent.Name = "columnParent";
            colonneParent.OptionsColumn.AllowEdit = false;
            colonneParent.OptionsColumn.ReadOnly = true;
            colonneParent.OptionsFilter.AllowAutoFilter = false;
            colonneParent.OptionsFilter.AllowFilter = false;
            colonneParent.Width = 175;

            //Ajout d'une vue
            DevExpress.XtraGrid.Views.Grid.GridView view = new DevExpress.XtraGrid.Views.Grid.GridView();
            
            // On recupere a un niveau une List Des Columns
            view.Columns.AddRange(columns);  //On recupère la liste des colonnes
            view.Columns.Add(colonne);
            view.Columns.Add(colonneParent);
            view.OptionsBehavior.AutoExpandAllGroups = true; //Toutes les nodes sont développées à l'écran
            view.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            view.GroupFormat = "[#image]{1} {2}";
            view.OptionsPrint.PrintDetails = true;  //Affichage de toutes les lignes
            view.OptionsCustomization.AllowRowSizing = true;  // Permète de réduire la taille des lignes
            view.OptionsView.RowAutoHeight = true;  // Choix de la taille auto
            // With two sort entries and a GroupCount of 2, the first two sorted columns become
            // group levels: rows are grouped by Location, then by Parent inside each location.
            view.GroupCount = 2;  // Permet de ne pas avoir que des filtres sur nos grids virtuelles
            view.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                       new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colonne,DevExpress.Data.ColumnSortOrder.Ascending),
                       new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colonneParent,DevExpress.Data.ColumnSortOrder.Ascending)});  // On fait que des tris sut groupe/colonne (pas de tri dans les grids virtuelles)

            // Creation de la grille virtuelle
            DevExpress.XtraGrid.GridControl virtualGridControl = new DevExpress.XtraGrid.GridControl();           
            virtualGridControl.DataSource = null;  //On fait en sorte de remove l'ancien etat de découpage fichier <=> n4dsexportfilebase bidouillé
            virtualGridControl.ViewCollection.Add(view);
            virtualGridControl.MainView = view;
            virtualGridControl.Visible = true;
            // The grid is added to the form and visible while it gets its view and data, then
            // hidden; it is removed and disposed once the modal preview closes.
            this.Controls.Add(virtualGridControl);
            view.GridControl = virtualGridControl;
            virtualGridControl.DataSource = datasrc;
            virtualGridControl.Visible = false;

            
            //Affichage en Aperçu
            PrintableComponentLink link = new PrintableComponentLink(devExpressPrintSystem);
            link.Component = virtualGridControl;
            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            link.Landscape = Properties.Settings.Default.Landscape;
            link.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrint);
            link.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
            link.ShowPreviewDialog();
            // Written back after the preview so the user's orientation choice is used next time.
            Properties.Settings.Default.Landscape = link.Landscape;

            // Destruction de la grille virtuelle
            this.Controls.Remove(virtualGridControl);
            virtualGridControl.Dispose();
        }

        /// <summary>
        /// Makes new column objects with the source columns' name, field, editor, caption, size,
        /// visibility, grouping and options, so the print view never uses the live columns of the
        /// source view.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn[] DupliquerColonnesDUneGridView(DevExpress.XtraGrid.Views.Grid.GridView gridViewSrc)
        {
            DevExpress.XtraGrid.Columns.GridColumn[] res = new DevExpress.XtraGrid.Columns.GridColumn[gridViewSrc.Columns.Count];
            int i = 0;
            foreach(DevExpress.XtraGrid.Columns.GridColumn colonneSrc in gridViewSrc.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn colonne = new DevExpress.XtraGrid.Columns.GridColumn();
                colonne.Name = colonneSrc.Name;
                colonne.FieldName = colonneSrc.FieldName;
                colonne.ColumnEditName = colonneSrc.ColumnEditName;
                // A source editor is cloned; a column with no editor gets a memo editor with
                // centred text, so every copied column ends up with an editor.
                if(colonneSrc.ColumnEdit != null)
                    colonne.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)colonneSrc.ColumnEdit.Clone();  // On duplique la colonne pour recopier le comportement du nouveau types dynamique
                else
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rim = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    rim.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    colonne.ColumnEdit = rim;
                }
                colonne.ColumnEdit.AutoHeight = true;  //obliger sinon colonne.ColumnEdit.AutoHeight = false par defaut et s'affiche tout seul sans editeur et au seul clic du milieu mais on voit rien sur l'impression
                colonne.Caption = colonneSrc.Caption;
                colonne.Width = colonneSrc.Width;
                colonne.Visible = colonneSrc.Visible;
                colonne.VisibleIndex = colonneSrc.VisibleIndex;
                colonne.GroupIndex = colonneSrc.GroupIndex;
                colonne.GroupFormat.FormatString = colonneSrc.GroupFormat.FormatString;
                colonne.OptionsColumn.AllowGroup =colonneSrc.OptionsColumn.AllowGroup;
                colonne.OptionsColumn.AllowEdit = colonneSrc.OptionsColumn.AllowEdit;
                colonne.OptionsColumn.ReadOnly = colonneSrc.OptionsColumn.ReadOnly;
                colonne.OptionsFilter.AllowAutoFilter = colonneSrc.OptionsFilter.AllowAutoFilter;
                colonne.OptionsFilter.AllowFilter = colonneSrc.OptionsFilter.AllowFilter;
                // Resizing is always allowed on the copies, whatever the source column allowed.
                colonne.OptionsColumn.AllowSize = true;
                res[i] = colonne;
                ++i;
            }

            // The array has one slot per source column, filled in the order of the source
            // collection.
            return res;
        }


        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Both report menu items call the same method with the same argument.
            PrintReport(true);
        }

        private void aperçuDuRapportDerreursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintReport(true);
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file set on helpProvider at its table of contents.
            Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.TableOfContents);
        }

        /// <summary>
        /// Saves the five filter check states to the settings first, even with no file open, then
        /// builds a filter listing the error sources to show and applies it to the current file's
        /// errors.
        /// </summary>
        private void SetFilter()
        {
            Properties.Settings.Default.ErrorsGroup = grouperToolStripMenuItem.Checked;
            Properties.Settings.Default.ErrorsFilterGenerator = payeFilterToolStripMenuItem.Checked;
            Properties.Settings.Default.ErrorsFilterInternal = controleInterneFilterToolStripMenuItem.Checked;
            Properties.Settings.Default.ErrorsFilterTool = controlToolFilterToolStripMenuItem.Checked;
            Properties.Settings.Default.ErrorsFilterCRM = CRMFilterToolStripMenuItem.Checked;

            if (CurrentDB != null)
            {
                // Sources are matched by name: the generator and editor names from resources, each
                // control tool's description, and each CRM name.
                BindingListErrors.ErrorFilter filter = new BindingListErrors.ErrorFilter();
                filter.MergeRubrics = grouperToolStripMenuItem.Checked;
                if (payeFilterToolStripMenuItem.Checked)
                {
                    filter.Tools.Add(EditeurSOLROBEX.Properties.Resources.ErrorGenerator);
                }
                if (controleInterneFilterToolStripMenuItem.Checked)
                {
                    filter.Tools.Add(EditeurSOLROBEX.Properties.Resources.ErrorEditor);
                }

                // Tool names come from the file structure; a null list adds nothing even when the
                // tool filter is checked.
                if (controlToolFilterToolStripMenuItem.Checked && CurrentDB.Structure.ControlTools != null)
                {
                    
                    foreach (ControlToolDescription elem in CurrentDB.Structure.ControlTools)
                    {
                        filter.Tools.Add(elem.Description);
                    }
                }

                if (CRMFilterToolStripMenuItem.Checked && CurrentDB.HasCRM)
                {
                    foreach (string ct in CurrentDB.CRMs)
                    {
                        filter.Tools.Add(ct);
                    }
                }

                CurrentDB.Errors.SetFilter(filter);
            }
        }

        private void grouperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFilter();
        }

        private void payeFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The toolbar button is set from the menu item before filtering, so both show the same
            // state.
            this.toolStripButtonFilterErrorPaye.Checked = payeFilterToolStripMenuItem.Checked;
            SetFilter();
        }
    }
}
