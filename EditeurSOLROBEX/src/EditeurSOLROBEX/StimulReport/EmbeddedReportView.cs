using System.Windows.Forms;
using SOLROBEX.Database;
using SOLROBEX.Norme.File;
using SOLROBEX.Norme.ModeleStimul;
using Stimulsoft.Report.Viewer;

namespace EditeurSOLROBEX.StimulReport
{
    /// <summary>
    /// The report tab: the chosen report model, shown on a SQLite copy of the current file.
    /// </summary>
    public class EmbeddedReportView : UserControl
    {
        private readonly StiViewerControl viewer = new StiViewerControl { Dock = DockStyle.Fill };
        private EmbeddedReport report;
        private Fichier currentDB;
        private string modelID;

        public EmbeddedReportView()
        {
            Controls.Add(viewer);
        }

        public NormeFileCollection Normes { get; set; }

        /// <summary>
        /// The model shown until one is selected.
        /// </summary>
        public string DefaultModelID { get; set; }

        /// <summary>
        /// The file shown; null drops the report and its copy.
        /// </summary>
        public Fichier CurrentDB
        {
            set
            {
                currentDB = value;
                ShowReport();
            }
        }

        public void SelectModel(string id)
        {
            modelID = id;
            ShowReport();
        }

        private void ShowReport()
        {
            viewer.Report = null;
            if (report != null)
                report.Dispose();
            report = null;
            string id = modelID ?? DefaultModelID;
            ModeleStimul model = currentDB == null ? null : ModeleStimul.Load(currentDB.NormeFile.Path).Find(m => m.ID == id);
            if (model == null)
                return;
            report = new EmbeddedReport(currentDB.Structure, EmbeddedReport.BuildTempPath());
            ReportDatabase.Write(currentDB, report.DBPath);
            report.Load(model);
            viewer.Report = report;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && report != null)
                report.Dispose();
            base.Dispose(disposing);
        }
    }
}
