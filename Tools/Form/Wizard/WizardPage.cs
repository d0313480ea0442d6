/*
 * Draws each wizard page by hand: setting Title, Description or Style invalidates the panel, and
 * OnPaint picks one of two layouts from Style, taking its image from the WizardForm that directly
 * contains the page.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tools.Form.Wizard
{
    public enum WizardPageStyle
    {
        Standard,
        Welcome,
        Finish
    }

    /// <summary>
    /// Une page d'un WizardForm. Une page standard dessine en tête son titre, sa description et
    /// l'image d'en-tête de l'assistant ; une page d'accueil ou de fin dessine l'image d'accueil à
    /// gauche, le titre et la description à droite.
    /// </summary>
    public class WizardPage : Panel
    {
        /// <summary>
        /// This is the height of the white header band on Standard pages; the description box and
        /// the 48-pixel image both fit inside it.
        /// </summary>
        private const int HeaderHeight = 64;

        private string title;
        private string description;
        private WizardPageStyle style;

        public WizardPage()
        {
            // Both layouts depend on Width and Height, so the whole page is repainted on each
            // resize.
            ResizeRedraw = true;
        }

        public string Title
        {
            get { return title; }
            set { title = value; Invalidate(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; Invalidate(); }
        }

        public WizardPageStyle Style
        {
            get { return style; }
            set { style = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // This is null when the page's parent is not a WizardForm, and then no image is drawn.
            WizardForm wizard = Parent as WizardForm;
            Graphics g = e.Graphics;
            if (style == WizardPageStyle.Standard)
            {
                g.FillRectangle(Brushes.White, 0, 0, Width, HeaderHeight);
                g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
                using (Font bold = new Font(Font, FontStyle.Bold))
                    g.DrawString(title, bold, Brushes.Black, 12, 10);
                // The text box ends at Width - 66, clear of the header image drawn from Width -
                // 60.
                g.DrawString(description, Font, Brushes.Black, new RectangleF(24, 28, Width - 90, HeaderHeight - 30));
                if (wizard != null && wizard.HeaderImage != null)
                    g.DrawImage(wizard.HeaderImage, Width - 60, 8, 48, 48);
            }
            else
            {
                g.FillRectangle(Brushes.White, ClientRectangle);
                if (wizard != null && wizard.WelcomeImage != null)
                    g.DrawImage(wizard.WelcomeImage, 0, 0, 164, Height);
                using (Font big = new Font(Font.FontFamily, 12, FontStyle.Bold))
                    g.DrawString(title, big, Brushes.Black, new RectangleF(176, 16, Width - 188, 60));
                g.DrawString(description, Font, Brushes.Black, new RectangleF(176, 84, Width - 188, Height - 94));
            }
        }
    }
}
