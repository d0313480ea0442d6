/*
 * Builds a scrolling list of links, each with a description under it. The links are the current
 * file's norme report models that match the file's message, followed by a fixed error-report link.
 * Setting CurrentDB rebuilds the list. A click raises ModelSelected with the model's ID, or
 * PrintErrors; with no subscriber, nothing happens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLROBEX.Database;
using SOLROBEX.Norme.ModeleStimul;

namespace EditeurSOLROBEX.StimulReport
{
    /// <summary>
    /// The welcome tab: the report models of the file's norme that fit its message, and the error report.
    /// </summary>
    public class WelcomeView : UserControl
    {
        public delegate void ModelSelectedEventHandler(object sender, ModelSelectedEventArgs e);

        public class ModelSelectedEventArgs : EventArgs
        {
            public string ModelID { get; set; }
        }

        /// <summary>
        /// A single font is shared by every link of every instance.
        /// </summary>
        private static readonly Font LinkFont = new Font(SystemFonts.DefaultFont.FontFamily, 11f, FontStyle.Bold);

        public event ModelSelectedEventHandler ModelSelected;
        public event EventHandler PrintErrors;

        /// <summary>
        /// Entries stack top to bottom without wrapping, and the panel scrolls once they are taller
        /// than it.
        /// </summary>
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoScroll = true
        };

        public WelcomeView()
        {
            Controls.Add(panel);
        }

        /// <summary>
        /// The file whose models are listed; null empties the list.
        /// </summary>
        public Fichier CurrentDB
        {
            set
            {
                // Disposing a child removes it from panel.Controls, so the loop walks backwards to
                // keep the remaining indexes valid.
                for (int i = panel.Controls.Count - 1; i >= 0; i--)
                    panel.Controls[i].Dispose();
                if (value == null)
                    return;
                foreach (ModeleStimul model in ModeleStimul.Load(value.NormeFile.Path))
                {
                    if (!model.MatchMessage(value.Message))
                        continue;
                    // The ID is copied into a local so each click delegate raises the ID the model
                    // had when the list was built.
                    string id = model.ID;
                    AddLink(model.Prop.DisplayName, model.Prop.Description, delegate
                    {
                        if (ModelSelected != null)
                            ModelSelected(this, new ModelSelectedEventArgs { ModelID = id });
                    });
                }
                // The error-report link is added even when no model matches, and it is always the
                // last entry.
                AddLink("Rapport d'erreurs", "Imprime les erreurs du fichier.", delegate
                {
                    if (PrintErrors != null)
                        PrintErrors(this, EventArgs.Empty);
                });
            }
        }

        private void AddLink(string text, string description, Action click)
        {
            LinkLabel link = new LinkLabel { Text = text, AutoSize = true, Font = LinkFont };
            link.LinkClicked += delegate { click(); };
            panel.Controls.Add(link);
            // The 20-pixel left margin indents the description under its link, and the 12-pixel
            // bottom margin separates one entry from the next.
            panel.Controls.Add(new Label { Text = description, AutoSize = true, Margin = new Padding(20, 0, 3, 12) });
        }
    }
}
