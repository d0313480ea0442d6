namespace EditeurSOLROBEX
{
    public class FormProgress : global::System.Windows.Forms.Form, global::Tools.IProgression
    {
        #region Form Elements

        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Label lblInfos;
        private global::System.Windows.Forms.ProgressBar progressBar;
        #endregion

        #region Constructor / Destructor

        public FormProgress()
        {
            InitializeComponent();

            lblInfos.Text = string.Empty;
            // Worker threads report progress before the window is shown: its handle must exist
            // for their Invoke calls (Mono refuses them otherwise).
            CreateHandle();
        }

        /// <summary>
        /// Libération des ressources utilisées.
        /// </summary>
        protected override void  Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A modal progress window is only closed: ShowDialog then ends and frees its window
            // (Mono leaves the owner disabled when it is only disposed, and destroying it while
            // modal posts a quit that the next message box takes, so ShowDialog never returns).
            if (disposing && Modal)
            {
                Close();
                return;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormProgress));
            this.lblInfos = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblInfos
            // 
            this.lblInfos.Location = new System.Drawing.Point(12, 9);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(483, 19);
            this.lblInfos.TabIndex = 0;
            this.lblInfos.Text = "Opération";
            this.lblInfos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 31);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(483, 19);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 1;
            // 
            // FormProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 62);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblInfos);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progression";
            this.ResumeLayout(false);
        }

        #endregion

        #region Member Accessors and Mutators

        public int CurrentValue
        {
            get
            {
                return progressBar.Value;
            }
            set
            {
                SetCurrentValue(value);
                
            }
        }

        public string StatusMessage
        {
            get
            {
                return lblInfos.Text;
            }
            set
            {
               SetStatusMessage(value); 
            }
        }

        public int MaxValue
        {
            get
            {
                return progressBar.Maximum;
            }
            set
            {
               SetMaxValue(value); 
            }
        }

        #endregion

        protected delegate void ResetThreadSafe();

        public void Reset()
        {
            if (this.InvokeRequired)
            {
                ResetThreadSafe d = new ResetThreadSafe(Reset);
                this.Invoke(d);
                return;
            }

            this.progressBar.Value = 0;
            this.lblInfos.Text = global::EditeurSOLROBEX.Properties.Resources.Processing;

        }

        protected delegate void RefreshStatus(string message, int value);

        public void RefreshProgression(string message, int value)
        {
            if (!this.InvokeRequired)
            {
                if (!string.IsNullOrEmpty(message))
                    StatusMessage = message;
                if (value != -1)
                    CurrentValue = value;
            }
            else
            {
                RefreshStatus d = new RefreshStatus(RefreshProgression);
                this.Invoke(d, new object[] { message, value });
            }
        }

        /// <summary>
        /// Méthode de mutation sur le dégré d'avancement de la barre de progression
        /// </summary>
        /// <param name="value">Le nouveau degré d'avancement</param>
        protected delegate void SetCurrentValueThreadSafe(int value);

        protected void SetCurrentValue(int value)
        {
            if (this.InvokeRequired)
            {
                SetCurrentValueThreadSafe d = new SetCurrentValueThreadSafe(SetCurrentValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Value = value;
            }
        }

        /// <summary>
        /// Méthode de mutation du nombre maximum d'avancement de la barre de progression
        /// </summary>
        /// <param name="value">Le nouveau nombre maximal d'avancement</param>
        protected delegate void SetMaxValueThreadSafe(int value);

        protected void SetMaxValue(int value)
        {
            if (this.InvokeRequired)
            {
                SetMaxValueThreadSafe d = new SetMaxValueThreadSafe(SetMaxValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Maximum = value;
                progressBar.Refresh();
            }
        }

        /// <summary>
        /// Méthode de mutation du message à afficher sur la barre de progression
        /// </summary>
        /// <param name="value">Le nouveau message</param>
        protected delegate void SetStatusMessageThreadSafe(string value);

        protected void SetStatusMessage(string value)
        {
            if (this.InvokeRequired)
            {
                SetStatusMessageThreadSafe d = new SetStatusMessageThreadSafe(SetStatusMessage);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.lblInfos.Text = value;
                lblInfos.Refresh();
            }

        }

        protected delegate void StepItThreadSafe();

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
