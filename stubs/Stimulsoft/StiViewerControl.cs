// Stand-in for Stimulsoft.Report.Viewer (the report viewer): shows the rendered rows of its report in a grid.
using System.Windows.Forms;

namespace Stimulsoft.Report.Viewer
{
    public class StiViewerControl : UserControl
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public StiViewerControl()
        {
            Controls.Add(grid);
        }

        /// <summary>Setting a report renders it; null empties the grid.</summary>
        public StiReport Report
        {
            set { grid.DataSource = value == null ? null : value.Render(); }
        }
    }
}
