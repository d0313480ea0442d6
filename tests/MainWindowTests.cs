/*
 * Covers the main window's basic life cycle: starting empty, opening a saved database read-only,
 * importing a declaration text, saving through the close prompt and creating a file with the
 * wizard. SavedSample builds a file with DUPONT and MARTIN, exports it to a temporary .sdb and
 * returns the path; the modes tests reuse it. The tests work through MainWindow's helpers to open
 * the window, wait, reach named members and answer message boxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EditeurSOLROBEX;
using EditeurSOLROBEX.Controls;
using SOLROBEX.Database;
using SOLROBEX.File;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class MainWindowTests
    {
        public static string SavedSample()
        {
            Fichier f = DatabaseTests.NewFile();
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            DatabaseTests.AddSalarie(etablissement, "DUPONT");
            DatabaseTests.AddSalarie(etablissement, "MARTIN");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdb");
            Assert.True(new FileFormatDB(null) { Database = f, Norme = f.NormeFile }.Export(path, null, true));
            return path;
        }

        [Fact]
        public void StartsWithoutAFileThenOpensADatabaseWithItsTreeAndGrid()
        {
            FormMain form = MainWindow.Open();
            Assert.Null(MainWindow.File(form));
            // With no file loaded the title is just the product name.
            Assert.Equal(form.ProductName, form.Text);
            form.Close();

            string path = SavedSample();
            form = MainWindow.Open("-readonly", path);
            MainWindow.Pump(() => MainWindow.File(form) != null);
            TreeViewSOLROBEX tree = MainWindow.Get<TreeViewSOLROBEX>(form, "treeView");
            Assert.Equal(new[] { "Envoi", "Déclaration" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // RefreshAll(null) must rebuild the same top nodes.
            tree.RefreshAll(null);
            Assert.Equal(new[] { "Envoi", "Déclaration" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            TreeNode salaries = tree.Nodes[1].Nodes[0].Nodes[0].Nodes[0];
            Assert.IsType<TreeNodeVirtual>(salaries);
            // Selecting the salariés node's second child fills the rubrique grid, whose row 1
            // displays MARTIN.
            tree.SelectedNode = salaries.Nodes[1];
            DevExpress.XtraGrid.Views.Grid.GridView grid = MainWindow.Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView");
            Assert.Equal("MARTIN", ((BindableRubrique)grid.GetRow(1)).ValueDisplay);
            // ShowEditor puts exactly one editor control inside the grid.
            grid.ShowEditor();
            Assert.Single(MainWindow.Get<Control>(form, "gridControl").Controls);
            Assert.Equal(path, MainWindow.Get<string>(form, "currentFilePath"));
            Assert.Contains(path, form.Text);
            form.Close();
        }

        [Fact]
        public void OpensADeclarationTextAsANewBaseAndRefusesAnUnknownFile()
        {
            Fichier f = DatabaseTests.NewFile();
            string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dsn");
            // Written in ISO-8859-1 with any leading byte order mark dropped.
            System.IO.File.WriteAllText(text, DatabaseTests.Text(f).TrimStart('\uFEFF'), System.Text.Encoding.GetEncoding("ISO-8859-1"));
            FormMain form = MainWindow.Open();
            MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "ImportFileFromPath", text, text, null, true, ReplaceRuleToApply.None));
            MainWindow.Pump(() => MainWindow.File(form) != null);
            // A base built from an imported text has no current path.
            Assert.Null(MainWindow.Get<string>(form, "currentFilePath"));
            // Importing round-trips: the loaded file writes back the same text.
            Assert.Equal(DatabaseTests.Text(f), DatabaseTests.Text(MainWindow.File(form)));

            string unknown = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            System.IO.File.WriteAllText(unknown, "rien de connu");
            Fichier before = MainWindow.File(form);
            // An unrecognised file shows one box and leaves the loaded file in place.
            string[] boxes = MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "ImportFileFromPath", unknown, unknown, null, false, ReplaceRuleToApply.None));
            Assert.Single(boxes);
            Assert.Same(before, MainWindow.File(form));
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void SavesAndClosesAskingFirstWithCancelKeepingTheFile()
        {
            FormMain form = MainWindow.Open(SavedSample());
            MainWindow.Pump(() => MainWindow.File(form) != null);
            Fichier f = MainWindow.File(form);
            f.SousGroupes[0].GetOrCreateRubrique(f.SousGroupes[0].Structure.GetRubrique("S10.G00.00.002")).Value = "AUTRE";
            // IsSaved is set to false through reflection, so closing will ask about saving.
            form.GetType().GetProperty("IsSaved").SetValue(form, false);

            // Cancel on that question keeps the window open with the same file.
            string[] asked = MainWindow.Answering(DialogResult.Cancel, form.Close);
            Assert.Single(asked);
            Assert.False(form.IsDisposed);
            Assert.Same(f, MainWindow.File(form));

            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdb");
            // Saving to a new path returns OK, marks the file saved and writes the new value.
            Assert.Equal(DialogResult.OK, MainWindow.Call(form, "Save", copy));
            Assert.True(form.IsSaved);
            Assert.Contains("AUTRE", System.IO.File.ReadAllText(copy));

            // Once saved, closing asks nothing and disposes the window.
            Assert.Empty(MainWindow.Answering(DialogResult.Cancel, form.Close));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void NewOpensTheWizardAndAttachesItsFile()
        {
            FormMain form = MainWindow.Open();
            using (Timer drive = new Timer { Interval = 100 })
            {
                // Each tick presses Next on the wizard while it is open, until NouveauFichier
                // returns.
                drive.Tick += (s, e) =>
                {
                    Form wizardForm = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is EditeurSOLROBEX.WizardNewFile.FormWizardNewFile);
                    if (wizardForm != null)
                        ((Tools.Form.Wizard.WizardForm)wizardForm.Controls.Find("wizardNewFileForm", true).Single()).Next();
                };
                drive.Start();
                MainWindow.Call(form, "NouveauFichier");
            }
            Fichier f = MainWindow.File(form);
            // The file from the wizard uses the sample norme and starts unsaved.
            Assert.Equal("EXEMPLE-P01", f.Norme);
            Assert.False(form.IsSaved);
            MainWindow.Answering(DialogResult.No, form.Close);
        }
    }
}
