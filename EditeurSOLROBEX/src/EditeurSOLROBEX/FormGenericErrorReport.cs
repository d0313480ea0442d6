/*
 * Builds in code a modal report of an ErrorCollection, with an explanation label at the top, a
 * grid of the errors filling the middle and an OK button in a bottom panel. The caption and
 * explanation are resource texts picked by the process type, and the file path is appended when
 * one is given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tools;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// Rapport des erreurs d'un traitement (import, export, changement de norme, import de
    /// plusieurs fichiers) : un titre et une explication selon le traitement, puis la liste.
    /// </summary>
    public class FormGenericErrorReport : Form
    {
        public enum ProcessType
        {
            Import,
            Export,
            ChangeNorme,
            MultiFile
        }

        public FormGenericErrorReport(ErrorCollection errors, ProcessType type, string path)
        {
            Label infos = new Label();
            GenericErrorGrid grid = new GenericErrorGrid();
            Button ok = new Button();

            infos.Dock = DockStyle.Top;
            infos.Height = 40;
            infos.Padding = new Padding(6);
            grid.Dock = DockStyle.Fill;
            grid.Errors = errors;
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Right;
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            bottom.Padding = new Padding(6);
            bottom.Controls.Add(ok);

            // Import has no case of its own: it and any value outside the enum fall to default and
            // get the import texts.
            switch (type)
            {
                case ProcessType.Export:
                    Text = Properties.Resources.ReportFormCaptionExport;
                    infos.Text = Properties.Resources.ErrorsReportInfosExport;
                    break;
                case ProcessType.ChangeNorme:
                    Text = Properties.Resources.ReportFormCaptionChangeNorme;
                    infos.Text = Properties.Resources.ErrorsReportInfosChangeNorme;
                    break;
                case ProcessType.MultiFile:
                    Text = Properties.Resources.ReportFormCaptionMultiFile;
                    infos.Text = Properties.Resources.ErrorsReportInfosMultiFile;
                    break;
                default:
                    Text = Properties.Resources.ReportFormCaptionImport;
                    infos.Text = Properties.Resources.ErrorsReportInfosImport;
                    break;
            }
            // A non-empty path goes on its own line under the explanation; a null or empty one
            // leaves the explanation alone.
            if (!string.IsNullOrEmpty(path))
                infos.Text += Environment.NewLine + path;

            ClientSize = new Size(600, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            AcceptButton = ok;
            // The fill grid is added first and the two docked controls after it, so the label and
            // the OK panel take the top and bottom edges before the grid fills what is left.
            Controls.Add(grid);
            Controls.Add(infos);
            Controls.Add(bottom);
        }
    }
}
