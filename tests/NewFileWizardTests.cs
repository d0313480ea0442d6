/*
 * Drives the new-file wizard form through three scenarios (a fresh file, an import and a merge)
 * and checks the database it hands back. Helpers open and show the form, find controls by name
 * anywhere inside it, and pump the Windows message loop while imports and merges finish on other
 * threads. Every input is written to a fresh temp path: a second norme that differs from the
 * sample only by its code, saved database files, and a file whose import fails. Merge sources are
 * built through reflection on a non-public nested type, and refusal boxes are closed by a timer
 * that reads their text first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using EditeurSOLROBEX;
using EditeurSOLROBEX.Properties;
using EditeurSOLROBEX.WizardNewFile;
using SOLROBEX.Database;
using SOLROBEX.File;
using SOLROBEX.Norme.File;
using Tools.Form.Wizard;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class NewFileWizardTests
    {
        /// <summary>
        /// With no action the two-argument constructor is used, and the wizard starts on its
        /// welcome page; otherwise the action and the optional template path go to the other
        /// constructor. The program arguments are always empty.
        /// </summary>
        private static FormWizardNewFile Open(NormeFileCollection normes, FormWizardNewFile.Action? action, string template = null)
        {
            ProgramArguments args = new ProgramArguments(new string[0]);
            FormWizardNewFile form = action == null ? new FormWizardNewFile(normes, args) : new FormWizardNewFile(normes, args, action.Value, template);
            // Showing the form lets the wizard's pages and controls be navigated as they are in
            // use.
            form.Show();
            return form;
        }

        /// <summary>
        /// Controls.Find with true searches nested containers such as wizard pages; Single throws
        /// on zero or several matches, so a renamed or duplicated control fails the test at once.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the message loop until the wizard shows the page (the imports and merges end on other threads).
        /// </summary>
        private static void Until(WizardForm wizard, string page)
        {
            // The bound is 3000 rounds of 10 ms, about 30 seconds; the assertion below then
            // reports the page actually reached. DoEvents lets queued UI callbacks run so that the
            // page can change.
            for (int i = 0; i < 3000 && wizard.SelectedPage.Name != page; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Equal(page, wizard.SelectedPage.Name);
        }

        /// <summary>
        /// The sample norme and a renamed copy of it, EXEMPLE-P02.
        /// </summary>
        private static NormeFileCollection TwoNormes()
        {
            // A new GUID-named folder per call keeps runs from reading each other's normes.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(NormeTests.NormesDir, "Exemple")))
                System.IO.File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            string xml = System.IO.File.ReadAllText(Path.Combine(dir, "norme-exemple.xml"));
            // Only the Nom attribute changes, so both normes share one structure and differ by
            // code alone. This lets the import test upgrade to P02 and the merge test mix normes.
            System.IO.File.WriteAllText(Path.Combine(dir, "norme-p02.xml"), xml.Replace("Nom=\"EXEMPLE-P01\"", "Nom=\"EXEMPLE-P02\""));
            NormeFileCollection normes = new NormeFileCollection();
            // Both xml files sit in the same folder, so one detection finds the two normes.
            normes.DetectNormes(dir);
            return normes;
        }

        private static string Save(Fichier f)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xdsn");
            // Export must report success, so a failed save stops the test here rather than at a
            // later step.
            Assert.True(new FileFormatDB(null) { Database = f, Norme = f.NormeFile }.Export(path, null, true));
            return path;
        }

        /// <summary>
        /// A database file whose norme is found but whose content breaks off: its import is fatal.
        /// </summary>
        private static string Broken()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xdsn");
            // The root carries Fichier.XmlNamespace and a known norme code, and the text then
            // stops inside a start tag, so the XML cannot be parsed to its end.
            System.IO.File.WriteAllText(path, "<Fichier xmlns=\"" + Fichier.XmlNamespace + "\"><Norme>EXEMPLE-P01</Norme><SousGroupe");
            return path;
        }

        private static string Etablissement(NormeFile nf, string code)
        {
            // The dictionary gives S10.G00.00.008 the value 01, the message type. Single checks
            // that a new file holds exactly one S21.G00.11 sous-groupe, whose code rubric then
            // receives the given value, which the merge test reads back.
            Fichier f = Fichier.Create(nf, new Dictionary<string, object> { { "S10.G00.00.008", "01" } });
            SousGroupe sg = f.GetSousGroupes("S21.G00.11").Single();
            sg.GetOrCreateRubrique(sg.Structure.GetRubrique("S21.G00.11.001")).Value = code;
            return Save(f);
        }

        /// <summary>
        /// Adds a file to the merge list as the Add button does (it asks through a file dialog) and waits for its load.
        /// </summary>
        private static void Add(IList sources, NormeFileCollection normes, string path)
        {
            // The nested type MergeSource is found by name among non-public members and built from
            // the collection and the path. Load is invoked before the source joins the list.
            object source = Activator.CreateInstance(typeof(FormWizardNewFile).GetNestedType("MergeSource", BindingFlags.NonPublic), normes, path);
            source.GetType().GetMethod("Load").Invoke(source, null);
            sources.Add(source);
            PropertyInfo status = source.GetType().GetProperty("Status");
            // Polls Status by its text while it reads Loading, for about 30 seconds at most, so
            // later checks see a settled source.
            for (int i = 0; i < 3000 && status.GetValue(source).ToString() == "Loading"; i++)
                System.Threading.Thread.Sleep(10);
        }

        /// <summary>
        /// Next on the merge page: returns the text of the refusal box (closed here) and checks the page stays.
        /// </summary>
        private static string Refused(WizardForm wizard)
        {
            // text stays null when no box appears, and the caller's Assert.Equal then fails.
            string text = null;
            using (Timer close = new Timer { Interval = 50 })
            {
                // The timer ticks every 50 ms on the UI thread, also while the refusal box opened
                // by Next is on screen. It finds the box by type name, reads its private text
                // field by reflection, and closes it, which lets Next return.
                close.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                // Started before Next so that it is already running when the box opens.
                close.Start();
                wizard.Next();
            }
            Assert.Equal("wizardPageMergeSources", wizard.SelectedPage.Name);
            return text;
        }

        [Fact]
        public void ANewFileTakesTheChosenNormeAndMessage()
        {
            // Loads the sample folder; with no action given, the wizard begins on its welcome
            // page.
            NormeFileCollection normes = new NormeFileCollection();
            normes.DetectNormes(NormeTests.NormesDir);
            FormWizardNewFile form = Open(normes, null);
            WizardForm wizard = Get<WizardForm>(form, "wizardNewFileForm");
            // welcome, choice (a new file by default), norme (the sample's), message
            wizard.Next();
            wizard.Next();
            wizard.Next();
            // Choosing 02 here must show up as the message of the result.
            Get<ComboBox>(form, "cmbMessage").SelectedValue = "02";
            wizard.Next();
            Assert.Equal("wizardPageEndNew", wizard.SelectedPage.Name);
            // Next on the end page closes the form with OK and fills ResultDatabase.
            wizard.Next();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("EXEMPLE-P01", form.ResultDatabase.Norme);
            Assert.Equal("02", form.ResultDatabase.Message);
        }

        [Fact]
        public void AnImportReportsAFatalFileThenKeepsOrUpgradesTheNorme()
        {
            // A valid file holding one salarié, DUPONT, which is saved later as the second import.
            Fichier f = DatabaseTests.NewFile();
            DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT");
            // The broken file is the template. The first Next starts its import, and Until waits
            // for the report page.
            FormWizardNewFile form = Open(TwoNormes(), FormWizardNewFile.Action.Import, Broken());
            WizardForm wizard = Get<WizardForm>(form, "wizardNewFileForm");
            wizard.Next();
            Until(wizard, "wizardPageReport");
            // After a fatal import, Back returns to the import page, where Back itself is
            // disabled.
            wizard.Back();
            Assert.Equal("wizardPageImport", wizard.SelectedPage.Name);
            Assert.False(wizard.BackEnabled);

            // The path box is replaced by a file that imports cleanly.
            Get<TextBox>(form, "txtFilePath").Text = Save(f);
            wizard.Next();
            // With the default choice kept on the norme-change page, the content comes out
            // unchanged; it is compared as text.
            Until(wizard, "wizardPageChangeNorme");
            wizard.Next();
            Assert.Equal("wizardPageEndNew", wizard.SelectedPage.Name);
            Assert.Equal(DatabaseTests.Text(f), DatabaseTests.Text(form.ResultDatabase));

            wizard.Back();
            // The upgrade path asks for a target norme, so P02 is selected in the combo by its
            // code.
            Get<RadioButton>(form, "radioButtonUpgrade").Checked = true;
            wizard.Next();
            ComboBox cmbNorme = Get<ComboBox>(form, "cmbNorme");
            cmbNorme.SelectedItem = cmbNorme.Items.Cast<NormeFile>().Single(n => n.Nom == "EXEMPLE-P02");
            wizard.Next();
            Assert.Equal("wizardPageEndNew", wizard.SelectedPage.Name);
            wizard.Next();
            Assert.Equal("EXEMPLE-P02", form.ResultDatabase.Norme);
            // The salarié's name rubric survives the move to the other norme.
            Assert.Contains("S21.G00.30.002,'DUPONT'", DatabaseTests.Text(form.ResultDatabase));
        }

        [Fact]
        public void AMergeRefusesOneFileAFileInErrorAndMixedNormesThenMerges()
        {
            NormeFileCollection normes = TwoNormes();
            NormeFile p01 = normes.GetNormeFile("EXEMPLE-P01");
            FormWizardNewFile form = Open(normes, FormWizardNewFile.Action.Merge);
            WizardForm wizard = Get<WizardForm>(form, "wizardNewFileForm");
            // The grid's data source is the list of merge sources, so adding to it stands in for
            // the Add button.
            IList sources = (IList)Get<GridControl>(form, "gridControlSources").DataSource;
            // A single source is refused as too few.
            Add(sources, normes, Etablissement(p01, "00011"));
            Assert.Equal(Resources.MergeNeed2Files, Refused(wizard));
            // The broken file fails to load and blocks the merge; RemoveAt(1) then takes it out
            // again.
            Add(sources, normes, Broken());
            Assert.Equal(Resources.MergeNotLoaded, Refused(wizard));
            sources.RemoveAt(1);
            // A file of the other norme is refused as a mismatch, then removed the same way.
            Add(sources, normes, Etablissement(normes.GetNormeFile("EXEMPLE-P02"), "00022"));
            Assert.Equal(Resources.NormeMismatch, Refused(wizard));
            sources.RemoveAt(1);

            // Two P01 files can be merged; the result keeps both établissements in the order they
            // were added, 00011 then 00022.
            Add(sources, normes, Etablissement(p01, "00022"));
            wizard.Next();
            Until(wizard, "wizardPageEndNew");
            wizard.Next();
            Assert.Equal(new[] { "00011", "00022" }, form.ResultDatabase.GetSousGroupes("S21.G00.11").Select(sg => sg.GetRubrique("S21.G00.11.001").Value));
        }
    }
}
