/*
 * Checks that the control-tool dialog changes the norme's tools only after its saved settings are
 * pushed back into them, and restores the previous settings whatever happens.
 */
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EditeurSOLROBEX;
using SOLROBEX.Norme;
using SOLROBEX.Norme.ControlTools;
using SOLROBEX.Norme.File;
using Xunit;

namespace SOLROBEX.Tests
{
    public class SmallDialogsTests
    {
        /// <summary>
        /// The control-tool dialog edits copies: OK stores its rows in the user settings, and the
        /// norme's tools change only when those settings are pushed back into them, by tool ID.
        /// </summary>
        [Fact]
        public void ControlToolParamsReachTheToolsThroughTheSettings()
        {
            // The application's Settings.Default is reached by reflection through the assembly
            // holding FormProgress.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(FormProgress).Assembly
                .GetType("EditeurSOLROBEX.Properties.Settings").GetProperty("Default").GetValue(null, null);
            // Kept so that the finally block puts back the stored value and leaves no edited
            // setting behind.
            object saved = settings["ControlToolsSettings"];
            NormeFileCollection normes = new NormeFileCollection();
            normes.DetectNormes(NormeTests.NormesDir);
            try
            {
                using (FormDADSUCtlParams form = new FormDADSUCtlParams(normes))
                {
                    form.Show();
                    GridView view = (GridView)form.Controls.OfType<GridControl>().Single().MainView;
                    // Row 0 is edited through the grid: disabled, with a path that does not exist.
                    view.SetRowCellValue(0, view.Columns.Single(c => c.FieldName == "Enabled"), false);
                    view.SetRowCellValue(0, view.Columns.Single(c => c.FieldName == "Path"), "/absent/controle.exe");
                    // The tool is still enabled after the edit, which shows that the grid works on
                    // copies.
                    Assert.True(normes.ControlTools[0].Settings.Enabled);
                    ((Button)form.AcceptButton).PerformClick();
                }
                // Pushing the saved settings back into the tools is what applies the edit.
                normes.ControlTools.Settings = (SettingsCollection)settings["ControlToolsSettings"];
                ControlToolDescription tool = normes.ControlTools[0];
                Assert.False(tool.Settings.Enabled);
                Assert.Equal("/absent/controle.exe", tool.Path);
                // IsFound is false because the new path does not exist.
                Assert.False(tool.IsFound);
            }
            finally
            {
                settings["ControlToolsSettings"] = saved;
            }
        }
    }
}
