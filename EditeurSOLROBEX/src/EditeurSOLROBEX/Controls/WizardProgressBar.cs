using System;
using System.Windows.Forms;

using Tools;

namespace EditeurSOLROBEX.Controls
{
    /// <summary>
    /// Standard progress bar used by all PRIVIVAN .NET Application. 
    /// </summary>
    public class WizardProgressBar : ProgressBar, IProgression
    {
        /// <summary>
        /// Return or set if a label reference where to print status message if needed 
        /// </summary>
        public Label LabelRef
        {
            get { return labelRef; }
            set { labelRef = value; }
        }

        /// <summary>
        /// The default is a detached Label, so status messages set without a real label go nowhere
        /// visible.
        /// </summary>
        private Label labelRef = new Label();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lbl"></param>
        public WizardProgressBar(Label lbl)
            : base()
        {
            // The label passed here replaces the default one. Passing null makes the status
            // message calls fail.
            labelRef = lbl;
        }

        public WizardProgressBar()
            : base()
        { 

        }
        #region IProgression Accessor

        public int CurrentValue
        {
            get { return base.Value; }
            set { SetCurrentValue(value); }
        }


        public string StatusMessage
        {
            // This reads LabelRef directly on the calling thread and is not marshalled like the
            // setter.
            get { return LabelRef.Text; }
            set { SetStatusMessage(value); }
        }


        public int MaxValue
        {
            get { return base.Maximum;  }
            set {    SetMaxValue(value);  }
        }
        #endregion

        #region Progress bar threadsafe exchange
        /// <summary>
        /// Set current WizardProgressBar progression to zero.<BR/>
        /// This method is multithreaded safe and could be used as static method<BR/> 
        /// from any thread.
        /// </summary>
        public void Reset()
        {
            if (this.InvokeRequired)
            {
                ResetThreadSafe d = new ResetThreadSafe(Reset);
                this.Invoke(d);
                return;
            }
                 
            // Reset clears both the bar and the label, so StatusMessage reads as empty afterwards.
            Value = 0;
            LabelRef.Text = string.Empty;
        }

        /// <summary>
        /// Refresh current WizardProgressBar progression.<BR/>
        /// This method is multithreaded safe and could be used as static method<BR/> 
        /// from any thread.
        /// </summary>
         /// <param name="message">A new status message to appear on main form.</param>
        /// <param name="value">A new value for global process progress.</param>
        public void RefreshProgression(string message, int value)
        {
            // Called from a worker thread, the call is marshalled onto the UI thread with a
            // blocking Invoke. The worker waits until the bar and label have been repainted.
            if (this.InvokeRequired)
            {

                RefreshStatus rs = new RefreshStatus(RefreshProgression);
                object[] args = { message, value };
                this.Invoke(rs, args);
                return;
            }
            bool refreshProgress = false;
            // A null or empty message keeps the current label text, so callers can update only the
            // value.
            if (!String.IsNullOrEmpty(message))
            {
                StatusMessage = message;
                // The label and the bar are refreshed at once so progress shows even while the UI
                // thread is busy with a long operation.
                LabelRef.Refresh();
                refreshProgress = true;
            }

            // -1 means "leave the bar as it is"; values above Maximum are skipped because setting
            // Value past Maximum makes ProgressBar throw. Values below Minimum are not filtered
            // here.
            if (value != -1 && value <= Maximum)
            {
                Value = value;
                refreshProgress = true;
            }
            
            if (refreshProgress)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Set current WizardProgressBar process step message.<BR/>
        /// This method is multithreaded safe and could be used as static method<BR/> 
        /// from any thread.
        /// </summary>
        /// <param name="value">A new value</param>
       protected void SetCurrentValue(int value)
        {
          
            // Each setter first checks InvokeRequired and re-enters itself on the UI thread, so
            // the property setters can be used from any thread.
            if (this.InvokeRequired)
            {
                SetCurrentValueThreadSafe d = new SetCurrentValueThreadSafe(SetCurrentValue);
                object[] args = { value };
                this.Invoke(d, args);
                return;
            }

            Value = value;
        }

        /// <summary>
        /// Set current WizardProgressBar process maximum value.<BR/>
        /// This method is multithreaded safe and could be used as static method<BR/> 
        /// from any thread.
        /// </summary>
        /// <param name="value">A new max value</param>
       protected void SetMaxValue(int value)
        {

            if (this.InvokeRequired)
            {
                SetMaxValueThreadSafe d = new SetMaxValueThreadSafe(SetMaxValue);
                object[] args = { value };
                this.Invoke(d, args);
                return;
            }

            // Lowering Maximum below the current Value clamps Value down to the new Maximum.
            Maximum = value;
        }

        /// <summary>
        /// Set current WizardProgressBar process status message.<BR/>
        /// This method is multithreaded safe and could be used as static method<BR/> 
        /// from any thread.
        /// </summary>
        /// <param name="value">A new message.</param>
       protected void SetStatusMessage(string value)
        {

            if (this.InvokeRequired)
            {
                SetStatusMessageThreadSafe d = new SetStatusMessageThreadSafe(SetStatusMessage);
                object[] args = { value };
                this.Invoke(d, args);
                return;
            }
            labelRef.Text = value;
       }
        #region Delegates   
        protected delegate void StepItThreadSafe();
       protected delegate void SetCurrentValueThreadSafe(int value);
       protected delegate void SetMaxValueThreadSafe(int value);
       protected delegate void SetStatusMessageThreadSafe(string value);
       protected delegate void ResetThreadSafe();
       protected delegate void RefreshStatus(string message, int value);
       #endregion
         #endregion
    }
}
