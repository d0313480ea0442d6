/*
 * Shows one page at a time by toggling Visible on the members of Pages, which are not added to
 * Controls here. ShowPage is the only place where the selected page changes: it resets the Back
 * and Next buttons and raises AfterSwitchPages, while Switch puts BeforeSwitchPages and a range
 * check in front of it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Tools.Form.Wizard
{
    /// <summary>
    /// Assistant : montre une page de Pages à la fois, au-dessus d'une barre de boutons
    /// Précédent / Suivant (Terminer sur une page de fin) / Annuler.
    /// Back et Next proposent la page voisine ; BeforeSwitchPages peut rediriger le changement
    /// (NewIndex), ou l'annuler en remettant NewIndex à OldIndex. Terminer ferme la fenêtre avec
    /// DialogResult.OK, Annuler avec DialogResult.Cancel.
    /// </summary>
    public class WizardForm : UserControl
    {
        /// <summary>
        /// Handlers may overwrite NewIndex; Switch reads it only after every handler has run, so
        /// the last write wins.
        /// </summary>
        public class BeforeSwitchPagesEventArgs : EventArgs
        {
            public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex)
            {
                OldIndex = oldIndex;
                NewIndex = newIndex;
            }

            public int OldIndex { get; private set; }

            public int NewIndex { get; set; }
        }

        /// <summary>
        /// OldIndex is -1 when no page was shown before, as for the first ShowPage at load.
        /// </summary>
        public class AfterSwitchPagesEventArgs : EventArgs
        {
            public AfterSwitchPagesEventArgs(int oldIndex, int newIndex)
            {
                OldIndex = oldIndex;
                NewIndex = newIndex;
            }

            public int OldIndex { get; private set; }

            public int NewIndex { get; private set; }
        }

        public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);

        public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);

        public event BeforeSwitchPagesEventHandler BeforeSwitchPages;

        public event AfterSwitchPagesEventHandler AfterSwitchPages;

        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly Button buttonBack = new Button();
        private readonly Button buttonNext = new Button();
        private readonly Button buttonCancel = new Button();
        private WizardPage selectedPage;

        public WizardForm()
        {
            Panel bar = new Panel();
            bar.Dock = DockStyle.Bottom;
            bar.Height = 48;
            bar.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, bar.Width, 0);
            // Offsets run from the bar's right edge to the button's left edge; with 75-pixel
            // buttons, Back ends 5 pixels before Next, Next ends 13 before Cancel, and Cancel ends
            // 12 pixels from the edge.
            AddButton(bar, buttonBack, "< Précédent", 255, (s, e) => Back());
            AddButton(bar, buttonNext, "Suivant >", 175, (s, e) => Next());
            AddButton(bar, buttonCancel, "Annuler", 87, (s, e) => CloseForm(DialogResult.Cancel));
            Controls.Add(bar);
        }

        private static void AddButton(Panel bar, Button button, string text, int right, EventHandler click)
        {
            button.Text = text;
            button.Size = new Size(75, 23);
            // bar.Width is not the docked width yet; the Right anchor keeps each button's distance
            // to the right edge, which is all the offsets fix.
            button.Location = new Point(bar.Width - right, 13);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Click += click;
            bar.Controls.Add(button);
        }

        public List<WizardPage> Pages
        {
            get { return pages; }
        }

        /// <summary>
        /// Si vrai, la première page est montrée au chargement, sinon la page déjà choisie.
        /// </summary>
        public bool StartWithFirstPage { get; set; }

        public Image HeaderImage { get; set; }

        public Image WelcomeImage { get; set; }

        public bool BackEnabled
        {
            get { return buttonBack.Enabled; }
            set { buttonBack.Enabled = value; }
        }

        public bool NextEnabled
        {
            get { return buttonNext.Enabled; }
            set { buttonNext.Enabled = value; }
        }

        /// <summary>
        /// Montre la page sans BeforeSwitchPages ; AfterSwitchPages est levé.
        /// </summary>
        public WizardPage SelectedPage
        {
            get { return selectedPage; }
            // The value must belong to Pages: otherwise IndexOf gives -1 and ShowPage indexes the
            // list with it, which throws.
            set { ShowPage(pages.IndexOf(value)); }
        }

        public void Back()
        {
            Switch(-1);
        }

        public void Next()
        {
            // A Finish page closes the form with OK without raising BeforeSwitchPages.
            if (selectedPage != null && selectedPage.Style == WizardPageStyle.Finish)
                CloseForm(DialogResult.OK);
            else
                Switch(1);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With StartWithFirstPage false, a page chosen through SelectedPage before load is
            // kept; with none chosen, the first page is shown.
            if (pages.Count > 0 && (StartWithFirstPage || selectedPage == null))
                ShowPage(0);
        }

        private void Switch(int step)
        {
            int oldIndex = pages.IndexOf(selectedPage);
            BeforeSwitchPagesEventArgs args = new BeforeSwitchPagesEventArgs(oldIndex, oldIndex + step);
            if (BeforeSwitchPages != null)
                BeforeSwitchPages(this, args);
            // An index equal to the old one, or outside Pages, is dropped: with three pages, Next
            // on index 2 (not a Finish page) proposes 3 and nothing happens.
            if (args.NewIndex != oldIndex && args.NewIndex >= 0 && args.NewIndex < pages.Count)
                ShowPage(args.NewIndex);
        }

        private void ShowPage(int index)
        {
            int oldIndex = pages.IndexOf(selectedPage);
            // There is no check for the same page: showing the current index again still resets
            // the buttons and raises AfterSwitchPages.
            selectedPage = pages[index];
            foreach (WizardPage page in pages)
                page.Visible = page == selectedPage;
            buttonBack.Enabled = index > 0;
            // Next is re-enabled on each change, so setting NextEnabled to false lasts only until
            // the next page change; an AfterSwitchPages handler can set it again.
            buttonNext.Enabled = true;
            buttonNext.Text = selectedPage.Style == WizardPageStyle.Finish ? "Terminer" : "Suivant >";
            if (AfterSwitchPages != null)
                AfterSwitchPages(this, new AfterSwitchPagesEventArgs(oldIndex, index));
        }

        private void CloseForm(DialogResult result)
        {
            System.Windows.Forms.Form form = FindForm();
            form.DialogResult = result;
            // A modal form ends ShowDialog once DialogResult is set, so only a modeless form needs
            // Close.
            if (!form.Modal)
                form.Close();
        }
    }
}
