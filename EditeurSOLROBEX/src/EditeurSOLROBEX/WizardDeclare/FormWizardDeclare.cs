/*
 * A three-page wizard dialog (welcome, output file, finish) that exports the working file with the
 * norme's first generator. The constructor builds the pages and derives a default output path.
 * When the user moves forward from the output page, BeforeSwitchPages calls Declare. Declare runs
 * the export with its progress shown on that page, shows any errors, and blocks the move if the
 * file could not be written. DBModified and LaunchSite hold the outcome once the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EditeurSOLROBEX.Controls;
using SOLROBEX.Database;
using SOLROBEX.File;
using SOLROBEX.Norme;
using SOLROBEX.Norme.File;
using Tools.Form.Wizard;

namespace EditeurSOLROBEX.WizardDeclare
{
    /// <summary>
    /// Assistant de déclaration : accueil, choix du fichier déclaratif (généré avec le premier
    /// générateur de la norme en quittant la page), fin proposant d'ouvrir le site de déclaration.
    /// </summary>
    public class FormWizardDeclare : Form
    {
        private readonly Fichier db;
        private readonly NormeFile normeFile;
        private readonly string filePath;
        private readonly WizardForm wizard = new WizardForm();
        private readonly WizardPage pageOutput = new WizardPage();
        private readonly WizardPage pageEnd = new WizardPage();
        private readonly TextBox textOutput = new TextBox();
        /// <summary>
        /// The progress bar is created in the constructor because it needs the status label it
        /// writes its messages to.
        /// </summary>
        private readonly WizardProgressBar progress;
        private readonly CheckBox checkSite = new CheckBox();

        public FormWizardDeclare(Fichier db, NormeFile normeFile, ProgramArguments arguments, string filePath)
        {
            this.db = db;
            this.normeFile = normeFile;
            this.filePath = filePath;

            WizardPage pageWelcome = new WizardPage();
            pageWelcome.Style = WizardPageStyle.Welcome;
            pageWelcome.Title = "Déclaration de votre fichier";
            pageWelcome.Description = "Cet assistant va générer votre fichier déclaratif à partir de la base de travail. Cliquez sur Suivant pour démarrer.";
            pageOutput.Title = "Fichier déclaratif";
            pageOutput.Description = "Choisissez le fichier à générer : il sera écrit en cliquant sur Suivant.";
            pageEnd.Style = WizardPageStyle.Finish;
            pageEnd.Title = "L'assistant a terminé la déclaration";

            // Only the norme's first generator is used: here for the default file extension, and
            // in Declare for the export format.
            Generator generator = normeFile.Norme.Generators[0];
            // The last declaration path wins when one is set. Otherwise the working file's path
            // gets the generator's extension; if the file has no path, DatabasesDir plus the
            // default file name is used instead. For example, filePath paie.db with Extension
            // "txt" gives paie.txt.
            OutputPath = string.IsNullOrEmpty(db.LastDeclarePath) ? Path.ChangeExtension(string.IsNullOrEmpty(filePath) ? Path.Combine(arguments.DatabasesDir, db.DefaultDatabaseFileName) : filePath, generator.Extension) : db.LastDeclarePath;
            textOutput.SetBounds(24, 100, 330, 20);
            Button browse = new Button();
            browse.Text = "Parcourir...";
            browse.SetBounds(362, 98, 80, 23);
            browse.Click += browse_Click;
            Label status = new Label();
            status.SetBounds(24, 140, 418, 20);
            progress = new WizardProgressBar(status);
            progress.SetBounds(24, 162, 418, 20);
            pageOutput.Controls.AddRange(new Control[] { textOutput, browse, status, progress });

            DeclarationSite site = db.DeclarationSite;
            // The checkbox is hidden and unchecked when the file has no declaration site, so
            // LaunchSite is then false. Otherwise it starts from the saved user setting.
            checkSite.Visible = site != null;
            checkSite.Checked = site != null && Properties.Settings.Default.OpenDeclarationSite;
            checkSite.Text = site == null ? null : "Ouvrir le site de déclaration : " + site.Name;
            checkSite.SetBounds(176, 240, 280, 24);
            checkSite.BackColor = Color.White;
            pageEnd.Controls.Add(checkSite);

            // Each page is added both as a child control and to Pages. The order of Pages decides
            // which page is the output page that BeforeSwitchPages watches.
            foreach (WizardPage page in new WizardPage[] { pageWelcome, pageOutput, pageEnd })
            {
                page.SetBounds(0, 0, 463, 298);
                wizard.Controls.Add(page);
                wizard.Pages.Add(page);
            }
            wizard.Dock = DockStyle.Fill;
            wizard.HeaderImage = Properties.Resources.DeclareIcon;
            wizard.WelcomeImage = Properties.Resources.DeclareWelcome;
            wizard.StartWithFirstPage = true;
            wizard.BeforeSwitchPages += wizard_BeforeSwitchPages;

            Text = "Déclaration";
            ClientSize = new Size(463, 346);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Controls.Add(wizard);
        }

        /// <summary>
        /// Vrai si la base a changé (référence, chemin de déclaration) et doit être enregistrée.
        /// </summary>
        public bool DBModified { get; set; }

        /// <summary>
        /// Vrai si l'utilisateur veut ouvrir le site de déclaration du fichier.
        /// </summary>
        public bool LaunchSite
        {
            get { return checkSite.Checked; }
        }

        public string OutputPath
        {
            get { return textOutput.Text; }
            set { textOutput.Text = value; }
        }

        /// <summary>
        /// Génère la déclaration dans OutputPath, le journal .declLog à côté du fichier, et montre
        /// les erreurs ; faux si le fichier n'a pu être écrit.
        /// </summary>
        public bool Declare()
        {
            string output = OutputPath;
            FileFormatBase format = FileFormatBase.Alloc(normeFile.Norme.Generators[0]);
            // A new random reference and the output path are stored in the file before the export
            // runs, so DBModified is true even if the export then fails.
            db.GenerateRandomReference();
            db.LastDeclarePath = output;
            DBModified = true;
            format.Database = db;
            format.Norme = normeFile;
            format.Progress = progress;
            // The log goes beside the working file, or beside the output when the file has no
            // path. For example, output decl.txt with no filePath gives decl.declLog in the same
            // folder.
            bool done = format.Export(output, Path.ChangeExtension(string.IsNullOrEmpty(filePath) ? output : filePath, "declLog"), false);
            // Errors are shown whether or not the export succeeded. Only the returned flag decides
            // whether the wizard may move on.
            if (format.Errors.Count > 0)
            {
                using (FormGenericErrorReport report = new FormGenericErrorReport(format.Errors, FormGenericErrorReport.ProcessType.Export, output))
                {
                    report.ShowDialog(this);
                }
            }
            // The finish page text is set even when the export failed, but the wizard then stays
            // on the output page.
            pageEnd.Description = "Votre fichier déclaratif a été généré :" + Environment.NewLine + output;
            return done;
        }

        private void wizard_BeforeSwitchPages(object sender, WizardForm.BeforeSwitchPagesEventArgs e)
        {
            // Only a forward move off the output page triggers the export; going back never does.
            // A failed export resets the target index to the current page.
            if (wizard.SelectedPage == pageOutput && e.NewIndex > e.OldIndex && !Declare())
            {
                e.NewIndex = e.OldIndex;
            }
        }

        private void browse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = normeFile.GeneratedFileDialogFilter.Filter;
                // The dialog opens on the current path, and cancelling leaves OutputPath
                // unchanged.
                dialog.FileName = OutputPath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OutputPath = dialog.FileName;
                }
            }
        }
    }
}
