/*
 * Runs the main window's editing jobs against a real FormMain. Each test opens a freshly saved
 * sample file and acts through the form's private handlers, reached by reflection through
 * MainWindow. It then checks both the Fichier and the tree that shows it. Select, Drop, Editor and
 * Edit call the handlers a click, a drag or a grid edit would reach, since no real input is sent.
 * Background work is waited for with MainWindow.Pump, and each test ends with Close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EditeurSOLROBEX;
using EditeurSOLROBEX.Controls;
using EditeurSOLROBEX.Properties;
using EditeurSOLROBEX.Utilities;
using SOLROBEX.Database;
using SOLROBEX.File;
using Xunit;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace SOLROBEX.Tests
{
    /// <summary>
    /// The editing jobs of the main window on a saved file: DUPONT (with a contract) and MARTIN
    /// under the one establishment.
    /// </summary>
    public class MainWindowEditTests
    {
        /// <summary>
        /// Set by Open. xUnit builds a new instance for each test, so each test gets its own
        /// window.
        /// </summary>
        private FormMain form;
        private TreeViewSOLROBEX tree;

        /// <summary>
        /// Read through the form's CurrentDB each time, so it follows whichever file the form holds
        /// at that moment.
        /// </summary>
        private Fichier File { get { return MainWindow.File(form); } }
        private SousGroupe Etablissement { get { return File.GetSousGroupes("S21.G00.11").First(); } }
        /// <summary>
        /// A fixed path through the tree: the first child of the first establishment node, under
        /// the second root. It is a group node whose children are the salariés.
        /// </summary>
        private TreeNode Salaries { get { return tree.Nodes[1].Nodes[0].Nodes[0].Nodes[0]; } }
        private GridView Grid { get { return MainWindow.Get<GridView>(form, "gridView"); } }

        /// <summary>
        /// Names reads the data and Texts reads the tree, so a test can check that the tree mirrors
        /// the file after each change.
        /// </summary>
        private static string[] Names(SousGroupe sg)
        {
            return sg.SousGroupes.Select(s => s.DisplayString).ToArray();
        }

        private static string[] Texts(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private void Open()
        {
            Fichier f = DatabaseTests.NewFile();
            SousGroupe etablissement = f.GetSousGroupes("S21.G00.11").Single();
            DatabaseTests.AddSalarie(etablissement, "DUPONT").AddSousGroupe("S21.G00.40");
            DatabaseTests.AddSalarie(etablissement, "MARTIN");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdb");
            // The file is saved in the native format and opened from the command line.
            Assert.True(new FileFormatDB(null) { Database = f, Norme = f.NormeFile }.Export(path, null, true));
            form = MainWindow.Open(path);
            // Waits until the form holds the file and its Dirty status is None.
            MainWindow.Pump(() => File != null && File.Dirty == Fichier.DirtyStatus.None);
            tree = MainWindow.Get<TreeViewSOLROBEX>(form, "treeView");
        }

        /// <summary>
        /// Selects the node with the tree focused, as a click does, and lets the actions follow.
        /// </summary>
        private void Select(TreeNode node)
        {
            tree.SelectedNode = node;
            tree.Focus();
            MainWindow.Pump(() => tree.Focused);
            // Runs the clipboard timer's handler at once, so the toolbar buttons the tests check
            // already match the new selection.
            MainWindow.Call(form, "timerClipboard_Tick", null, EventArgs.Empty);
        }

        private bool Enabled(string button)
        {
            return MainWindow.Get<ToolStripButton>(form, button).Enabled;
        }

        private void Close()
        {
            // Every box that closing opens is answered No.
            MainWindow.Answering(DialogResult.No, form.Close);
        }

        [Fact]
        public void CopiesAndCutsASalarieThenPastesItOnlyWhereItsCodeIsAccepted()
        {
            Open();
            Select(Salaries.Nodes[1]);
            Assert.True(Enabled("copyToolStripButton") && Enabled("cutToolStripButton"));
            // Copy succeeds on a salarié. Paste stays disabled on a salarié node, and pasting
            // there changes nothing.
            Assert.True((bool)MainWindow.Call(form, "ClipboardCopy"));
            Assert.False(Enabled("pasteToolStripButton"));
            MainWindow.Call(form, "ClipboardPaste");
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, Names(Etablissement));

            Select(Salaries);
            // The group node accepts the salarié code. The copy is appended at the end, selected
            // in the tree, and the form becomes unsaved.
            Assert.True(Enabled("pasteToolStripButton"));
            MainWindow.Call(form, "ClipboardPaste");
            Assert.Equal(new[] { "DUPONT", "MARTIN", "MARTIN" }, Names(Etablissement));
            Assert.Equal(new[] { "DUPONT", "MARTIN", "MARTIN" }, Texts(Salaries));
            Assert.Same(Etablissement.SousGroupes[2], tree.SelectedNode.Tag);
            Assert.False(form.IsSaved);

            Select(Salaries.Nodes[0]);
            // Cut then paste moves DUPONT to the end with his contract, instead of adding a copy.
            MainWindow.Call(form, "ClipboardCut");
            Select(Salaries);
            MainWindow.Call(form, "ClipboardPaste");
            Assert.Equal(new[] { "MARTIN", "MARTIN", "DUPONT" }, Texts(Salaries));
            Assert.Single(Etablissement.SousGroupes[2].SousGroupes);
            Close();
        }

        [Fact]
        public void DeletesASalarieOnlyOnceConfirmedAndNeverTheLastEstablishment()
        {
            Open();
            Select(tree.Nodes[1].Nodes[0].Nodes[0]);
            // The only establishment cannot be deleted. Its button is off, and DeleteNode(true)
            // asks nothing and removes nothing.
            Assert.False(Enabled("DelToolStripButton"));
            Assert.Empty(MainWindow.Answering(DialogResult.Yes, () => MainWindow.Call(form, "DeleteNode", true)));
            Assert.NotNull(Etablissement);

            Select(Salaries.Nodes[1]);
            Assert.True(Enabled("DelToolStripButton"));
            // Answering No to the one confirmation keeps both salariés. Answering Yes removes
            // MARTIN from the file and the tree, keeps a node selected and refreshes the grid.
            Assert.Single(MainWindow.Answering(DialogResult.No, () => MainWindow.Call(form, "DeleteNode", true)));
            Assert.Equal(2, Etablissement.SousGroupes.Count);
            Select(Salaries.Nodes[1]);
            MainWindow.Answering(DialogResult.Yes, () => MainWindow.Call(form, "DeleteNode", true));
            Assert.Equal(new[] { "DUPONT" }, Names(Etablissement));
            Assert.Equal(new[] { "DUPONT" }, Texts(Salaries));
            Assert.NotNull(tree.SelectedNode);
            Assert.NotEqual("MARTIN", ((BindableRubrique)Grid.GetRow(1)).ValueDisplay);
            Close();
        }

        [Fact]
        public void MovesASalarieDownThenUpAmongItsSiblings()
        {
            Open();
            Select(Salaries.Nodes[0]);
            // Up is off for the first sibling. Moving down swaps the pair in the file and the tree
            // and marks the form unsaved.
            Assert.True(Enabled("toolStripButtonDown"));
            Assert.False(Enabled("toolStripButtonUp"));
            MainWindow.Call(form, "toolStripMenuItemDown_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "MARTIN", "DUPONT" }, Names(Etablissement));
            Assert.Equal(new[] { "MARTIN", "DUPONT" }, Texts(Salaries));
            Assert.False(form.IsSaved);
            Select(Salaries.Nodes[1]);
            MainWindow.Call(form, "toolStripMenuItemUp_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, Texts(Salaries));
            Close();
        }

        private void Drop(TreeNode source, TreeNode target, int keyState)
        {
            // Aims at the middle of the target node, converted to screen coordinates as
            // DragEventArgs carry them.
            Rectangle r = target.Bounds;
            Point p = tree.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            DragEventArgs e = new DragEventArgs(new DataObject(source), keyState, p.X, p.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            // DragOver sets the effect from the key state. DragDrop follows only when an effect is
            // allowed.
            MainWindow.Call(form, "treeView_DragOver", tree, e);
            if (e.Effect != DragDropEffects.None)
                MainWindow.Call(form, "treeView_DragDrop", tree, e);
        }

        [Fact]
        public void DragsASalarieCopyingWithCtrlAndMovingWithout()
        {
            Open();
            // Key state 1 is the left button alone: dropping MARTIN on his own group leaves two
            // salariés. Adding 8, the Ctrl key, copies him.
            Drop(Salaries.Nodes[1], Salaries, 1);
            Assert.Equal(2, Etablissement.SousGroupes.Count);
            Drop(Salaries.Nodes[1], Salaries, 1 | 8);
            Assert.Equal(new[] { "DUPONT", "MARTIN", "MARTIN" }, Texts(Salaries));

            // A second establishment is added straight to the data. Dropping DUPONT on its node
            // moves him into it and selects him there.
            SousGroupe second = Etablissement.Parent.AddSousGroupe("S21.G00.11");
            Drop(Salaries.Nodes[0], tree.Nodes[1].Nodes[0].Nodes[1], 1);
            Assert.Equal(new[] { "MARTIN", "MARTIN" }, Names(Etablissement));
            Assert.Equal(new[] { "DUPONT" }, Names(second));
            Assert.Same(second.SousGroupes[0], tree.SelectedNode.Tag);
            Assert.False(form.IsSaved);
            Close();
        }

        private static void Click(ContextMenuStrip menu, Func<ToolStripItem, bool> which)
        {
            menu.Items.Cast<ToolStripItem>().Single(which).PerformClick();
        }

        [Fact]
        public void TreeMenuDuplicatesAddsDefersAndDeletesAndAddsOnAGroupNode()
        {
            Open();
            SousGroupe dupont = Etablissement.SousGroupes[0];
            // The menu built for DUPONT's node is used for two clicks. Duplicating appends a copy
            // with its contract. The entry tagged with the contract code adds a second contract.
            ContextMenuStrip menu = HelperTreeView.CreateMenu(dupont, Salaries.Nodes[0], form.Documentation, form.Arguments, false);
            Click(menu, i => i.Text == Resources.DuplicateNoCode);
            Assert.Equal(new[] { "DUPONT", "MARTIN", "DUPONT" }, Texts(Salaries));
            Assert.Single(Salaries.Nodes[2].Nodes);
            Assert.False(form.IsSaved);
            Click(menu, i => i.Tag is AddableSousGroupe && ((AddableSousGroupe)i.Tag).Code == "S21.G00.40");
            Assert.Equal(2, dupont.SousGroupes.Count);
            Assert.Equal(2, Salaries.Nodes[0].Nodes.Count);

            SousGroupe contrat = dupont.SousGroupes[0];
            // The Defer entry of the contract's own menu marks it delayed.
            Click(HelperTreeView.CreateMenu(contrat, Salaries.Nodes[0].Nodes[0], form.Documentation, form.Arguments, false), i => i.Text == Resources.Defer);
            Assert.True(contrat.Delayed);

            ContextMenuStrip copyMenu = HelperTreeView.CreateMenu(Etablissement.SousGroupes[2], Salaries.Nodes[2], form.Documentation, form.Arguments, false);
            // Deleting from the menu asks once, and Yes removes the copy.
            Assert.Single(MainWindow.Answering(DialogResult.Yes, () => Click(copyMenu, i => i.Text == Resources.SuppressNoCode)));
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, Texts(Salaries));

            // The group node has its own menu, whose add entry appends a salarié.
            Click(HelperTreeView.CreateMenuGroup(File, Salaries, form.Documentation, form.Arguments, false), i => i.Tag is AddableSousGroupe);
            Assert.Equal(3, Salaries.Nodes.Count);
            Close();
        }

        [Fact]
        public void DelayedRadioDefersTheContractThenTheCalculationShowsItItalicGrey()
        {
            Open();
            SousGroupe contrat = Etablissement.SousGroupes[0].SousGroupes[0];
            Select(Salaries.Nodes[0].Nodes[0]);
            RadioButton delay = MainWindow.Get<RadioButton>(form, "radioButtonDelay");
            // The delay panel shows for a contract. Checking the radio defers the contract at once
            // and marks the form unsaved.
            Assert.True(MainWindow.Get<Panel>(form, "panelDelayed").Visible && delay.Enabled);
            delay.Checked = true;
            Assert.True(contrat.Delayed);
            Assert.False(form.IsSaved);
            // Waits for the calculation that follows. After it, the radio is enabled and checked
            // again and the name column is italic and grey.
            MainWindow.Pump(() => contrat.IsDelayed && delay.Enabled && delay.Checked);
            GridColumn name = MainWindow.Get<GridColumn>(form, "columnRubName");
            Assert.True(name.AppearanceCell.Font.Italic);
            Assert.Equal(SystemColors.GrayText, name.AppearanceCell.ForeColor);
            Close();
        }

        private object Editor(int row)
        {
            // Asks the form which editor it gives the value cell of that row.
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(row, MainWindow.Get<GridColumn>(form, "columnVal"), null);
            MainWindow.Call(form, "gridView_CustomRowCellEditForEditing", Grid, e);
            return e.RepositoryItem;
        }

        private void Edit(int row, object value)
        {
            // Sets the value on the row's bound object, then calls the RowUpdated handler, which
            // carries the edit to the file.
            Grid.FocusedRowHandle = row;
            ((BindableRubrique)Grid.GetRow(row)).ValueDisplay = value;
            MainWindow.Call(form, "gridView_RowUpdated", Grid, new RowObjectEventArgs(row, Grid.GetRow(row)));
        }

        [Fact]
        public void GridEditsEachNatureWithItsEditorAndTheValueReachesTheFile()
        {
            Open();
            Select(Salaries.Nodes[0].Nodes[0]);
            // The contract's rows 0, 1, 2 and 4 take a date, a list, a text and a time editor.
            Assert.Same(MainWindow.Get<object>(form, "ItemDateEdit"), Editor(0));
            Assert.Same(MainWindow.Get<object>(form, "ItemLookUpEdit"), Editor(1));
            Assert.Same(MainWindow.Get<object>(form, "ItemTextEdit"), Editor(2));
            Assert.Same(MainWindow.Get<object>(form, "ItemTimeEdit"), Editor(4));
            // 9:30 today shows as 09:30 and is stored in the file as 0930.
            Edit(4, DateTime.Today.AddHours(9.5));
            Assert.Equal("09:30", Grid.GetRowCellValue(4, MainWindow.Get<GridColumn>(form, "columnVal")));
            // 99 is not in the list. The edit is kept, and the calculation then puts the list
            // error on S21.G00.40.007.
            Edit(1, "99");
            Assert.Contains("S21.G00.40.016,'0930'", DatabaseTests.Text(File));
            MainWindow.Pump(() => File.Dirty == Fichier.DirtyStatus.None);
            Assert.Contains(Etablissement.SousGroupes[0].SousGroupes[0].GetRubrique("S21.G00.40.007").Errors, err => err.Message == "Valeur absente de la liste CONTRAT.");

            Select(Salaries.Nodes[0]);
            Edit(2, "Jean");
            // The first name is part of the node's text, so the node is renamed at once.
            Assert.Equal("DUPONT Jean", Salaries.Nodes[0].Text);
            // The calculation that follows refreshes the same rows: the next row keeps the focus.
            MainWindow.Pump(() => File.Dirty == Fichier.DirtyStatus.None && !MainWindow.Get<bool>(form, "cleanupRunning"));
            Assert.Equal(3, Grid.FocusedRowHandle);

            Select(tree.Nodes[1]);
            DevExpress.Utils.AppearanceObject ghost = new DevExpress.Utils.AppearanceObject();
            MainWindow.Call(form, "gridView_RowStyle", Grid, new RowStyleEventArgs(3, ghost));
            // The RowStyle handler draws row 3 of the selected root in the GrayText colour.
            Assert.Equal(Color.FromKnownColor(KnownColor.GrayText), ghost.ForeColor);

            Select(tree.Nodes[0]);
            SousGroupe envoi = File.SousGroupes[0];
            // S10.G00.00.001 is removed from the envoi group directly in the data. After a
            // refresh, editing row 0 creates the rubrique again with the new value.
            envoi.Rubriques.RemoveAll(r => r.Code == "S10.G00.00.001");
            MainWindow.Call(form, "RefreshForm");
            File.Calculate();
            Edit(0, "MONLOGICIEL");
            Assert.Contains("S10.G00.00.001,'MONLOGICIEL'", DatabaseTests.Text(File));
            Close();
        }

        [Fact]
        public void ShowCodesPutsTheCodesInTheTreeAndTheGrid()
        {
            Open();
            try
            {
                MainWindow.Call(form, "ShowCodes", true);
                Assert.Equal("S10.G00.00 - Envoi", tree.Nodes[0].Text);
                Assert.True(MainWindow.Get<GridColumn>(form, "columnRubCode").Visible);
            }
            finally
            {
                // Turns the codes off again even if an assertion above fails.
                MainWindow.Call(form, "ShowCodes", false);
            }
            Assert.Equal("Envoi", tree.Nodes[0].Text);
            Close();
        }

        [Fact]
        public void SortPutsTheTreeBackInTheFileOrder()
        {
            Open();
            // Reversing the list in the data leaves the tree unchanged. Trier rebuilds the tree in
            // the file's new order.
            Etablissement.SousGroupes.Reverse();
            Assert.Equal(new[] { "DUPONT", "MARTIN" }, Texts(Salaries));
            MainWindow.Call(form, "Trier");
            Assert.Equal(new[] { "MARTIN", "DUPONT" }, Texts(Salaries));
            Close();
        }

        [Fact]
        public void CalculateComputesTheFileAndSaysSo()
        {
            Open();
            Etablissement.AddSousGroupe("S21.G00.30");
            // Calculate shows one box, the end message. The computed S20.G00.05.010 reads 3 once a
            // third salarié exists.
            Assert.Equal(new[] { Resources.RecalcEndMessage }, MainWindow.Answering(DialogResult.OK, () => MainWindow.Call(form, "Calculate")));
            Assert.Equal("3", File.SousGroupes[1].GetRubrique("S20.G00.05.010").Value);
            Close();
        }

        [Fact]
        public void FindGoesToTheGroupThenItsRubriqueAndSaysWhenNothingMatches()
        {
            Open();
            ToolStripComboBox find = MainWindow.Get<ToolStripComboBox>(form, "toolStripComboBoxFind");
            find.Text = "martin";
            // Return starts the search. Waiting for the combo box to be enabled again waits for
            // the result.
            MainWindow.Call(form, "toolStripComboBoxFind_KeyDown", find, new KeyEventArgs(Keys.Return));
            MainWindow.Pump(() => find.Enabled);
            Assert.Same(Etablissement.SousGroupes[1], tree.SelectedNode.Tag);

            // F3 finds the next match inside the same salarié: his S21.G00.30.002, which becomes
            // the grid's focused row.
            MainWindow.Call(form, "FormMain_KeyDown", form, new KeyEventArgs(Keys.F3));
            MainWindow.Pump(() => find.Enabled);
            Assert.Same(Etablissement.SousGroupes[1], tree.SelectedNode.Tag);
            Assert.Equal("S21.G00.30.002", ((BindableRubrique)Grid.GetRow(Grid.FocusedRowHandle)).Code);

            // From the open editor of MARTIN's name to DUPONT's contract, then the contract's next rubrique,
            // whose value is not in its list: leaving its editor with no choice keeps it.
            SousGroupe contrat = Etablissement.SousGroupes[0].SousGroupes[0];
            contrat.GetOrCreateRubrique(contrat.Structure.GetRubrique("S21.G00.40.007")).Value = "99";
            find.Text = "contrat";
            MainWindow.Call(form, "toolStripComboBoxFind_KeyDown", find, new KeyEventArgs(Keys.Return));
            MainWindow.Pump(() => find.Enabled);
            // The contract group itself matches first, with the grid on row 0. F3 then moves to
            // its S21.G00.40.007.
            Assert.Equal(0, Grid.FocusedRowHandle);
            MainWindow.Call(form, "FormMain_KeyDown", form, new KeyEventArgs(Keys.F3));
            MainWindow.Pump(() => find.Enabled);
            Assert.Same(contrat, tree.SelectedNode.Tag);
            Assert.Equal("S21.G00.40.007", ((BindableRubrique)Grid.GetRow(Grid.FocusedRowHandle)).Code);
            Grid.FocusedRowHandle = 0;
            Assert.Equal("99", contrat.GetRubrique("S21.G00.40.007").Value);

            find.Text = "introuvable";
            string[] said = MainWindow.Answering(DialogResult.OK, () =>
            {
                // With no match, the search reports CantFind in one message box, which is answered
                // OK.
                MainWindow.Call(form, "toolStripButtonFind_Click", null, EventArgs.Empty);
                MainWindow.Pump(() => find.Enabled);
            });
            Assert.Equal(new[] { string.Format(Resources.CantFind, "introuvable") }, said);
            Close();
        }
    }
}
