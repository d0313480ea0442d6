/*
 * Builds a modal dialog in code that lists each distinct control tool of the loaded standards in a
 * DevExpress grid, one bindable row per cloned tool description. Grid edits to the path and the
 * enabled flag change only the clones. OK copies the clones' combined settings and the checkbox
 * into the user settings, while Cancel leaves everything untouched. The caller then pushes those
 * settings back into the standards' tool collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using SOLROBEX.ControlTool;
using SOLROBEX.Norme;
using SOLROBEX.Norme.ControlTools;
using SOLROBEX.Norme.File;

namespace EditeurSOLROBEX {
    /// <summary>
    /// Réglages des outils de contrôle des normes chargées : chemin et activation de chacun, et
    /// fenêtre de suivi du contrôle. OK les range dans les paramètres de l'utilisateur ; les outils
    /// des normes ne changent qu'ensuite, quand l'appelant leur rend ces paramètres.
    /// </summary>
    public partial class FormDADSUCtlParams {
        // Des copies : Annuler laisse les outils des normes tels quels.
        private readonly ControlToolsCollection _tools = new ControlToolsCollection();
        private readonly CheckBox _warn = new CheckBox();

        /// <summary>
        /// rows and _tools hold the same clones, so what the grid edits is exactly what OK_Click
        /// later reads through _tools.Settings.
        /// </summary>
        public FormDADSUCtlParams(NormeFileCollection normes) {
            List<BindableControlTool> rows = new List<BindableControlTool>();
            foreach(ControlToolDescription tool in normes.ControlTools) {
                // Un même outil (même ID) peut servir à plusieurs normes : une ligne suffit.
                if(!_tools.Contains(tool)) {
                    ControlToolDescription copy = tool.Clone();
                    _tools.Add(copy);
                    rows.Add(new BindableControlTool(copy));
                }
            }

            // One repository item serves both boolean columns and shows true and false as Oui and
            // Non; the image index -1 means no image is drawn.
            RepositoryItemImageComboBox yesNo = new RepositoryItemImageComboBox();
            yesNo.Items.Add(new ImageComboBoxItem("Oui", true, -1));
            yesNo.Items.Add(new ImageComboBoxItem("Non", false, -1));
            GridView view = new GridView();
            // Description, IsFound and ToolURL are read-only, so only Path and Enabled accept
            // edits; each FieldName must match a row property name for the binding to find it.
            view.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "Outil", FieldName = "Description", VisibleIndex = 0, Width = 140, OptionsColumn = { ReadOnly = true } },
                new GridColumn { Caption = "Chemin", FieldName = "Path", VisibleIndex = 1, Width = 260 },
                new GridColumn { Caption = "Trouvé", FieldName = "IsFound", VisibleIndex = 2, Width = 50, ColumnEdit = yesNo, OptionsColumn = { ReadOnly = true } },
                new GridColumn { Caption = "Activé", FieldName = "Enabled", VisibleIndex = 3, Width = 50, ColumnEdit = yesNo },
                new GridColumn { Caption = "Téléchargement", FieldName = "ToolURL", VisibleIndex = 4, Width = 180, OptionsColumn = { ReadOnly = true } }
            });
            GridControl grid = new GridControl();
            grid.Dock = DockStyle.Fill;
            grid.MainView = view;
            grid.DataSource = rows;

            _warn.Text = "Afficher le déroulement du contrôle et garder la fenêtre ouverte à la fin";
            // The checkbox starts from the saved setting, so reopening the dialog shows the last
            // choice kept with OK.
            _warn.Checked = Properties.Settings.Default.ControlToolWarn;
            _warn.AutoSize = true;
            _warn.Location = new Point(10, 12);
            Button ok = new Button();
            ok.Text = "OK";
            // Because its DialogResult is set, OK closes the dialog after its Click handler has
            // stored the settings; Cancel closes without storing anything.
            ok.DialogResult = DialogResult.OK;
            ok.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            ok.Location = new Point(525, 8);
            ok.Click += OK_Click;
            Button cancel = new Button();
            cancel.Text = "Annuler";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            cancel.Location = new Point(605, 8);
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Size = new Size(690, 40);
            bottom.Controls.AddRange(new Control[] { _warn, ok, cancel });

            Text = "Paramétrage des outils de contrôle";
            ClientSize = new Size(690, 220);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            AcceptButton = ok;
            CancelButton = cancel;
            // The fill grid is added before the bottom panel, so the panel claims its edge in the
            // docking layout and the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(bottom);
        }

        /// <summary>
        /// Only the in-memory user settings change here; they reach disk through
        /// Properties.Settings.Default.Save(), which the main window calls when it closes.
        /// </summary>
        private void OK_Click(object sender, EventArgs e) {
            Properties.Settings.Default.ControlToolsSettings = _tools.Settings;
            Properties.Settings.Default.ControlToolWarn = _warn.Checked;
        }

        private partial class BindableControlTool {
            private readonly ControlToolHandler _toolHandler;

            public BindableControlTool(ControlToolDescription tool) {
                _toolHandler = new ControlToolHandler(tool);
            }

            public string Description { get { return _toolHandler.Description.Description; } }

            /// <summary>
            /// Le chemin choisi, ou celui trouvé par défaut ; le chemin par défaut se range vide.
            /// </summary>
            public string Path {
                get { return _toolHandler.Description.Path; }
                set { _toolHandler.Description.Path = value; }
            }

            public bool IsFound { get { return _toolHandler.Description.IsFound; } }

            public bool Enabled {
                get { return _toolHandler.Description.Settings.Enabled; }
                set { _toolHandler.Description.Settings.Enabled = value; }
            }

            /// <summary>
            /// L'erreur de la ligne est celle de son chemin.
            /// </summary>
            public void GetError(ErrorInfo info) {
                // The row-level error mirrors the Path check, so a row shows an error exactly when
                // its path does.
                GetPropertyError("Path", info);
            }

            /// <summary>
            /// Only Path carries an error. A tool that is not found is marked critical with the
            /// shared resource text, and a found tool whose temp directory is flagged unwritable
            /// gets a warning. A found tool with a writable directory leaves info unchanged.
            /// </summary>
            public void GetPropertyError(string propertyName, ErrorInfo info) {
                if(propertyName != "Path")
                    return;
                if(!IsFound) {
                    info.ErrorType = ErrorType.Critical;
                    info.ErrorText = Properties.Resources.ControlToolNotFound;
                } else if(((IToolProperties)this).HasBadWritableDir) {
                    info.ErrorType = ErrorType.Warning;
                    info.ErrorText = "Le dossier temporaire n'accepte pas l'écriture : l'outil ne pourra pas y écrire son bilan.";
                }
            }
        }
    }
}
