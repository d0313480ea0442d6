/*
 * Drives the main window's error panel and print jobs through its own menus and handlers, on a
 * saved file with two salariés. Open builds that file, exports it to a temporary database, opens
 * the window and waits for it to load. It then leaves errors ungrouped, reapplies the filter and
 * calculates, answering the calculation's dialog with OK. Rows reads the error grid's data source
 * and Click presses a named item. Preview starts a print job while a timer reads, turns and closes
 * the preview window, so the job's call can return. Each test ends by closing the window and
 * answering No to any question.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EditeurSOLROBEX;
using EditeurSOLROBEX.Controls;
using EditeurSOLROBEX.GrillesRecap;
using SOLROBEX.Database;
using SOLROBEX.Database.Errors;
using SOLROBEX.File;
using Xunit;
using Message = SOLROBEX.Database.Message;
using Settings = EditeurSOLROBEX.Properties.Settings;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    public class MainWindowErrorsTests
    {
        /// <summary>
        /// Tool name of the control-tool message on DUPONT; rows and filters are matched against
        /// it.
        /// </summary>
        private const string Tool = "Contrôle d'exemple";

        /// <summary>
        /// The window on a file whose salarié DUPONT holds a payroll warning, a control-tool error and
        /// a CRM (MARTIN holds none), calculated, errors not grouped.
        /// </summary>
        private static FormMain Open()
        {
            Fichier f = DatabaseTests.NewFile();
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            // Only the generator warning carries a rubrique code, which the double-click test
            // later lands on; the control-tool and CRM messages carry tool names instead.
            DatabaseTests.AddSalarie(etablissement, "DUPONT").Messages = new List<Message>
            {
                new Message { Type = MessageType.Warning, Source = MessageSource.Generator, Rubrique = "S21.G00.30.002", Text = "Nom à vérifier" },
                new Message { Type = MessageType.Error, Source = MessageSource.ControlTool, Tool = Tool, Text = "NIR absent" },
                new Message { Type = MessageType.ErrorFPOC, Source = MessageSource.CRM, Tool = "CRM URSSAF", Text = "Salarié rejeté" }
            };
            // MARTIN has no messages and is there so recap and print jobs have a second salarié to
            // list.
            DatabaseTests.AddSalarie(etablissement, "MARTIN");
            // A new GUID per call, so repeated runs never reopen an older file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdb");
            // The export has to succeed before the window is opened on this path.
            Assert.True(new FileFormatDB(null) { Database = f, Norme = f.NormeFile }.Export(path, null, true));
            FormMain form = MainWindow.Open(path);
            // Later steps read the loaded file, so the test waits until the window holds it.
            MainWindow.Pump(() => MainWindow.File(form) != null);
            // The menu item is unchecked without a click, and SetFilter is then called so the grid
            // follows the unchecked state.
            MainWindow.Get<ToolStripMenuItem>(form, "grouperToolStripMenuItem").Checked = false;
            MainWindow.Call(form, "SetFilter");
            // Calculate shows a dialog; answering it with OK lets the call return.
            MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "Calculate"));
            return form;
        }

        private static List<ErrorBase> Rows(FormMain form)
        {
            // Reads the data source directly, so the result follows the current filter and
            // grouping rather than the view's sort.
            return ((IEnumerable<ErrorBase>)MainWindow.Get<GridControl>(form, "gridControlErrors").DataSource).ToList();
        }

        private static void Click(FormMain form, string item)
        {
            // PerformClick raises the item's Click event, so the same handlers run as for a user's
            // click.
            MainWindow.Get<ToolStripItem>(form, item).PerformClick();
        }

        private static TreeNode Salaries(FormMain form)
        {
            // The second top node is Déclaration; three first-child steps below it reach the
            // virtual node that holds the salariés in this sample.
            return MainWindow.Get<TreeViewSOLROBEX>(form, "treeView").Nodes[1].Nodes[0].Nodes[0].Nodes[0];
        }

        /// <summary>
        /// Runs a print job, turns its preview's orientation and closes it; returns the rows of the
        /// grid printed (the hidden print grid, else the named one).
        /// </summary>
        private static IList Preview(FormMain form, string grid, string method, params object[] args)
        {
            // Stays null if no preview window appears before the job returns.
            IList rows = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while the print
            // call shows its modal preview.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The preview is found by its title prefix; ticks before it appears do
                    // nothing.
                    Form preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("Aperçu"));
                    if (preview == null)
                        return;
                    // A job may add its own grid directly to the form; when exactly one
                    // GridControl sits there it is read, otherwise the named grid. More than one
                    // would throw.
                    GridView view = (GridView)(form.Controls.OfType<GridControl>().SingleOrDefault() ?? MainWindow.Get<GridControl>(form, grid)).MainView;
                    // Rows are read through the view, so they come in the order and filter of what
                    // is printed.
                    rows = Enumerable.Range(0, view.RowCount).Select(view.GetRow).ToList();
                    // The preview toolbar's second item turns the orientation, which the preview
                    // test checks through the Landscape setting.
                    preview.Controls.OfType<ToolStrip>().Single().Items[1].PerformClick();
                    // Closing the preview lets the job's call return, after which the timer is
                    // disposed.
                    preview.Close();
                };
                timer.Start();
                MainWindow.Call(form, method, args);
            }
            return rows;
        }

        [Fact]
        public void ErrorsPanelListsEverySourceWithItsIconAndTheStatusBarCountsThemInRed()
        {
            FormMain form = Open();
            List<ErrorBase> rows = Rows(form);
            Assert.Contains(rows, e => e.Tool == Tool && e.Message == "NIR absent");
            // Generator rows are expected to show the ToolName that a Generator message reports.
            Assert.Contains(rows, e => e.Tool == new Message { Source = MessageSource.Generator }.ToolName && e.Message == "Nom à vérifier");
            // None of the messages added in Open has the Editor source, so this row on
            // S21.G00.30.001 comes from calculating the file itself.
            Assert.Contains(rows, e => e.Tool == new Message { Source = MessageSource.Editor }.ToolName && e.SourceCode == "S21.G00.30.001");
            ErrorInfo icon = new ErrorInfo();
            // GetError fills the ErrorInfo from the row; a CRM row must map to the User1 icon
            // type.
            rows.Single(e => e.Tool == "CRM URSSAF").GetError(icon);
            Assert.Equal(ErrorType.User1, icon.ErrorType);

            ToolStripStatusLabel count = MainWindow.Get<ToolStripStatusLabel>(form, "lblInfoErrors");
            // The label is the row count followed by erreurs: with 4 rows it reads "4 erreurs".
            Assert.Equal(rows.Count + " erreurs", count.Text);
            // With errors present the count is shown in red.
            Assert.Equal(Color.Red, count.ForeColor);
            // The file holds a CRM message, and the CRM filter entry is then available.
            Assert.True(MainWindow.Get<ToolStripMenuItem>(form, "CRMFilterToolStripMenuItem").Available);
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void GroupMergesByElementAndEachFilterHidesItsSourceWithMenuAndToolbarInStep()
        {
            FormMain form = Open();
            Click(form, "grouperToolStripMenuItem");
            List<ErrorBase> rows = Rows(form);
            // The key is the rubrique for an ErrorRubrique, else the sous-groupe; as many distinct
            // keys as rows means no element appears twice after grouping.
            Assert.Equal(rows.Count, rows.Select(e => (object)(e as ErrorRubrique)?.Rubrique ?? e.SousGroupe).Distinct().Count());
            // Clicked again to go back to ungrouped rows before the filters are checked.
            Click(form, "grouperToolStripMenuItem");

            // Turning CRM off on the toolbar must uncheck the menu entry, and turning internal
            // control off in the menu must uncheck the toolbar button.
            Click(form, "toolStripButtonFilterErrorCRM");
            Assert.False(MainWindow.Get<ToolStripMenuItem>(form, "CRMFilterToolStripMenuItem").Checked);
            Click(form, "controleInterneFilterToolStripMenuItem");
            Assert.False(MainWindow.Get<ToolStripButton>(form, "toolStripButtonFilterErrorInterne").Checked);
            // Only the control-tool and generator messages remain: the CRM row and the editor's
            // own row are hidden.
            Assert.Equal(new[] { "NIR absent", "Nom à vérifier" }, Rows(form).Select(e => e.Message).OrderBy(m => m));
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void DoubleClickGoesToTheRubriqueInErrorAndTheMenuOffersItsDocumentationOnlyOnARow()
        {
            FormMain form = Open();
            GridView view = MainWindow.Get<GridView>(form, "gridViewErrors");
            // The search below needs every row of the data source in the view, so it waits until
            // the counts match.
            MainWindow.Pump(() => view.RowCount == Rows(form).Count);
            // Focuses the generator warning, the only row tied to S21.G00.30.002.
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((ErrorBase)view.GetRow(i)).Message == "Nom à vérifier");
            MainWindow.Call(form, "gridViewErrors_DoubleClick", view, EventArgs.Empty);
            // Navigation selects DUPONT's sous-groupe.
            Assert.Equal("DUPONT", MainWindow.Get<SousGroupe>(form, "SelectedGroupe").DisplayString);
            GridView grid = MainWindow.Get<GridView>(form, "gridView");
            // The main grid then focuses the rubrique named by the message.
            Assert.Equal("S21.G00.30.002", ((BindableRubrique)grid.GetRow(grid.FocusedRowHandle)).Code);

            DataGridView cells = MainWindow.Get<GridControl>(form, "gridControlErrors").Controls.OfType<DataGridView>().Single();
            // The hosted cell control gives the screen rectangle of the focused row, used to build
            // hit points.
            Rectangle row = cells.GetRowDisplayRectangle(cells.CurrentCell.RowIndex, true);
            ToolStripMenuItem cahier = MainWindow.Get<ToolStripMenuItem>(form, "cahierTechniqueToolStripMenuItem1");
            // A point inside the focused row enables the documentation entry.
            MainWindow.Call(form, "gridViewErrors_PopupMenuShowing", view, new PopupMenuShowingEventArgs(view.CalcHitInfo(new Point(row.X + 50, row.Y + 5))));
            Assert.True(cahier.Enabled);
            // A point at height 2, above the rows, hits no row and disables the entry.
            MainWindow.Call(form, "gridViewErrors_PopupMenuShowing", view, new PopupMenuShowingEventArgs(view.CalcHitInfo(new Point(row.X + 50, 2))));
            Assert.False(cahier.Enabled);
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void ErrorReportExportsWriteEachFormatAndHandItToTheSystemOpener()
        {
            // A stand-in opener: the system's would open windows on the test display.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The script appends the path it receives to a file named opened next to it, one line
            // per call.
            System.IO.File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"$(dirname \"$0\")/opened\"\n");
            // Made executable and waited on, so it can run before the first export finishes.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Put first on PATH, so this xdg-open is found before the system's.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            FormMain form = Open();
            // Paired arrays: the n-th format is written to the n-th file name.
            string[] formats = { "Xls", "HTML", "PDF", "RTF" }, files = { "rapport.xlsx", "rapport.html", "rapport.pdf", "rapport.rtf" };
            using (Timer timer = new Timer { Interval = 100 })
            {
                int n = 0;
                Form done = null;
                timer.Tick += (s, e) =>
                {
                    // The dialog last filled is skipped, so one still closing is not filled a
                    // second time.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f != done);
                    if (dialog == null)
                        return;
                    done = dialog;
                    // The editable combo is the file-name box; n advances once per dialog, so the
                    // four exports get the four names in call order.
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(dir, files[n++]);
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                // Each call blocks on its save dialog, which the timer fills and accepts.
                foreach (string format in formats)
                    MainWindow.Call(form, "ExportReportAs" + format);
            }
            // PATH is restored once all four exports have returned.
            Environment.SetEnvironmentVariable("PATH", path);
            // Four lines in opened means each export handed its file to the opener.
            MainWindow.Pump(() => System.IO.File.Exists(Path.Combine(dir, "opened")) && System.IO.File.ReadAllLines(Path.Combine(dir, "opened")).Length == 4);
            Assert.All(files, f => Assert.True(new FileInfo(Path.Combine(dir, f)).Length > 0));
            Assert.Contains("NIR absent", System.IO.File.ReadAllText(Path.Combine(dir, "rapport.html")));
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void ErrorReportPreviewIsBuiltAndKeepsTheChosenOrientation()
        {
            FormMain form = Open();
            // Starting in portrait makes the flip by the preview's toolbar visible.
            Settings.Default.Landscape = false;
            // The printed rows match the error grid's rows.
            Assert.Equal(Rows(form).Count, Preview(form, "gridControlErrors", "PrintReport", true).Count);
            Assert.True(Settings.Default.Landscape);
            // Put back to portrait for later tests.
            Settings.Default.Landscape = false;
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void PrintJobsPreviewTheGridTheSelectionAllRubriquesAndTheRecap()
        {
            FormMain form = Open();
            TreeViewSOLROBEX tree = MainWindow.Get<TreeViewSOLROBEX>(form, "treeView");
            // Selects the first child of the salariés node; ImprimerSel then prints five rows for
            // it.
            tree.SelectedNode = Salaries(form).Nodes[0];
            Assert.Equal(5, Preview(form, "gridControl", "ImprimerSel").Count);
            // With the salariés node selected, ImprimerSelChilds prints one row per child here,
            // DUPONT then MARTIN by Parent.
            tree.SelectedNode = Salaries(form);
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, Preview(form, "gridControl", "ImprimerSelChilds").Cast<BindableRubrique>().Select(r => r.Parent));
            // ImprimerAll covers the whole file, envoi rubriques included.
            List<BindableRubrique> all = Preview(form, "gridControl", "ImprimerAll").Cast<BindableRubrique>().ToList();
            Assert.Contains(all, r => r.Code == "S10.G00.00.006" && r.Location == "Envoi");
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, all.Where(r => r.Code == "S21.G00.30.002").Select(r => r.Parent));
            // The recap prints two rows, matching the two salariés.
            Assert.Equal(2, Preview(form, "gridControl", "ImprimerEtatRecap").Count);
            // No print grid is left directly on the form after the jobs.
            Assert.Empty(form.Controls.OfType<GridControl>());

            tree.SelectedNode = null;
            // With no node selected, the job shows exactly one box, answered with OK.
            Assert.Single(MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "ImprimerSelChilds")));
            // Both orientation settings are put back after the previews flipped them.
            Settings.Default.Landscape = false;
            Settings.Default.LandscapeRecap = true;
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void RecapGridOfAGroupNodeShowsItsLayoutSavesItAndDoubleClickGoesToTheSubGroup()
        {
            FormMain form = Open();
            // Selecting the salariés node swaps the main grid to the recap view.
            MainWindow.Get<TreeViewSOLROBEX>(form, "treeView").SelectedNode = Salaries(form);
            GridControl grid = MainWindow.Get<GridControl>(form, "gridControl");
            Assert.IsType<GridViewRecap>(grid.MainView);
            // Two sous-groupes in the recap source, matching the two salariés.
            Assert.Equal(2, ((DataSourceRecap)grid.DataSource).Count);
            Assert.Equal("Identité des salariés", MainWindow.Get<ComboModelesRecap>(form, "cboChoixModeleGridRecap").Text);

            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            Rectangle martin = cells.GetRowDisplayRectangle(1, true);
            // The handler gets EventArgs.Empty with no coordinates, so the cursor is moved to the
            // middle of the second row, MARTIN's.
            Cursor.Position = cells.PointToScreen(new Point(martin.X + martin.Width / 2, martin.Y + martin.Height / 2));
            MainWindow.Call(form, "OnGridControlDoubleClick", grid, EventArgs.Empty);
            Assert.Equal("MARTIN", MainWindow.Get<SousGroupe>(form, "SelectedGroupe").DisplayString);

            // Cleared so the check below sees only what closing the window saves.
            Settings.Default.Layouts = null;
            MainWindow.Answering(DialogResult.No, form.Close);
            // Closing stored a recap layout for this norme and the S21.G00.30 group.
            Assert.True(ParametrageLayoutGridRecap.Instance().ExistLayout("EXEMPLE-P01", "S21.G00.30"));
        }

        [Fact]
        public void FilterKeepsTheListedToolsWhateverTheCaseAndMergingKeepsTheWorstOfEachElement()
        {
            Fichier f = DatabaseTests.NewFile();
            DatabaseTests.AddSalarie(f.GetSousGroupes("S21.G00.11").Single(), "DUPONT").Messages = new List<Message>
            {
                new Message { Type = MessageType.Information, Source = MessageSource.ControlTool, Tool = "Outil A", Text = "info" },
                new Message { Type = MessageType.Warning, Source = MessageSource.ControlTool, Tool = "Outil B", Text = "avert" },
                new Message { Type = MessageType.Warning, Source = MessageSource.ControlTool, Tool = "Outil A", Rubrique = "S21.G00.30.002", Text = "nom" }
            };
            // Calculate builds the error list that SetFilter works on.
            f.Calculate();
            // Tool names match whatever the case: "outil a" keeps both Outil A messages, unmerged.
            f.Errors.SetFilter(new BindingListErrors.ErrorFilter { MergeRubrics = false, Tools = { "outil a" } });
            Assert.Equal(new[] { "info", "nom" }, f.Errors.BindingList.Select(e => e.Message).OrderBy(m => m));
            // Without MergeRubrics set, the result is merged: on the sous-groupe the info and the
            // warning avert fold into the worse one, avert, while nom stays alone on its rubrique.
            f.Errors.SetFilter(new BindingListErrors.ErrorFilter { Tools = { "Outil A", "Outil B" } });
            Assert.Equal(new[] { "avert", "nom" }, f.Errors.BindingList.Select(e => e.Message).OrderBy(m => m));
            // A filter that lists no tools keeps nothing.
            f.Errors.SetFilter(new BindingListErrors.ErrorFilter());
            Assert.Empty(f.Errors.BindingList);
        }
    }
}
