using System;
using System.Drawing;
using System.Windows.Forms;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// Progression du contrôle quand l'utilisateur veut la suivre (Settings.ControlToolWarn) : chaque
    /// message s'ajoute à la liste, et la fenêtre reste ouverte à la fin jusqu'à ce qu'il la ferme.
    /// Les outils écrivent depuis leurs fils : tout passe par Invoke, comme FormProgress.
    /// </summary>
    public class FormWarnControlTool : Form, Tools.IProgression
    {
        private readonly ListBox lstMessages = new ListBox();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button btnClose = new Button();

        public FormWarnControlTool()
        {
            lstMessages.Dock = DockStyle.Fill;
            lstMessages.IntegralHeight = false;
            progressBar.Dock = DockStyle.Bottom;
            progressBar.Style = ProgressBarStyle.Continuous;
            btnClose.Text = "Fermer";
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Enabled = false;
            btnClose.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            btnClose.Location = new Point(410, 8);
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Size = new Size(500, 40);
            bottom.Controls.Add(btnClose);

            Text = "Contrôle du fichier";
            ClientSize = new Size(500, 200);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Cursor = Cursors.WaitCursor;
            CancelButton = btnClose;
            Controls.Add(lstMessages);
            Controls.Add(progressBar);
            Controls.Add(bottom);
        }

        /// <summary>
        /// Tous les outils ont fini : l'utilisateur peut lire les messages et fermer.
        /// </summary>
        public void EnableButtons()
        {
            Cursor = Cursors.Default;
            btnClose.Enabled = true;
            btnClose.Focus();
        }

        public int CurrentValue
        {
            get { return progressBar.Value; }
            set { RefreshProgression(null, value); }
        }

        public int MaxValue
        {
            get { return progressBar.Maximum; }
            set
            {
                if (InvokeRequired)
                    Invoke(new Action(() => MaxValue = value));
                else
                    progressBar.Maximum = value;
            }
        }

        /// <summary>
        /// Le dernier message ; un message donné s'ajoute à la liste.
        /// </summary>
        public string StatusMessage
        {
            get { return lstMessages.Items.Count == 0 ? string.Empty : (string)lstMessages.Items[lstMessages.Items.Count - 1]; }
            set { RefreshProgression(value, -1); }
        }

        public void Reset()
        {
            RefreshProgression(Properties.Resources.Processing, 0);
        }

        public void RefreshProgression(string message, int value)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, int>(RefreshProgression), message, value);
                return;
            }
            if (!string.IsNullOrEmpty(message))
                lstMessages.TopIndex = lstMessages.Items.Add(message);
            if (value != -1)
                progressBar.Value = value;
        }
    }
}
