/*
 * A small modal dialog that edits one user setting, OpenDeclarationSite, through a single check
 * box. The box starts from the stored value, and only the OK button's Click handler copies it
 * back, so closing with Annuler or Escape leaves the setting unchanged. The dialog does not call
 * Save on the settings itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// Accès au portail de déclaration : l'assistant de déclaration propose-t-il d'ouvrir le site
    /// une fois le fichier généré (Settings.OpenDeclarationSite).
    /// </summary>
    public class FormParamJeDeclare : Form
    {
        private readonly CheckBox chkOpenSite = new CheckBox();

        public FormParamJeDeclare()
        {
            chkOpenSite.Text = "Proposer d'ouvrir le site de déclaration (jedeclare.com) après la génération du fichier";
            chkOpenSite.Checked = Properties.Settings.Default.OpenDeclarationSite;
            chkOpenSite.AutoSize = true;
            chkOpenSite.Location = new Point(12, 16);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(385, 52);
            // The value is written in this handler and not when the form closes, which is what
            // makes Annuler discard the change.
            ok.Click += delegate { Properties.Settings.Default.OpenDeclarationSite = chkOpenSite.Checked; };
            Button cancel = new Button();
            cancel.Text = "Annuler";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(465, 52);

            Text = "Paramétrage pour accéder à JeDeclare.com";
            ClientSize = new Size(552, 87);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            // Enter presses OK, which runs its Click handler and so stores the setting; Escape
            // presses Annuler.
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { chkOpenSite, ok, cancel });
        }
    }
}
