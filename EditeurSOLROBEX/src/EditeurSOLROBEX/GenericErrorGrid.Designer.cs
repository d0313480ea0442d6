namespace EditeurSOLROBEX
{
  partial class GenericErrorGrid
  {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    private void InitializeComponent()
    {
      this.gridControlErrors = new DevExpress.XtraGrid.GridControl();
      this.gridErrorsView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColTitle = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColMsg = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlErrors)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridErrorsView)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControlErrors
      // 
      this.gridControlErrors.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControlErrors.EmbeddedNavigator.Name = "";
      this.gridControlErrors.Location = new System.Drawing.Point(0, 0);
      this.gridControlErrors.MainView = this.gridErrorsView;
      this.gridControlErrors.Name = "gridControlErrors";
      this.gridControlErrors.Size = new System.Drawing.Size(486, 215);
      this.gridControlErrors.TabIndex = 0;
      this.gridControlErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridErrorsView});
      // 
      // gridErrorsView
      // 
      this.gridErrorsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColTitle,
            this.gridColMsg});
      this.gridErrorsView.GridControl = this.gridControlErrors;
      this.gridErrorsView.Name = "gridErrorsView";
      this.gridErrorsView.OptionsBehavior.Editable = false;
      this.gridErrorsView.OptionsCustomization.AllowFilter = false;
      this.gridErrorsView.OptionsCustomization.AllowGroup = false;
      this.gridErrorsView.OptionsCustomization.AllowSort = false;
      this.gridErrorsView.OptionsFilter.AllowColumnMRUFilterList = false;
      this.gridErrorsView.OptionsFilter.AllowFilterEditor = false;
      this.gridErrorsView.OptionsFilter.AllowMRUFilterList = false;
      this.gridErrorsView.OptionsMenu.EnableColumnMenu = false;
      this.gridErrorsView.OptionsMenu.EnableFooterMenu = false;
      this.gridErrorsView.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridErrorsView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridErrorsView.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.gridErrorsView.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gridErrorsView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
      this.gridErrorsView.OptionsSelection.UseIndicatorForSelection = false;
      this.gridErrorsView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gridErrorsView.OptionsView.ShowGroupPanel = false;
      this.gridErrorsView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridErrorsView_RowStyle);
      // 
      // gridColTitle
      // 
      this.gridColTitle.Caption = "Type";
      this.gridColTitle.FieldName = "Title";
      this.gridColTitle.Name = "gridColTitle";
      this.gridColTitle.OptionsColumn.AllowEdit = false;
      this.gridColTitle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColTitle.OptionsColumn.AllowIncrementalSearch = false;
      this.gridColTitle.OptionsColumn.ReadOnly = true;
      this.gridColTitle.OptionsFilter.AllowAutoFilter = false;
      this.gridColTitle.OptionsFilter.AllowFilter = false;
      this.gridColTitle.Visible = true;
      this.gridColTitle.VisibleIndex = 0;
      this.gridColTitle.Width = 132;
      // 
      // gridColMsg
      // 
      this.gridColMsg.Caption = "Message";
      this.gridColMsg.FieldName = "Message";
      this.gridColMsg.Name = "gridColMsg";
      this.gridColMsg.OptionsColumn.AllowEdit = false;
      this.gridColMsg.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
      this.gridColMsg.OptionsColumn.ReadOnly = true;
      this.gridColMsg.OptionsFilter.AllowAutoFilter = false;
      this.gridColMsg.OptionsFilter.AllowFilter = false;
      this.gridColMsg.Visible = true;
      this.gridColMsg.VisibleIndex = 1;
      this.gridColMsg.Width = 333;
      // 
      // GenericErrorGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControlErrors);
      this.Name = "GenericErrorGrid";
      this.Size = new System.Drawing.Size(486, 215);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlErrors)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridErrorsView)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraGrid.GridControl gridControlErrors;
    private DevExpress.XtraGrid.Views.Grid.GridView gridErrorsView;
    private DevExpress.XtraGrid.Columns.GridColumn gridColTitle;
    private DevExpress.XtraGrid.Columns.GridColumn gridColMsg;
  }
}
