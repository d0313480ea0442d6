/*
 * Runs a page-based wizard that builds a new working database (Fichier) in one of three ways:
 * empty in a chosen standard, imported from one existing file, or merged from several files.
 * BeforeSwitchPages replaces the page index the wizard proposes, based on the page being left and
 * the radio choices. AfterSwitchPages fills the page that was just shown and starts the background
 * import or merge. Completion callbacks move back to the UI thread, store the result in
 * resultDatabase and selectedNorme, and advance the wizard. Each merge source loads on its own,
 * and a timer refreshes the sources grid so the Status column follows their progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SOLROBEX;
using SOLROBEX.Database;
using SOLROBEX.Database.Merger;
using SOLROBEX.File;
using SOLROBEX.File.SourceAnalyzer;
using SOLROBEX.Norme;
using SOLROBEX.Norme.File;
using Rubrique = SOLROBEX.Norme.Rubrique;
using Tools;
using Tools.Form.Wizard;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using EditeurSOLROBEX.Properties;

namespace EditeurSOLROBEX.WizardNewFile
{
    /// <summary>
    /// Formulaire d'assistant pour la création d'un nouveau fichier ou l'import d'un fichier existant
    /// </summary>
    public partial class FormWizardNewFile : Form
    {
        /// <summary>
        /// Type d'action effectuée par le formulaire
        /// </summary>
        public enum Action : int
        {
            /// <summary>
            /// Nouvelle base de travail
            /// </summary>
            NewFile = 0,
            /// <summary>
            /// Nouvelle base de travail à partir d'un fichier déclaratif
            /// </summary>
            Import = 1,
            /// <summary>
            /// Nouvelle base de travail à partir de plusieurs fichiers déclaratifs
            /// </summary>
            Merge = 2
        }
        /// <summary>
        /// One file chosen on the merge page. It detects the file's format, starts its import, and
        /// records the resulting database, errors and status. Every accessor locks the instance
        /// because the import callback may run on another thread, which the form's own import
        /// handler also allows for. Equality compares paths only. The IDXDataErrorInfo members give
        /// the grid an icon for each status in the StatusDesc column.
        /// </summary>
        private class MergeSource : IEquatable<MergeSource>, IDXDataErrorInfo
        { 
            private string _path;
            /// <summary>
            /// Renvoi le statut du fichier donc:
            /// Loading: En cours de traitement
            /// Error: A détecté des erreurs bloquantes
            /// Warning: A détecté des erreurs non bloquantes
            /// OK: Terminé
            /// </summary>
            public enum FileStatus
            {
                Loading,
                Error,
                Warning,
                OK
            }
            /// <summary>
            /// Starts as Error with the generic error text. A source whose Load was never called,
            /// or whose format wasn't recognized, therefore never counts as valid.
            /// </summary>
            private FileStatus _status = FileStatus.Error;
            private string _errorMessage = Properties.Resources.StatusError;
            private Fichier _db = null;
            private NormeFileCollection _normesDADSU;
            /// <summary>
            /// Errors returned by the import. When this is non-empty, ShowStatus opens the detailed
            /// report instead of a message box.
            /// </summary>
            private ErrorCollection _errors;

            public MergeSource(NormeFileCollection normesDADSU, string path)
            {
                _normesDADSU = normesDADSU;
                _path = path;
            }

            public string Path
            {
                get
                {
                    lock (this)
                    {
                        return _path;
                    }
                }
            }

            public FileStatus Status
            {
                get
                {
                    lock (this)
                    {
                        return _status;
                    }
                }
                set
                {
                    
                }
            }

            /// <summary>
            /// Usable for merging only when the import has produced a database and finished as OK
            /// or Warning. Loading and Error both give false. This includes a fatal import, whose
            /// database is stored anyway by OnImportEnd.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    lock (this)
                    {
                        return _db != null && (_status == FileStatus.OK || _status == FileStatus.Warning);
                    }
                }
            }

            /// <summary>
            /// Monitor locks are reentrant, so calling IsValid inside this lock does not block.
            /// Returns null for a source that is not ready, and MergeSources.Norme treats that as
            /// having no common standard.
            /// </summary>
            public string Norme
            {
                get
                {
                    lock (this)
                    {
                        if (IsValid)
                        {
                            return _db.Norme;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }

            public Fichier DB
            {
                get
                {
                    lock (this)
                    {
                        return _db;
                    }
                }
            }

            /// <summary>
            /// Reads Status, which takes the lock, and maps it to its localized text. The designer
            /// binds this property to the grid's status column by its field name, and
            /// GetPropertyError keys on the same name.
            /// </summary>
            public string StatusDesc
            {
                get
                {
                    switch(Status)
                    {
                        case FileStatus.Loading:
                            return Properties.Resources.StatusLoading;
                        case FileStatus.Error:
                            return Properties.Resources.StatusError;
                        case FileStatus.Warning:
                            return Properties.Resources.StatusWarning;
                        case FileStatus.OK:
                            return Properties.Resources.StatusReady;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }

            /// <summary>
            /// Holds the lock for the whole start so that a callback on another thread cannot store
            /// its result until Load has finished.
            /// </summary>
            public void Load()
            {
                lock (this)
                {
                    StandardDetector detector = new StandardDetector(_normesDADSU, Path);
                    FileFormatBase imp = detector.Analyze();
                    // No reader matches the file. The path goes into the message, and the source
                    // stays in Error without starting any import.
                    if (imp == null)
                    {
                        _errorMessage = String.Format(Properties.Resources.UnrecognizedFile, Path);
                        _status = FileStatus.Error;
                        return;
                    }
                    // Set to Loading before subscribing and starting. If the import ended
                    // synchronously, OnImportEnd's final status would come after this line and
                    // would not be overwritten by it.
                    _status = FileStatus.Loading;
                    imp.OnProcessEnd += OnImportEnd;
                    imp.StartImport(Path);
                }
            }

            /// <summary>
            /// Recorded errors take priority and open the multi-file report titled with this path.
            /// Otherwise Error shows the stored message and Loading shows an information box.
            /// Warning always has errors, so it reaches the report. OK without errors shows
            /// nothing.
            /// </summary>
            public void ShowStatus(Form owner)
            {
                lock (this)
                {
                    if (_errors != null && _errors.Count > 0)
                    {
                        var report = new FormGenericErrorReport(_errors, FormGenericErrorReport.ProcessType.MultiFile, Path);
                        report.ShowDialog(owner);
                        return;
                    }

                    switch (Status)
                    {
                        case FileStatus.Error:
                            MessageBox.Show(owner, _errorMessage, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case FileStatus.Loading:
                            MessageBox.Show(owner, Resources.LoadingDesc, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                }
            }

            /// <summary>
            /// Stores the database and errors in every case, even when the errors are fatal. The
            /// status becomes OK with no errors, Warning with non-fatal errors, and Error with
            /// fatal ones. Count is read unconditionally, so the caller must pass a non-null
            /// collection.
            /// </summary>
            private void OnImportEnd(FileFormatBase.ProcessType type, string pathname, bool isNative, Fichier file, ErrorCollection errors, IProgression progress)
            {
                lock (this)
                {
                    _db = file;
                    _errors = errors;
                    if (errors.Count > 0)
                    {
                        if (errors.IsFatal)
                        {
                            _status = FileStatus.Error;
                            return;
                        }
                        _status = FileStatus.Warning;
                    }
                    else
                    {
                        _status = FileStatus.OK;
                    }
                }
                
            }

            #region IEquatable<MergeSource> Members

            /// <summary>
            /// Case-insensitive under the current culture, so "a.dat" and "A.DAT" count as the same
            /// source. The argument must not be null.
            /// </summary>
            public bool Equals(MergeSource other)
            {
                return String.Equals(Path, other.Path, StringComparison.CurrentCultureIgnoreCase);
            }

            #endregion

            #region IDXDataErrorInfo Members

            /// <summary>
            /// Sets the error info.
            /// </summary>
            /// <param name="info">The info.</param>
            /// <param name="errorText">The error text.</param>
            /// <param name="errorType">Type of the error.</param>
            public static void SetErrorInfo(ErrorInfo info, string errorText, ErrorType errorType)
            {
                info.ErrorText = errorText;
                info.ErrorType = errorType;
            }

            /// <summary>
            /// Gets the error.
            /// </summary>
            /// <param name="info">The info.</param>
            public void GetError(DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
            {
            }

            /// <summary>
            /// Gets the property error.
            /// </summary>
            /// <param name="propertyName">Name of the property.</param>
            /// <param name="info">The info.</param>
            public void GetPropertyError(string propertyName, DevExpress.XtraEditors.DXErrorProvider.ErrorInfo info)
            {
                // Only the StatusDesc column gets an indicator, and its text is the status
                // description itself. Error maps to Critical, Loading to None (no icon), OK to
                // Information and Warning to Warning.
                if (propertyName == "StatusDesc")
                {
                    switch (Status)
                    {
                        case FileStatus.Error:
                            SetErrorInfo(info, StatusDesc, ErrorType.Critical);
                            break;
                        case FileStatus.Loading:            
                            SetErrorInfo(info, StatusDesc, ErrorType.None);
                            break;
                        case FileStatus.OK:
                            SetErrorInfo(info, StatusDesc, ErrorType.Information);
                            break;
                        case FileStatus.Warning:
                            SetErrorInfo(info, StatusDesc, ErrorType.Warning);
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// The list bound to the sources grid. It adds a duplicate check, a validity check over all
        /// entries, and the common standard needed by the merger.
        /// </summary>
        private class MergeSources : Collection<MergeSource>
        {
            /// <summary>
            /// Linear scan using MergeSource.Equals, so two paths that differ only in case are
            /// treated as the same file.
            /// </summary>
            public bool Exists(MergeSource source)
            {
                foreach (var item in this)
                {
                    if (item.Equals(source))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Empty gives false, and any single invalid entry gives false. For example, [OK,
            /// Warning] gives true, while [OK, Loading] gives false at the second item.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (Count == 0)
                    {
                        return false;
                    }

                    foreach (var item in this)
                    {
                        if (!item.IsValid)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            /// <summary>
            /// Returns the standard shared by every source. It returns null as soon as one source
            /// has none (it is not valid) or differs from the first one found. An empty list also
            /// gives null, because common is never set. For example, A, A gives A, and A, B gives
            /// null at the second item. The string comparison is ordinal and case-sensitive.
            /// </summary>
            public string Norme
            {
                get
                {
                    string common = null;
                    foreach (var item in this)
                    {
                        var norme = item.Norme;
                        if (String.IsNullOrEmpty(norme))
                        {
                            return null;
                        }

                        if (String.IsNullOrEmpty(common))
                        {
                            common = norme;
                        }
                        else if (common != norme)
                        {
                            return null;
                        }
                    }
                    return common;
                }
            }
        }

        /// <summary>
        /// The available standards. Used for detecting file formats, filling the standard combo
        /// box, building the merger and looking up a database's standard by name.
        /// </summary>
        private NormeFileCollection normesDADSU;
        /// <summary>
        /// Set by Fichier.Create on the message step, by the import callback, or by the merge
        /// callback. Cleared whenever the selection or import page is shown.
        /// </summary>
        private Fichier resultDatabase;
        /// <summary>
        /// Résultat du formulaire : renvoi la nouvelle base
        /// </summary>
        public Fichier ResultDatabase
        {
            get
            {
                return resultDatabase;
            }
        }

        /// <summary>
        /// Chosen on the standard page, or taken from the imported or merged database. The message
        /// step needs it to find the message field and to create the database or apply the
        /// standard.
        /// </summary>
        private NormeFile selectedNorme;
        /// <summary>
        /// Errors from the last import. They are copied into the collection passed to SetNorme, so
        /// non-fatal import problems appear on the report page together with the conversion errors.
        /// </summary>
        private ErrorCollection importErrors;

        /// <summary>
        /// Last chosen branch. It is written back into the radio buttons each time the selection
        /// page is shown.
        /// </summary>
        private Action rememberAction;
        /// <summary>
        /// True only when the form opens with a preset action. It blocks every Back path that leads
        /// to the selection page.
        /// </summary>
        private bool dontSelectAction;
        /// <summary>
        /// Last message value applied. It is selected again when the message list is rebuilt.
        /// </summary>
        private string rememberMessage;
        /// <summary>
        /// True means keep the current standard. The default selects the keep option the first time
        /// the change page appears.
        /// </summary>
        private bool rememberChangeNorme = true;
        private ProgramArguments arguments;
        private MergeSources sources = new MergeSources();
        /// <summary>
        /// Drives the periodic grid refresh in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer timerRefreshSources = new System.Windows.Forms.Timer();

        public ProgramArguments Arguments { get { return arguments; } }

        public FormWizardNewFile(NormeFileCollection listNormes, ProgramArguments args)
        {
            // Must run first because it creates every control used below.
            InitializeComponent();
            normesDADSU = listNormes;
            arguments = args;
            importErrors = new ErrorCollection();
            gridError.Errors = new ErrorCollection();

            // The binding is kept for the form's lifetime. Collection<T> raises no change
            // notifications, so adding or removing sources and status changes must be followed by
            // an explicit RefreshDataSource, either here in the timer or in the button handlers.
            gridControlSources.DataSource = sources;
            // Every 200 ms the grid rereads each row, so statuses set by imports still loading
            // show up without any event from the sources.
            timerRefreshSources.Interval = 200;
            timerRefreshSources.Tick += (sender, e) =>
            {
                gridControlSources.RefreshDataSource();
            };
            timerRefreshSources.Enabled = true;
            // The timer is not part of the components container, so it is disposed explicitly when
            // the form closes.
            FormClosed += (sender, e) => timerRefreshSources.Dispose();
            
            // Only the three start actions that create a base show the form in the taskbar. Any
            // other start action opens it without a taskbar entry.
            switch(args.StartAction)
            {
                case ProgramArguments.TypeStartAction.NewEmpty:
                case ProgramArguments.TypeStartAction.NewImport:
                case ProgramArguments.TypeStartAction.NewMultiFile:
                    ShowInTaskbar = true;
                    break;

                default:
                    ShowInTaskbar = false;
                    break;
            }
        }

        /// <summary>
        /// Opens the wizard on the page for a preset action, skipping the welcome and selection
        /// pages. The template, if any, pre-fills the import path.
        /// </summary>
        public FormWizardNewFile(NormeFileCollection listNormes, ProgramArguments args, Action act, string template)
            : this(listNormes, args)
        {
            // The radio button is checked before the page is selected because the page handlers
            // read the radio buttons, not rememberAction, to choose their branch.
            rememberAction = act;
            // Turned off so the wizard opens on the page selected below instead of the welcome
            // page.
            wizardNewFileForm.StartWithFirstPage = false;
            switch (act)
            {
                case Action.NewFile:
                    radioNewFile.Checked = true;
                    wizardNewFileForm.SelectedPage = wizardPageNorme;
                    break;
                case Action.Import:
                    radioImport.Checked = true;
                    txtFilePath.Text = template;
                    wizardNewFileForm.SelectedPage = wizardPageImport;
                    break;
                case Action.Merge:
                    radioMerge.Checked = true;
                    wizardNewFileForm.SelectedPage = wizardPageMergeSources;
                    break;
            }
            // Back is disabled on the first page, and dontSelectAction keeps later Back moves from
            // reaching the selection page.
            wizardNewFileForm.BackEnabled = false;
            dontSelectAction = true;
        }

        /// <summary>
        /// The wizard proposes e.NewIndex, and this handler overwrites it according to the page
        /// being left, so the order of Pages rarely matters. Some branches set oldPage to
        /// wizardPageMessage so that the message block at the end applies the database step without
        /// the message page being shown.
        /// </summary>
        private void wizardNewFileForm_BeforeSwitchPages(object sender, WizardForm.BeforeSwitchPagesEventArgs e)
        {
            var oldPage = wizardNewFileForm.Pages[e.OldIndex];

            // True only when the proposed target is exactly one page before the current one in
            // Pages. For example, Back from the selection page (index 1) proposes 0, so previous
            // is true.
            bool previous = (e.NewIndex == e.OldIndex-1);

            #region Détection pages
            if (oldPage == wizardPageWelcome)
            {
                if (previous)
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageWelcome);
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageSelection);
                }
            }
            else if (oldPage == wizardPageSelection)
            {
                // Next records the chosen branch and jumps to its first page. When neither of the
                // first two radio buttons is checked, the merge branch is taken.
                if (!previous)
                {
                    if (radioNewFile.Checked)
                    {
                        rememberAction = Action.NewFile;    
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageNorme);
                    }
                    else if (radioImport.Checked)
                    {
                        rememberAction = Action.Import;
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageImport);
                    }
                    else
                    {
                        rememberAction = Action.Merge;
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                    }
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageWelcome);
                }
            }
            else if (oldPage == wizardPageImport)
            {
                if (!previous)
                {
                    // Entering the progress page starts the import. Its callback then calls Next,
                    // which comes back here from the progress page.
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageProgressImport);
                }
                else if (!dontSelectAction)
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageSelection);
                }
            }
            else if (oldPage == wizardPageProgressImport)
            {
                if (!previous)
                {
                    // Reached through Next from OnEndImport after an import without fatal errors.
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageChangeNorme);
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageImport);
                }
            }
            else if (oldPage == wizardPageProgressMerge)
            {
                if (!previous)
                {
                    // Reached through Next from OnEndMerge once resultDatabase holds the merged
                    // database.
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageEndNew);
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                }
            }
            else if (oldPage == wizardPageChangeNorme)
            {
                if (!previous)
                {
                    // Saved before branching so the choice is restored if the user comes back to
                    // this page.
                    rememberChangeNorme = radioButtonNoNormeChange.Checked;
                    if (radioButtonNoNormeChange.Checked)
                    {
                        // Keeping the standard skips both the standard page and the message page.
                        // The message block below calls SetNorme with the standard the import
                        // detected.
                        oldPage = wizardPageMessage;
                    }
                    else
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageNorme);
                    }
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageImport);
                }
            }
            else if (oldPage == wizardPageNorme)
            {
                if (!previous)
                {
                    // The combo box is filled with the valid standards every time this page is
                    // shown. PrepareAssembly runs before the standard is used to create or convert
                    // a database.
                    selectedNorme = cmbNorme.SelectedItem as NormeFile;
                    selectedNorme.PrepareAssembly();
                    
                    if (radioNewFile.Checked)
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMessage);
                    }
                    else
                    {
                        // In import mode, choosing a standard means upgrading. The message block
                        // applies the selected standard to the imported database without showing
                        // the message page.
                        oldPage = wizardPageMessage;
                    }
                }
                else if (radioNewFile.Checked && !dontSelectAction)
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageSelection);
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageChangeNorme);
                }
            }
            else if (oldPage == wizardPageReport)
            {
                // Fatal errors hold navigation in both directions. Either move returns to the
                // import page, or to the sources page for a merge, so the user must pick other
                // input. Non-fatal errors let Next go to the end page.
                if (!previous || gridError.IsFatal)
                {
                    if (gridError.IsFatal)
                    {
                        if (radioImport.Checked)
                        {
                            e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageImport);
                        }
                        else
                        {
                            e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                        }
                    }
                    else
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageEndNew);
                    }
                }
                else
                {
                    if (radioImport.Checked)
                    {
                        if (radioButtonNoNormeChange.Checked)
                        {
                            e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageChangeNorme);
                        }
                        else
                        {
                            // Uses the message block's Back branch, which leads to the standard
                            // page where the upgrade target was chosen.
                            oldPage = wizardPageMessage;
                        }
                    }
                    else
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                    }
                }
            }
            else if (oldPage == wizardPageMergeSources)
            {
                if (!previous)
                {
                    // The three checks match the ones repeated when the merge progress page opens.
                    // For example, three files with one still Loading fail the second check and
                    // keep the user on this page.
                    if (sources.Count < 2) 
                    {
                        MessageBox.Show(Properties.Resources.MergeNeed2Files, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                    }
                    else if (!sources.IsValid)
                    {
                        MessageBox.Show(Properties.Resources.MergeNotLoaded, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                    }
                    else if (sources.Norme == null)
                    {
                        MessageBox.Show(Properties.Resources.NormeMismatch, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                    }
                    else
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageProgressMerge);
                    }
                }
                else if (!dontSelectAction)
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageSelection);
                }
            }
            #region EndNewPage
            else if (oldPage == wizardPageEndNew)
            {
                // Back from the end page returns to the last real choice the user made. For an
                // import, this is the report if there were errors, otherwise the change page or
                // the standard page, depending on the saved option.
                if (previous)
                {
                    if (radioNewFile.Checked)
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMessage);
                    }
                    else if (radioMerge.Checked)
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageMergeSources);
                    }
                    else
                    {
                        if (gridError.Count > 0)
                        {
                            e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageReport);
                        }
                        else
                        {
                            if (radioButtonNoNormeChange.Checked)
                            {
                                e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageChangeNorme);
                            }
                            else
                            {
                                e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageNorme);
                            }
                        }
                    }
                }
            }
            #endregion
            #endregion

            #region WizardPageMessage
            // Runs when leaving the real message page and also when oldPage was redirected here.
            // This is where the new-file database is created, or where the chosen standard is
            // applied to an imported one.
            if (oldPage == wizardPageMessage)
            {
                if (!previous)
                {
                    string value;
                    // With no message selected, an empty string is stored and used.
                    if (cmbMessage.SelectedItem != null)
                    {
                        value = ((ListValue)cmbMessage.SelectedItem).Value;
                    }
                    else
                    {
                        value = String.Empty;
                    }

                    rememberMessage = value;
                    ErrorCollection errors = new ErrorCollection();
                    if (radioNewFile.Checked)
                    {
                        // The init context maps the standard's message field id to the chosen
                        // value, so the empty database starts with that default message.
                        Dictionary<string, object> contextForInit = new Dictionary<string, object>();
                        contextForInit.Add(selectedNorme.Norme.References.RubriqueMessage, value);
                        resultDatabase = Fichier.Create(selectedNorme, contextForInit);
                    }
                    else
                    {
                        // Import errors are merged first, so the report shows them together with
                        // any errors SetNorme adds.
                        errors.Add(importErrors);
                        resultDatabase.SetNorme(selectedNorme, errors);
                    }

                    // Any error, fatal or not, goes to the report page. Fatality is decided there.
                    if (errors.Count > 0)
                    {
                        gridError.Errors = errors;
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageReport);
                    }
                    else
                    {
                        e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageEndNew);
                    }
                }
                else
                {
                    e.NewIndex = wizardNewFileForm.Pages.IndexOf(wizardPageNorme);
                }
            }
            #endregion
        }

        /// <summary>
        /// Fills the page that was just shown and starts the long operations. It runs after
        /// BeforeSwitchPages has fixed the target.
        /// </summary>
        private void wizardNewFileForm_AfterSwitchPages(object sender, WizardForm.AfterSwitchPagesEventArgs e)
        {
            var newPage = wizardNewFileForm.Pages[e.NewIndex];
            // On each branch's first page, and on the selection page, a preset action keeps Back
            // disabled, because Back would otherwise lead to the selection page.
            if (newPage == wizardPageMergeSources || newPage == wizardPageSelection || newPage == wizardPageImport || (newPage == wizardPageNorme && radioNewFile.Checked))
            {
                if (dontSelectAction)
                {
                    wizardNewFileForm.BackEnabled = false;
                }
            }

            if (newPage == wizardPageSelection)
            {
                // Exactly one radio button ends up checked, matching the branch remembered from
                // the last Next or from the constructor.
                radioNewFile.Checked = rememberAction == Action.NewFile;
                radioImport.Checked = rememberAction == Action.Import;
                radioMerge.Checked = rememberAction == Action.Merge;

                // Returning to the choice discards any database and error list from an earlier
                // attempt.
                resultDatabase = null;
                gridError.Errors = new ErrorCollection();
            }
            #region WizardPageNorme
            else if (newPage == wizardPageNorme)
            {
                
                // The list is rebuilt on every visit, and the previous choice is selected again if
                // there was one.
                cmbNorme.DataSource = normesDADSU.ValidNormes;
                if (selectedNorme != null)
                {
                    cmbNorme.SelectedItem = selectedNorme;
                }
            }
            #endregion
            #region WizardPageMessage
            else if (newPage == wizardPageMessage)
            {
                // Builds the list of active values of the enumeration behind the standard's
                // message field. This requires selectedNorme, which the standard page sets before
                // coming here.
                string idRubriqueMessage = selectedNorme.Norme.References.RubriqueMessage;

                Rubrique rubMessage = selectedNorme.Norme.GetRubrique(idRubriqueMessage);
                Context contextTemp = new Context();
                IEnumerable<ListValue> listValueMessage = selectedNorme.Norme.GetEnumeration(rubMessage.GetValuesList(contextTemp)).ActiveValuesList;

                //Data
                cmbMessage.ValueMember = "Value";
                cmbMessage.DisplayMember = "DisplayName";
                cmbMessage.DataSource = listValueMessage;
                // Selects the last chosen value again. The combo box matches it through
                // ValueMember, which is set before DataSource.
                if (rememberMessage != null)
                {
                    cmbMessage.SelectedValue = rememberMessage;
                }
            }
            #endregion
            #region WizardPageEndNew
            else if (newPage == wizardPageEndNew)
            {
            }
            #endregion
            else if (newPage == wizardPageImport)
            {
                //Gestion bouton
                if (String.IsNullOrEmpty(txtFilePath.Text))
                {
                    // Next needs a non-empty path. txtFilePath_TextChanged and btnBrowse_Click
                    // keep the same rule afterwards.
                    wizardNewFileForm.NextEnabled = false;
                }
                else
                {
                    wizardNewFileForm.NextEnabled = true;
                }

                // Clears the result of a previous import attempt.
                resultDatabase = null;
                gridError.Errors = new ErrorCollection();
            }
            #region WizardPageProgress
            else if (newPage == wizardPageProgressImport)
            {
                // Navigation stays disabled until the import callback moves the wizard.
                wizardNewFileForm.NextEnabled = false;
                wizardNewFileForm.BackEnabled = false;
                StandardDetector detector = new StandardDetector(normesDADSU, txtFilePath.Text);
                FileFormatBase imp = detector.Analyze();
                if (imp == null)
                {
                    MessageBox.Show(
                        String.Format(Properties.Resources.UnrecognizedFile, txtFilePath.Text),
                        Properties.Resources.GenericErrorTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    // Back from the progress page is redirected to the import page by
                    // BeforeSwitchPages.
                    wizardNewFileForm.Back();
                }
                else
                {
                    wizardProgressImport.Reset();

                    // Progress and the end handler are attached before StartImport so that no
                    // update or completion is missed.
                    imp.Progress = wizardProgressImport;
                    imp.OnProcessEnd += OnEndImport;
                    imp.StartImport(txtFilePath.Text);
                }
            }
            else if (newPage == wizardPageProgressMerge)
            {
                wizardNewFileForm.NextEnabled = false;
                wizardNewFileForm.BackEnabled = false;

                // Checks the same conditions as when leaving the sources page and returns there if
                // any fails.
                if (sources.Count < 2 || !sources.IsValid || sources.Norme == null)
                {
                    wizardNewFileForm.Back();
                    return;
                }

                wizardProgressMerge.Reset();

                // The merger is built for the one standard shared by all sources. It receives each
                // loaded database in the order the sources are listed.
                var merger = new Merger(normesDADSU.GetNormeFile(sources.Norme));

                foreach (var item in sources)
	            {
		            merger.Add(item.DB);
	            }
                merger.Progress = wizardProgressMerge;
                merger.OnMergeEnd += OnEndMerge;
                
                merger.Start();
            }
            #endregion
            #region WizardPageChangeNorme
            else if (newPage == wizardPageChangeNorme)
            {
                // The two radio buttons are kept opposite, based on the saved choice.
                radioButtonNoNormeChange.Checked = rememberChangeNorme;
                radioButtonUpgrade.Checked = !radioButtonNoNormeChange.Checked;
            }
            #endregion
        }

        /// <summary>
        /// The filter lists every standard's file formats plus the native base format, with entries
        /// for all compatible files and for all files. The dialog starts in the databases directory
        /// from the program arguments.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FileFilter filter = normesDADSU.FileDialogFilter;
            filter.Add(Fichier.FileFilter);
            filter.EveryCompatible = true;
            filter.EveryFile = true;

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = filter.Filter;
            fileDialog.InitialDirectory = arguments.DatabasesDir;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = fileDialog.FileName;
                wizardNewFileForm.NextEnabled = true;
            }
        }

        /// <summary>
        /// Can be called from a worker thread. It calls itself again through Invoke so the wizard
        /// is only touched on the UI thread.
        /// </summary>
        private void OnEndMerge(Fichier db, Merger merger, Tools.IProgression progress)
        {
            if (this.InvokeRequired)
            {
                Merger.MergeEnd d = new Merger.MergeEnd(OnEndMerge);
                this.Invoke(d, db, merger, progress);
                return;
            }

            if (db != null)
            {
                // Stores the merged base and its standard, then Next goes to the end page. A null
                // result returns to the sources page.
                resultDatabase = db;
                selectedNorme = normesDADSU.GetNormeFile(db.Norme);
                wizardNewFileForm.Next();
            }
            else
            {
                wizardNewFileForm.SelectedPage = wizardPageMergeSources;
            }
        }

        /// <summary>
        /// Like OnEndMerge, it moves to the UI thread first. Errors and the file are stored in all
        /// cases, and importErrors is used later by the message block.
        /// </summary>
        private void OnEndImport(FileFormatBase.ProcessType type, string pathname, bool isNative, Fichier file, ErrorCollection list, IProgression progress)
        {
            if (this.InvokeRequired)
            {
                FileFormatBase.ProcessEnd d = new FileFormatBase.ProcessEnd(OnEndImport);
                this.Invoke(d, type, pathname, isNative, file, list, progress);
                return;
            }
            
            importErrors = list;
            resultDatabase = file;
            // The previous standard is kept when the import returned no database.
            selectedNorme = file != null ? normesDADSU.GetNormeFile(file.Norme) : selectedNorme;
            // Fatal errors open the report directly, where navigation is limited to going back to
            // the import page. Non-fatal errors continue through Next to the change page.
            if (list.Count > 0 && list.IsFatal)
            {
                gridError.Errors = list;
                wizardNewFileForm.SelectedPage = wizardPageReport;
                return;
            }
            wizardNewFileForm.Next();
        }

        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {
            // A path with only spaces counts as non-empty and enables Next. The file is checked
            // only by the format detection on the progress page.
            if (String.IsNullOrEmpty(txtFilePath.Text))
            {
                wizardNewFileForm.NextEnabled = false;
            }
            else
            {
                wizardNewFileForm.NextEnabled = true;
            }
        }

        private void buttonAddSource_Click(object sender, EventArgs e)
        {
            // Only the native base format is offered here. Sources are read with the standard
            // detector in MergeSource.Load.
            FileFilter filter = SOLROBEX.Database.Fichier.FileFilter;
            filter.EveryCompatible = true;
            filter.EveryFile = true;

            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = filter.Filter;
            fileDialog.InitialDirectory = arguments.DatabasesDir;
            fileDialog.Multiselect = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                bool added = false;
                // Paths already in the list, compared without regard to case, are skipped. Each
                // new source starts loading before it is added, and the timer shows its later
                // status changes.
                foreach (string path in fileDialog.FileNames)
                {
                    var source = new MergeSource(normesDADSU, path);
                    if (!sources.Exists(source)) 
                    {
                        source.Load();
                        sources.Add(source);
                        added = true;
                    }
                }
                if (added)
                {
                    gridControlSources.RefreshDataSource();
                }
            }
        }

        private void buttonDeleteSource_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is focused. Both the grid's invalid handle and -1 are
            // checked.
            int focus = gridViewSources.FocusedRowHandle;
            if (focus == GridControl.InvalidRowHandle || focus == -1)
            {
                return;
            }

            var source = gridViewSources.GetRow(focus) as MergeSource;
            sources.Remove(source);
            gridControlSources.RefreshDataSource();
        }

        private void repositoryItemHyperLinkEditStatus_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The status link uses a single click. It acts on the focused row and shows that
            // source's report or message with this form as owner.
            int focus = gridViewSources.FocusedRowHandle;
            if (focus == GridControl.InvalidRowHandle || focus == -1)
            {
                return;
            }

            var source = gridViewSources.GetRow(focus) as MergeSource;
            source.ShowStatus(this);
        }
    }
}
