/*
 * Builds the main window: menus, toolbar, status bar and three tabs, the data tab holding a tree
 * and rubric grid above a filterable error grid, with each event wired to a FormMain handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;


using SOLROBEX.Norme;
using SOLROBEX.File;
using SOLROBEX.Database;
using SOLROBEX.ControlTool;
using SOLROBEX.Database.Merger;


using EditeurSOLROBEX.GrillesRecap;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// Fenêtre principale du logiciel
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every BeginInit or SuspendLayout call is matched by an EndInit or ResumeLayout at the
        /// end, so grids and layout apply the settings in between only once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStripRubric = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemRubCahier = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFillGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.columnRubCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnRubName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnValCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.columnRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ItemImageComboEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTextEditCodeVal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.ItemTimeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.menuFichier = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierNouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierOuvrir = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierFermer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menufichierSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFichierExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFichierPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierPrintSel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierPrintSelChilds = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFichierPrintAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrintEtatRecap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFichierQuitter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditition = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFind = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOutils = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOutilsSort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOutilsCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemStartControl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCodes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemParamControlTool = new System.Windows.Forms.ToolStripMenuItem();
            this.paramétragePourAccéderÀJeDeclarecomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSendEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportExportXls = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportExportHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportExportRTF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.grouperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payeFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleInterneFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlToolFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CRMFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpGo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.guideDeRemplissageSurEventailfrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cahierTechniqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.printToolStripButtonSel = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripButtonSelChilds = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripButtonAll = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripButtonEtatRecap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelFindTitle = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxFind = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.sortToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.CalcToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStartControl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.DeclaretoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCodes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOnlineAssist = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblInfoStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarCleanup = new System.Windows.Forms.ToolStripProgressBar();
            this.lblInfoErrors = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblInfoNorme = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.treeView = new EditeurSOLROBEX.Controls.TreeViewSOLROBEX();
            this.panelModeleGridViewRecap = new System.Windows.Forms.Panel();
            this.lblChoixModeleGridRecap = new System.Windows.Forms.Label();
            this.cboChoixModeleGridRecap = new EditeurSOLROBEX.GrillesRecap.ComboModelesRecap();
            this.panelDelayed = new System.Windows.Forms.Panel();
            this.radioButtonDelay = new System.Windows.Forms.RadioButton();
            this.radioButtonNotDelay = new System.Windows.Forms.RadioButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.gridControlErrors = new DevExpress.XtraGrid.GridControl();
            this.menuGridViewErrors = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cahierTechniqueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPrintErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPreviewErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRapportXLS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRapportHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRapportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRapportRTF = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewErrors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSrc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSrcDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMsg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColTool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridErrorGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonFilterErrorPaye = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFilterErrorInterne = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFilterErrorControlTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFilterErrorCRM = new System.Windows.Forms.ToolStripButton();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.printDialogReport = new System.Windows.Forms.PrintDialog();
            this.devExpressPrintSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageWelcome = new System.Windows.Forms.TabPage();
            this.welcomeView1 = new EditeurSOLROBEX.StimulReport.WelcomeView();
            this.tabPageRecap = new System.Windows.Forms.TabPage();
            this.embeddedReportView1 = new EditeurSOLROBEX.StimulReport.EmbeddedReportView();
            this.tabPageData = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.contextMenuStripRubric.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemImageComboEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDateEdit.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCodeVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemTimeEdit)).BeginInit();
            this.MainMenu.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            this.panelModeleGridViewRecap.SuspendLayout();
            this.panelDelayed.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlErrors)).BeginInit();
            this.menuGridViewErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressPrintSystem)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageWelcome.SuspendLayout();
            this.tabPageRecap.SuspendLayout();
            this.tabPageData.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenuStripRubric;
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 56);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ItemTextEdit,
            this.ItemLookUpEdit,
            this.ItemDateEdit,
            this.ItemImageComboEdit,
            this.repositoryItemTextEditCodeVal,
            this.ItemCheckedComboBoxEdit,
            this.ItemTimeEdit});
            this.gridControl.Size = new System.Drawing.Size(720, 294);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DoubleClick += new System.EventHandler(this.OnGridControlDoubleClick);
            // 
            // contextMenuStripRubric
            // 
            this.contextMenuStripRubric.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRubCahier,
            this.toolStripMenuItemFillGuide});
            this.contextMenuStripRubric.Name = "menuGridViewErrors";
            this.contextMenuStripRubric.Size = new System.Drawing.Size(267, 48);
            // 
            // toolStripMenuItemRubCahier
            // 
            this.toolStripMenuItemRubCahier.Name = "toolStripMenuItemRubCahier";
            this.toolStripMenuItemRubCahier.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuItemRubCahier.Text = "Cahier technique";
            this.toolStripMenuItemRubCahier.Click += new System.EventHandler(this.cahierTechniqueContext_Click);
            // 
            // toolStripMenuItemFillGuide
            // 
            this.toolStripMenuItemFillGuide.Name = "toolStripMenuItemFillGuide";
            this.toolStripMenuItemFillGuide.Size = new System.Drawing.Size(266, 22);
            this.toolStripMenuItemFillGuide.Text = "Guide de remplissage sur e-ventail.fr";
            this.toolStripMenuItemFillGuide.Visible = false;
            this.toolStripMenuItemFillGuide.Click += new System.EventHandler(this.fillGuideContext_Click);
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.Row.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnRubCode,
            this.columnRubName,
            this.columnVal,
            this.columnValCode,
            this.columnRequired});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = "[#image]{1} {2}";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsFilter.AllowMRUFilterList = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsPrint.PrintDetails = true;
            this.gridView.OptionsPrint.PrintFooter = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEditForEditing);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);
            // 
            // columnRubCode
            // 
            this.columnRubCode.Caption = "Code rubrique";
            this.columnRubCode.FieldName = "Code";
            this.columnRubCode.Name = "columnRubCode";
            this.columnRubCode.OptionsColumn.AllowEdit = false;
            this.columnRubCode.OptionsColumn.AllowFocus = false;
            this.columnRubCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.columnRubCode.OptionsColumn.FixedWidth = true;
            this.columnRubCode.OptionsColumn.ReadOnly = true;
            this.columnRubCode.OptionsFilter.AllowAutoFilter = false;
            this.columnRubCode.OptionsFilter.AllowFilter = false;
            this.columnRubCode.Visible = true;
            this.columnRubCode.VisibleIndex = 1;
            this.columnRubCode.Width = 118;
            // 
            // columnRubName
            // 
            this.columnRubName.Caption = "Rubrique";
            this.columnRubName.FieldName = "Description";
            this.columnRubName.Name = "columnRubName";
            this.columnRubName.OptionsColumn.AllowEdit = false;
            this.columnRubName.OptionsColumn.AllowFocus = false;
            this.columnRubName.OptionsColumn.ReadOnly = true;
            this.columnRubName.OptionsFilter.AllowAutoFilter = false;
            this.columnRubName.OptionsFilter.AllowFilter = false;
            this.columnRubName.Visible = true;
            this.columnRubName.VisibleIndex = 2;
            this.columnRubName.Width = 220;
            // 
            // columnVal
            // 
            this.columnVal.Caption = "Valeur";
            this.columnVal.DisplayFormat.FormatString = "d";
            this.columnVal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.columnVal.FieldName = "ValueDisplay";
            this.columnVal.Name = "columnVal";
            this.columnVal.OptionsFilter.AllowAutoFilter = false;
            this.columnVal.OptionsFilter.AllowFilter = false;
            this.columnVal.Visible = true;
            this.columnVal.VisibleIndex = 3;
            this.columnVal.Width = 226;
            // 
            // columnValCode
            // 
            this.columnValCode.Caption = "Code valeur";
            this.columnValCode.FieldName = "EnumerationCode";
            this.columnValCode.Name = "columnValCode";
            this.columnValCode.OptionsColumn.FixedWidth = true;
            this.columnValCode.OptionsFilter.AllowAutoFilter = false;
            this.columnValCode.OptionsFilter.AllowFilter = false;
            this.columnValCode.Visible = true;
            this.columnValCode.VisibleIndex = 4;
            this.columnValCode.Width = 70;
            // 
            // columnRequired
            // 
            this.columnRequired.Caption = "Obligatoire";
            this.columnRequired.ColumnEdit = this.ItemImageComboEdit;
            this.columnRequired.FieldName = "IsNeeded";
            this.columnRequired.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.columnRequired.Name = "columnRequired";
            this.columnRequired.OptionsColumn.AllowEdit = false;
            this.columnRequired.OptionsColumn.AllowFocus = false;
            this.columnRequired.OptionsColumn.AllowMove = false;
            this.columnRequired.OptionsColumn.AllowSize = false;
            this.columnRequired.OptionsColumn.FixedWidth = true;
            this.columnRequired.OptionsColumn.ReadOnly = true;
            this.columnRequired.OptionsColumn.ShowCaption = false;
            this.columnRequired.OptionsFilter.AllowAutoFilter = false;
            this.columnRequired.OptionsFilter.AllowFilter = false;
            this.columnRequired.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.columnRequired.Visible = true;
            this.columnRequired.VisibleIndex = 0;
            this.columnRequired.Width = 21;
            // 
            // ItemImageComboEdit
            // 
            this.ItemImageComboEdit.AutoHeight = false;
            this.ItemImageComboEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemImageComboEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ItemImageComboEdit.Name = "ItemImageComboEdit";
            // 
            // ItemTextEdit
            // 
            this.ItemTextEdit.Name = "ItemTextEdit";
            this.ItemTextEdit.Leave += new System.EventHandler(this.OnEndEditCell_Custom);
            // 
            // ItemLookUpEdit
            // 
            this.ItemLookUpEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ItemLookUpEdit.AutoHeight = false;
            this.ItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Valeur")});
            this.ItemLookUpEdit.DisplayMember = "DisplayName";
            this.ItemLookUpEdit.ImmediatePopup = true;
            this.ItemLookUpEdit.Name = "ItemLookUpEdit";
            this.ItemLookUpEdit.ValidateOnEnterKey = true;
            this.ItemLookUpEdit.ValueMember = "Value";
            this.ItemLookUpEdit.Enter += new System.EventHandler(this.ItemLookUpEdit_Enter);
            this.ItemLookUpEdit.Leave += new System.EventHandler(this.OnEndEditCell_Custom);
            // 
            // ItemDateEdit
            // 
            this.ItemDateEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ItemDateEdit.AutoHeight = false;
            this.ItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ItemDateEdit.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
            this.ItemDateEdit.EditFormat.FormatString = "d";
            this.ItemDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ItemDateEdit.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.ItemDateEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.ItemDateEdit.Name = "ItemDateEdit";
            this.ItemDateEdit.ShowToday = false;
            this.ItemDateEdit.ValidateOnEnterKey = true;
            this.ItemDateEdit.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.ItemDateEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ItemDateEdit_ParseEditValue);
            this.ItemDateEdit.Leave += new System.EventHandler(this.OnEndEditCell_Custom);
            // 
            // repositoryItemTextEditCodeVal
            // 
            this.repositoryItemTextEditCodeVal.AutoHeight = false;
            this.repositoryItemTextEditCodeVal.Name = "repositoryItemTextEditCodeVal";
            // 
            // ItemCheckedComboBoxEdit
            // 
            this.ItemCheckedComboBoxEdit.AutoHeight = false;
            this.ItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ItemCheckedComboBoxEdit.Name = "ItemCheckedComboBoxEdit";
            this.ItemCheckedComboBoxEdit.SelectAllItemVisible = false;
            this.ItemCheckedComboBoxEdit.Enter += new System.EventHandler(this.ItemCheckedComboBoxEdit_Enter);
            // 
            // ItemTimeEdit
            // 
            this.ItemTimeEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ItemTimeEdit.AutoHeight = false;
            this.ItemTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ItemTimeEdit.DisplayFormat.FormatString = "HH:mm";
            this.ItemTimeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ItemTimeEdit.Mask.EditMask = "HH:mm";
            this.ItemTimeEdit.Mask.UseMaskAsDisplayFormat = true;
            this.ItemTimeEdit.Name = "ItemTimeEdit";
            this.ItemTimeEdit.ValidateOnEnterKey = true;
            this.ItemTimeEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ItemTimeEdit_ParseEditValue);
            this.ItemTimeEdit.Leave += new System.EventHandler(this.OnEndEditCell_Custom);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFichier,
            this.menuEditition,
            this.menuOutils,
            this.menuReport,
            this.menuHelp});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1017, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "Menu";
            // 
            // menuFichier
            // 
            this.menuFichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFichierNouveau,
            this.menuFichierOuvrir,
            this.menuFichierFermer,
            this.menuFichierSave,
            this.menufichierSaveAs,
            this.toolStripSeparator1,
            this.menuFichierExport,
            this.toolStripSeparator4,
            this.menuFichierPrint,
            this.toolStripSeparator10,
            this.menuFichierQuitter});
            this.menuFichier.Name = "menuFichier";
            this.menuFichier.Size = new System.Drawing.Size(54, 20);
            this.menuFichier.Text = "&Fichier";
            // 
            // menuFichierNouveau
            // 
            this.menuFichierNouveau.Image = global::EditeurSOLROBEX.Properties.Resources.New;
            this.menuFichierNouveau.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuFichierNouveau.Name = "menuFichierNouveau";
            this.menuFichierNouveau.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuFichierNouveau.Size = new System.Drawing.Size(174, 22);
            this.menuFichierNouveau.Text = "&Nouveau...";
            this.menuFichierNouveau.Click += new System.EventHandler(this.menuFichierNouveau_Click);
            // 
            // menuFichierOuvrir
            // 
            this.menuFichierOuvrir.Image = global::EditeurSOLROBEX.Properties.Resources.Open;
            this.menuFichierOuvrir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuFichierOuvrir.Name = "menuFichierOuvrir";
            this.menuFichierOuvrir.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuFichierOuvrir.Size = new System.Drawing.Size(174, 22);
            this.menuFichierOuvrir.Text = "&Ouvrir...";
            this.menuFichierOuvrir.Click += new System.EventHandler(this.menuFichierOuvrir_Click);
            // 
            // menuFichierFermer
            // 
            this.menuFichierFermer.Enabled = false;
            this.menuFichierFermer.Name = "menuFichierFermer";
            this.menuFichierFermer.Size = new System.Drawing.Size(174, 22);
            this.menuFichierFermer.Text = "&Fermer";
            this.menuFichierFermer.Click += new System.EventHandler(this.menuFichierFermer_Click);
            // 
            // menuFichierSave
            // 
            this.menuFichierSave.Enabled = false;
            this.menuFichierSave.Image = global::EditeurSOLROBEX.Properties.Resources.Save;
            this.menuFichierSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuFichierSave.Name = "menuFichierSave";
            this.menuFichierSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuFichierSave.Size = new System.Drawing.Size(174, 22);
            this.menuFichierSave.Text = "Enregistrer";
            this.menuFichierSave.Click += new System.EventHandler(this.menuFichierSave_Click);
            // 
            // menufichierSaveAs
            // 
            this.menufichierSaveAs.Enabled = false;
            this.menufichierSaveAs.Name = "menufichierSaveAs";
            this.menufichierSaveAs.Size = new System.Drawing.Size(174, 22);
            this.menufichierSaveAs.Text = "Enregistrer sous...";
            this.menufichierSaveAs.Click += new System.EventHandler(this.menufichierSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFichierExport
            // 
            this.menuFichierExport.Enabled = false;
            this.menuFichierExport.Image = global::EditeurSOLROBEX.Properties.Resources.Declare;
            this.menuFichierExport.Name = "menuFichierExport";
            this.menuFichierExport.Size = new System.Drawing.Size(174, 22);
            this.menuFichierExport.Text = "Déclarer...";
            this.menuFichierExport.Click += new System.EventHandler(this.menuFichierExport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFichierPrint
            // 
            this.menuFichierPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFichierPrintSel,
            this.menuFichierPrintSelChilds,
            this.menuFichierPrintAll,
            this.toolStripSeparator11,
            this.menuPrintEtatRecap});
            this.menuFichierPrint.Image = global::EditeurSOLROBEX.Properties.Resources.Print;
            this.menuFichierPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuFichierPrint.Name = "menuFichierPrint";
            this.menuFichierPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuFichierPrint.Size = new System.Drawing.Size(174, 22);
            this.menuFichierPrint.Text = "Im&primer";
            // 
            // menuFichierPrintSel
            // 
            this.menuFichierPrintSel.Name = "menuFichierPrintSel";
            this.menuFichierPrintSel.Size = new System.Drawing.Size(311, 22);
            this.menuFichierPrintSel.Text = "Imprimer la grille courante";
            this.menuFichierPrintSel.Click += new System.EventHandler(this.OnImprimerSel);
            // 
            // menuFichierPrintSelChilds
            // 
            this.menuFichierPrintSelChilds.Name = "menuFichierPrintSelChilds";
            this.menuFichierPrintSelChilds.Size = new System.Drawing.Size(311, 22);
            this.menuFichierPrintSelChilds.Text = "Imprimer les rubriques à partir de la sélection";
            this.menuFichierPrintSelChilds.Click += new System.EventHandler(this.OnImprimerSelChilds);
            // 
            // menuFichierPrintAll
            // 
            this.menuFichierPrintAll.Name = "menuFichierPrintAll";
            this.menuFichierPrintAll.Size = new System.Drawing.Size(311, 22);
            this.menuFichierPrintAll.Text = "Imprimer toutes les rubriques du fichier";
            this.menuFichierPrintAll.Click += new System.EventHandler(this.OnImprimerAll);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(308, 6);
            // 
            // menuPrintEtatRecap
            // 
            this.menuPrintEtatRecap.Name = "menuPrintEtatRecap";
            this.menuPrintEtatRecap.Size = new System.Drawing.Size(311, 22);
            this.menuPrintEtatRecap.Text = "Etat récapitulatif";
            this.menuPrintEtatRecap.Click += new System.EventHandler(this.OnImprimerEtatRecap);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(171, 6);
            // 
            // menuFichierQuitter
            // 
            this.menuFichierQuitter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuFichierQuitter.Name = "menuFichierQuitter";
            this.menuFichierQuitter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.menuFichierQuitter.Size = new System.Drawing.Size(174, 22);
            this.menuFichierQuitter.Text = "&Quitter";
            this.menuFichierQuitter.Click += new System.EventHandler(this.menuFichierQuitter_Click);
            // 
            // menuEditition
            // 
            this.menuEditition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditPaste,
            this.menuEditDel,
            this.toolStripSeparator15,
            this.menuItemFind});
            this.menuEditition.Name = "menuEditition";
            this.menuEditition.Size = new System.Drawing.Size(56, 20);
            this.menuEditition.Text = "&Edition";
            // 
            // menuEditCut
            // 
            this.menuEditCut.Enabled = false;
            this.menuEditCut.Image = global::EditeurSOLROBEX.Properties.Resources.Cut;
            this.menuEditCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuEditCut.Size = new System.Drawing.Size(182, 22);
            this.menuEditCut.Text = "Couper";
            this.menuEditCut.Click += new System.EventHandler(this.menuEditCut_Click);
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Enabled = false;
            this.menuEditCopy.Image = global::EditeurSOLROBEX.Properties.Resources.Copy;
            this.menuEditCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuEditCopy.Size = new System.Drawing.Size(182, 22);
            this.menuEditCopy.Text = "Copier";
            this.menuEditCopy.Click += new System.EventHandler(this.menuEditCopy_Click);
            // 
            // menuEditPaste
            // 
            this.menuEditPaste.Enabled = false;
            this.menuEditPaste.Image = global::EditeurSOLROBEX.Properties.Resources.Paste;
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuEditPaste.Size = new System.Drawing.Size(182, 22);
            this.menuEditPaste.Text = "Coller";
            this.menuEditPaste.Click += new System.EventHandler(this.menuEditPaste_Click);
            // 
            // menuEditDel
            // 
            this.menuEditDel.Enabled = false;
            this.menuEditDel.Image = global::EditeurSOLROBEX.Properties.Resources.Delete;
            this.menuEditDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuEditDel.Name = "menuEditDel";
            this.menuEditDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.menuEditDel.Size = new System.Drawing.Size(182, 22);
            this.menuEditDel.Text = "Supprimer";
            this.menuEditDel.Click += new System.EventHandler(this.menuEditDel_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(179, 6);
            // 
            // menuItemFind
            // 
            this.menuItemFind.Enabled = false;
            this.menuItemFind.Image = global::EditeurSOLROBEX.Properties.Resources.Find;
            this.menuItemFind.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuItemFind.Name = "menuItemFind";
            this.menuItemFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuItemFind.Size = new System.Drawing.Size(182, 22);
            this.menuItemFind.Text = "Rechercher...";
            this.menuItemFind.Click += new System.EventHandler(this.toolStripMenuItemFind_Click);
            // 
            // menuOutils
            // 
            this.menuOutils.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOutilsSort,
            this.toolStripMenuItemUp,
            this.toolStripMenuItemDown,
            this.toolStripSeparator23,
            this.menuOutilsCalc,
            this.ToolStripMenuItemStartControl,
            this.toolStripSeparator7,
            this.toolStripMenuItemCodes,
            this.toolStripSeparator6,
            this.toolStripMenuItemParamControlTool,
            this.paramétragePourAccéderÀJeDeclarecomToolStripMenuItem,
            this.toolStripSeparator21,
            this.menuItemSendEmail});
            this.menuOutils.Name = "menuOutils";
            this.menuOutils.Size = new System.Drawing.Size(50, 20);
            this.menuOutils.Text = "&Outils";
            // 
            // menuOutilsSort
            // 
            this.menuOutilsSort.Enabled = false;
            this.menuOutilsSort.Image = global::EditeurSOLROBEX.Properties.Resources.Sort;
            this.menuOutilsSort.Name = "menuOutilsSort";
            this.menuOutilsSort.Size = new System.Drawing.Size(332, 22);
            this.menuOutilsSort.Text = "Trier";
            this.menuOutilsSort.Click += new System.EventHandler(this.menuOutilsSort_Click);
            // 
            // toolStripMenuItemUp
            // 
            this.toolStripMenuItemUp.Enabled = false;
            this.toolStripMenuItemUp.Image = global::EditeurSOLROBEX.Properties.Resources.Up;
            this.toolStripMenuItemUp.Name = "toolStripMenuItemUp";
            this.toolStripMenuItemUp.Size = new System.Drawing.Size(332, 22);
            this.toolStripMenuItemUp.Text = "Monter le groupe";
            this.toolStripMenuItemUp.Click += new System.EventHandler(this.toolStripMenuItemUp_Click);
            // 
            // toolStripMenuItemDown
            // 
            this.toolStripMenuItemDown.Enabled = false;
            this.toolStripMenuItemDown.Image = global::EditeurSOLROBEX.Properties.Resources.Down;
            this.toolStripMenuItemDown.Name = "toolStripMenuItemDown";
            this.toolStripMenuItemDown.Size = new System.Drawing.Size(332, 22);
            this.toolStripMenuItemDown.Text = "Descendre le groupe";
            this.toolStripMenuItemDown.Click += new System.EventHandler(this.toolStripMenuItemDown_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(329, 6);
            // 
            // menuOutilsCalc
            // 
            this.menuOutilsCalc.Enabled = false;
            this.menuOutilsCalc.Image = global::EditeurSOLROBEX.Properties.Resources.Calc;
            this.menuOutilsCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuOutilsCalc.Name = "menuOutilsCalc";
            this.menuOutilsCalc.Size = new System.Drawing.Size(332, 22);
            this.menuOutilsCalc.Text = "Calculer";
            this.menuOutilsCalc.Click += new System.EventHandler(this.menuOutilsCalc_Click);
            // 
            // ToolStripMenuItemStartControl
            // 
            this.ToolStripMenuItemStartControl.Enabled = false;
            this.ToolStripMenuItemStartControl.Image = global::EditeurSOLROBEX.Properties.Resources.Control;
            this.ToolStripMenuItemStartControl.Name = "ToolStripMenuItemStartControl";
            this.ToolStripMenuItemStartControl.Size = new System.Drawing.Size(332, 22);
            this.ToolStripMenuItemStartControl.Text = "Contrôler...";
            this.ToolStripMenuItemStartControl.Click += new System.EventHandler(this.Control_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(329, 6);
            // 
            // toolStripMenuItemCodes
            // 
            this.toolStripMenuItemCodes.Checked = true;
            this.toolStripMenuItemCodes.CheckOnClick = true;
            this.toolStripMenuItemCodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemCodes.Image = global::EditeurSOLROBEX.Properties.Resources.Codes;
            this.toolStripMenuItemCodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemCodes.Name = "toolStripMenuItemCodes";
            this.toolStripMenuItemCodes.Size = new System.Drawing.Size(332, 22);
            this.toolStripMenuItemCodes.Text = "Afficher les codes";
            this.toolStripMenuItemCodes.Click += new System.EventHandler(this.toolStripMenuItemCodes_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(329, 6);
            // 
            // toolStripMenuItemParamControlTool
            // 
            this.toolStripMenuItemParamControlTool.Name = "toolStripMenuItemParamControlTool";
            this.toolStripMenuItemParamControlTool.Size = new System.Drawing.Size(332, 22);
            this.toolStripMenuItemParamControlTool.Text = "Paramétrage des outils de contrôle...";
            this.toolStripMenuItemParamControlTool.Click += new System.EventHandler(this.toolStripMenuItemParamControlTool_Click);
            // 
            // paramétragePourAccéderÀJeDeclarecomToolStripMenuItem
            // 
            this.paramétragePourAccéderÀJeDeclarecomToolStripMenuItem.Name = "paramétragePourAccéderÀJeDeclarecomToolStripMenuItem";
            this.paramétragePourAccéderÀJeDeclarecomToolStripMenuItem.Size = new System.Drawing.Size(332, 22);
            this.paramétragePourAccéderÀJeDeclarecomToolStripMenuItem.Text = "Paramétrage PRIVIVAN Télédéclaration / jedeclare.com";
            this.paramétragePourAccéderÀJeDeclarecomToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemParamJeDeclare_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(329, 6);
            // 
            // menuItemSendEmail
            // 
            this.menuItemSendEmail.Enabled = false;
            this.menuItemSendEmail.Name = "menuItemSendEmail";
            this.menuItemSendEmail.Size = new System.Drawing.Size(332, 22);
            this.menuItemSendEmail.Text = "Envoyer par courrier électronique...";
            this.menuItemSendEmail.Click += new System.EventHandler(this.menuItemSendEmail_Click);
            // 
            // menuReport
            // 
            this.menuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuReportPrint,
            this.menuReportPreview,
            this.menuReportExport,
            this.toolStripSeparator18,
            this.grouperToolStripMenuItem,
            this.toolStripSeparator19,
            this.filtersToolStripMenuItem});
            this.menuReport.Name = "menuReport";
            this.menuReport.Size = new System.Drawing.Size(110, 20);
            this.menuReport.Text = "&Rapport d'erreurs";
            // 
            // menuReportPrint
            // 
            this.menuReportPrint.Enabled = false;
            this.menuReportPrint.Name = "menuReportPrint";
            this.menuReportPrint.Size = new System.Drawing.Size(241, 22);
            this.menuReportPrint.Text = "Imprimer...";
            this.menuReportPrint.Click += new System.EventHandler(this.menuReportPrint_Click);
            // 
            // menuReportPreview
            // 
            this.menuReportPreview.Enabled = false;
            this.menuReportPreview.Name = "menuReportPreview";
            this.menuReportPreview.Size = new System.Drawing.Size(241, 22);
            this.menuReportPreview.Text = "Aperçu";
            this.menuReportPreview.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // menuReportExport
            // 
            this.menuReportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuReportExportXls,
            this.menuReportExportHTML,
            this.menuReportExportPDF,
            this.menuReportExportRTF});
            this.menuReportExport.Enabled = false;
            this.menuReportExport.Name = "menuReportExport";
            this.menuReportExport.Size = new System.Drawing.Size(241, 22);
            this.menuReportExport.Text = "Exporter";
            // 
            // menuReportExportXls
            // 
            this.menuReportExportXls.Name = "menuReportExportXls";
            this.menuReportExportXls.Size = new System.Drawing.Size(154, 22);
            this.menuReportExportXls.Text = "Fichier Excel...";
            this.menuReportExportXls.Click += new System.EventHandler(this.menuReportExportXls_Click);
            // 
            // menuReportExportHTML
            // 
            this.menuReportExportHTML.Name = "menuReportExportHTML";
            this.menuReportExportHTML.Size = new System.Drawing.Size(154, 22);
            this.menuReportExportHTML.Text = "Fichier HTML...";
            this.menuReportExportHTML.Click += new System.EventHandler(this.menuReportExportHTML_Click);
            // 
            // menuReportExportPDF
            // 
            this.menuReportExportPDF.Name = "menuReportExportPDF";
            this.menuReportExportPDF.Size = new System.Drawing.Size(154, 22);
            this.menuReportExportPDF.Text = "Fichier PDF...";
            this.menuReportExportPDF.Click += new System.EventHandler(this.menuReportExportPDF_Click);
            // 
            // menuReportExportRTF
            // 
            this.menuReportExportRTF.Name = "menuReportExportRTF";
            this.menuReportExportRTF.Size = new System.Drawing.Size(154, 22);
            this.menuReportExportRTF.Text = "Fichier RTF...";
            this.menuReportExportRTF.Click += new System.EventHandler(this.menuReportExportRTF_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(238, 6);
            // 
            // grouperToolStripMenuItem
            // 
            this.grouperToolStripMenuItem.Checked = true;
            this.grouperToolStripMenuItem.CheckOnClick = true;
            this.grouperToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.grouperToolStripMenuItem.Name = "grouperToolStripMenuItem";
            this.grouperToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.grouperToolStripMenuItem.Text = "Grouper les erreurs par rubrique";
            this.grouperToolStripMenuItem.ToolTipText = "N'afficher qu'une seule erreur par rubriqu";
            this.grouperToolStripMenuItem.Click += new System.EventHandler(this.grouperToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(238, 6);
            // 
            // filtersToolStripMenuItem
            // 
            this.filtersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.payeFilterToolStripMenuItem,
            this.controleInterneFilterToolStripMenuItem,
            this.controlToolFilterToolStripMenuItem,
            this.CRMFilterToolStripMenuItem});
            this.filtersToolStripMenuItem.Name = "filtersToolStripMenuItem";
            this.filtersToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.filtersToolStripMenuItem.Text = "Afficher erreurs";
            // 
            // payeFilterToolStripMenuItem
            // 
            this.payeFilterToolStripMenuItem.Checked = true;
            this.payeFilterToolStripMenuItem.CheckOnClick = true;
            this.payeFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.payeFilterToolStripMenuItem.Name = "payeFilterToolStripMenuItem";
            this.payeFilterToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.payeFilterToolStripMenuItem.Text = "Erreurs en génération depuis Paye";
            this.payeFilterToolStripMenuItem.Click += new System.EventHandler(this.payeFilterToolStripMenuItem_Click);
            // 
            // controleInterneFilterToolStripMenuItem
            // 
            this.controleInterneFilterToolStripMenuItem.Checked = true;
            this.controleInterneFilterToolStripMenuItem.CheckOnClick = true;
            this.controleInterneFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.controleInterneFilterToolStripMenuItem.Name = "controleInterneFilterToolStripMenuItem";
            this.controleInterneFilterToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.controleInterneFilterToolStripMenuItem.Text = "Contrôles de l'éditeur";
            this.controleInterneFilterToolStripMenuItem.Click += new System.EventHandler(this.controleInterneFilterToolStripMenuItem_Click);
            // 
            // controlToolFilterToolStripMenuItem
            // 
            this.controlToolFilterToolStripMenuItem.Checked = true;
            this.controlToolFilterToolStripMenuItem.CheckOnClick = true;
            this.controlToolFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.controlToolFilterToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.controlToolFilterToolStripMenuItem.Image = global::EditeurSOLROBEX.Properties.Resources.Control;
            this.controlToolFilterToolStripMenuItem.Name = "controlToolFilterToolStripMenuItem";
            this.controlToolFilterToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.controlToolFilterToolStripMenuItem.Text = "Outil de contrôle";
            this.controlToolFilterToolStripMenuItem.Click += new System.EventHandler(this.controlToolFilterToolStripMenuItem_Click);
            // 
            // CRMFilterToolStripMenuItem
            // 
            this.CRMFilterToolStripMenuItem.Checked = true;
            this.CRMFilterToolStripMenuItem.CheckOnClick = true;
            this.CRMFilterToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CRMFilterToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CRMFilterToolStripMenuItem.Image = global::EditeurSOLROBEX.Properties.Resources.Control;
            this.CRMFilterToolStripMenuItem.Name = "CRMFilterToolStripMenuItem";
            this.CRMFilterToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.CRMFilterToolStripMenuItem.Text = "Comptes-rendus";
            this.CRMFilterToolStripMenuItem.Click += new System.EventHandler(this.CRMFilterToolStripMenuItem_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpGo,
            this.toolStripSeparator17,
            this.guideDeRemplissageSurEventailfrToolStripMenuItem,
            this.cahierTechniqueToolStripMenuItem,
            this.toolStripSeparator13,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(24, 20);
            this.menuHelp.Text = "&?";
            // 
            // menuHelpGo
            // 
            this.menuHelpGo.Image = global::EditeurSOLROBEX.Properties.Resources.Help;
            this.menuHelpGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuHelpGo.Name = "menuHelpGo";
            this.menuHelpGo.Size = new System.Drawing.Size(266, 22);
            this.menuHelpGo.Text = "&Aide sur Editeur de déclaration";
            this.menuHelpGo.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(263, 6);
            // 
            // guideDeRemplissageSurEventailfrToolStripMenuItem
            // 
            this.guideDeRemplissageSurEventailfrToolStripMenuItem.Enabled = false;
            this.guideDeRemplissageSurEventailfrToolStripMenuItem.Name = "guideDeRemplissageSurEventailfrToolStripMenuItem";
            this.guideDeRemplissageSurEventailfrToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.guideDeRemplissageSurEventailfrToolStripMenuItem.Text = "Guide de remplissage sur e-ventail.fr";
            this.guideDeRemplissageSurEventailfrToolStripMenuItem.Visible = false;
            this.guideDeRemplissageSurEventailfrToolStripMenuItem.Click += new System.EventHandler(this.guideDeRemplissageSurEventailfrToolStripMenuItem_Click);
            // 
            // cahierTechniqueToolStripMenuItem
            // 
            this.cahierTechniqueToolStripMenuItem.Enabled = false;
            this.cahierTechniqueToolStripMenuItem.Name = "cahierTechniqueToolStripMenuItem";
            this.cahierTechniqueToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.cahierTechniqueToolStripMenuItem.Text = "Cahier technique";
            this.cahierTechniqueToolStripMenuItem.Click += new System.EventHandler(this.cahierTechniqueToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(263, 6);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(266, 22);
            this.menuHelpAbout.Text = "A &propos de Editeur de déclaration...";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(185, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(185, 6);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator16,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.DelToolStripButton,
            this.toolStripSeparator14,
            this.toolStripLabelFindTitle,
            this.toolStripComboBoxFind,
            this.toolStripButtonFind,
            this.toolStripSeparator12,
            this.sortToolStripButton,
            this.toolStripButtonUp,
            this.toolStripButtonDown,
            this.toolStripSeparator22,
            this.CalcToolStripButton,
            this.toolStripButtonStartControl,
            this.toolStripSeparator8,
            this.DeclaretoolStripButton,
            this.toolStripSeparator9,
            this.toolStripButtonCodes,
            this.toolStripSeparator5,
            this.toolStripButtonOnlineAssist,
            this.toolStripButtonHelp});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1017, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "Raccourcis";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.New;
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "&Nouveau";
            this.newToolStripButton.ToolTipText = "Nouveau...";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Open;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "&Ouvrir";
            this.openToolStripButton.ToolTipText = "Ouvrir...";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Enabled = false;
            this.saveToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Save;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "&Enregistrer";
            this.saveToolStripButton.ToolTipText = "Enregistrer";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripButtonSel,
            this.printToolStripButtonSelChilds,
            this.printToolStripButtonAll,
            this.printToolStripButtonEtatRecap});
            this.printToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Print;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(29, 22);
            this.printToolStripButton.Text = "Im&primer";
            // 
            // printToolStripButtonSel
            // 
            this.printToolStripButtonSel.Name = "printToolStripButtonSel";
            this.printToolStripButtonSel.Size = new System.Drawing.Size(311, 22);
            this.printToolStripButtonSel.Text = "Imprimer la grille courante";
            this.printToolStripButtonSel.Click += new System.EventHandler(this.OnImprimerSel);
            // 
            // printToolStripButtonSelChilds
            // 
            this.printToolStripButtonSelChilds.Name = "printToolStripButtonSelChilds";
            this.printToolStripButtonSelChilds.Size = new System.Drawing.Size(311, 22);
            this.printToolStripButtonSelChilds.Text = "Imprimer les rubriques à partir de la sélection";
            this.printToolStripButtonSelChilds.Click += new System.EventHandler(this.OnImprimerSelChilds);
            // 
            // printToolStripButtonAll
            // 
            this.printToolStripButtonAll.Name = "printToolStripButtonAll";
            this.printToolStripButtonAll.Size = new System.Drawing.Size(311, 22);
            this.printToolStripButtonAll.Text = "Imprimer toutes les rubriques du fichier";
            this.printToolStripButtonAll.Click += new System.EventHandler(this.OnImprimerAll);
            // 
            // printToolStripButtonEtatRecap
            // 
            this.printToolStripButtonEtatRecap.Name = "printToolStripButtonEtatRecap";
            this.printToolStripButtonEtatRecap.Size = new System.Drawing.Size(311, 22);
            this.printToolStripButtonEtatRecap.Text = "Etat récapitulatif";
            this.printToolStripButtonEtatRecap.Click += new System.EventHandler(this.OnImprimerEtatRecap);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutToolStripButton.Enabled = false;
            this.cutToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Cut;
            this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cutToolStripButton.Text = "&Couper";
            this.cutToolStripButton.ToolTipText = "Couper";
            this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripButton_Click);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Enabled = false;
            this.copyToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Copy;
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripButton.Text = "&Copier";
            this.copyToolStripButton.ToolTipText = "Copier";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Enabled = false;
            this.pasteToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Paste;
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pasteToolStripButton.Text = "Col&ler";
            this.pasteToolStripButton.ToolTipText = "Coller";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // DelToolStripButton
            // 
            this.DelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelToolStripButton.Enabled = false;
            this.DelToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Delete;
            this.DelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelToolStripButton.Name = "DelToolStripButton";
            this.DelToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.DelToolStripButton.Text = "Supprimer un sous-groupe";
            this.DelToolStripButton.Click += new System.EventHandler(this.DelToolStripButton_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelFindTitle
            // 
            this.toolStripLabelFindTitle.Enabled = false;
            this.toolStripLabelFindTitle.Name = "toolStripLabelFindTitle";
            this.toolStripLabelFindTitle.Size = new System.Drawing.Size(69, 22);
            this.toolStripLabelFindTitle.Text = "Rechercher:";
            // 
            // toolStripComboBoxFind
            // 
            this.toolStripComboBoxFind.Enabled = false;
            this.toolStripComboBoxFind.Name = "toolStripComboBoxFind";
            this.toolStripComboBoxFind.Size = new System.Drawing.Size(170, 25);
            this.toolStripComboBoxFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxFind_KeyDown);
            // 
            // toolStripButtonFind
            // 
            this.toolStripButtonFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFind.Enabled = false;
            this.toolStripButtonFind.Image = global::EditeurSOLROBEX.Properties.Resources.Find;
            this.toolStripButtonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFind.Name = "toolStripButtonFind";
            this.toolStripButtonFind.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFind.Text = "Lancer la recherche";
            this.toolStripButtonFind.Click += new System.EventHandler(this.toolStripButtonFind_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // sortToolStripButton
            // 
            this.sortToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sortToolStripButton.Enabled = false;
            this.sortToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Sort;
            this.sortToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sortToolStripButton.Name = "sortToolStripButton";
            this.sortToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.sortToolStripButton.Text = "&Trier";
            this.sortToolStripButton.ToolTipText = "Trier";
            this.sortToolStripButton.Click += new System.EventHandler(this.sortToolStripButton_Click);
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUp.Enabled = false;
            this.toolStripButtonUp.Image = global::EditeurSOLROBEX.Properties.Resources.Up;
            this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUp.Text = "&Monter";
            this.toolStripButtonUp.ToolTipText = "Monter le groupe";
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripMenuItemUp_Click);
            // 
            // toolStripButtonDown
            // 
            this.toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDown.Enabled = false;
            this.toolStripButtonDown.Image = global::EditeurSOLROBEX.Properties.Resources.Down;
            this.toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDown.Name = "toolStripButtonDown";
            this.toolStripButtonDown.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDown.Text = "&Descendre";
            this.toolStripButtonDown.ToolTipText = "Descendre le groupe";
            this.toolStripButtonDown.Click += new System.EventHandler(this.toolStripMenuItemDown_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // CalcToolStripButton
            // 
            this.CalcToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CalcToolStripButton.Enabled = false;
            this.CalcToolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Calc;
            this.CalcToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CalcToolStripButton.Name = "CalcToolStripButton";
            this.CalcToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CalcToolStripButton.Text = "Calculer";
            this.CalcToolStripButton.Click += new System.EventHandler(this.CalcToolStripButton_Click);
            // 
            // toolStripButtonStartControl
            // 
            this.toolStripButtonStartControl.Enabled = false;
            this.toolStripButtonStartControl.Image = global::EditeurSOLROBEX.Properties.Resources.Control;
            this.toolStripButtonStartControl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStartControl.Name = "toolStripButtonStartControl";
            this.toolStripButtonStartControl.Size = new System.Drawing.Size(77, 22);
            this.toolStripButtonStartControl.Text = "Contrôler";
            this.toolStripButtonStartControl.ToolTipText = "Outil de contrôle";
            this.toolStripButtonStartControl.Click += new System.EventHandler(this.Control_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // DeclaretoolStripButton
            // 
            this.DeclaretoolStripButton.Enabled = false;
            this.DeclaretoolStripButton.Image = global::EditeurSOLROBEX.Properties.Resources.Declare;
            this.DeclaretoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeclaretoolStripButton.Name = "DeclaretoolStripButton";
            this.DeclaretoolStripButton.Size = new System.Drawing.Size(70, 22);
            this.DeclaretoolStripButton.Text = "Déclarer";
            this.DeclaretoolStripButton.Click += new System.EventHandler(this.DeclaretoolStripButton_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonCodes
            // 
            this.toolStripButtonCodes.Checked = true;
            this.toolStripButtonCodes.CheckOnClick = true;
            this.toolStripButtonCodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonCodes.Image = global::EditeurSOLROBEX.Properties.Resources.Codes;
            this.toolStripButtonCodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCodes.Name = "toolStripButtonCodes";
            this.toolStripButtonCodes.Size = new System.Drawing.Size(120, 22);
            this.toolStripButtonCodes.Text = "Afficher les codes";
            this.toolStripButtonCodes.Click += new System.EventHandler(this.toolStripButtonCodes_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonOnlineAssist
            // 
            this.toolStripButtonOnlineAssist.Image = global::EditeurSOLROBEX.Properties.Resources.Assistance_Online16_2;
            this.toolStripButtonOnlineAssist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOnlineAssist.Name = "toolStripButtonOnlineAssist";
            this.toolStripButtonOnlineAssist.Size = new System.Drawing.Size(120, 22);
            this.toolStripButtonOnlineAssist.Text = "Assistance Online";
            this.toolStripButtonOnlineAssist.Click += new System.EventHandler(this.toolStripButtonOnlineAssist_Click);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHelp.Image = global::EditeurSOLROBEX.Properties.Resources.Help;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHelp.Text = "Aide";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfoStatus,
            this.toolStripProgressBarCleanup,
            this.lblInfoErrors,
            this.lblInfoNorme});
            this.statusStrip.Location = new System.Drawing.Point(0, 576);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1017, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // lblInfoStatus
            // 
            this.lblInfoStatus.Name = "lblInfoStatus";
            this.lblInfoStatus.Size = new System.Drawing.Size(822, 17);
            this.lblInfoStatus.Spring = true;
            // 
            // toolStripProgressBarCleanup
            // 
            this.toolStripProgressBarCleanup.Name = "toolStripProgressBarCleanup";
            this.toolStripProgressBarCleanup.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBarCleanup.Step = 1;
            this.toolStripProgressBarCleanup.Visible = false;
            // 
            // lblInfoErrors
            // 
            this.lblInfoErrors.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblInfoErrors.Name = "lblInfoErrors";
            this.lblInfoErrors.Size = new System.Drawing.Size(4, 17);
            this.lblInfoErrors.Visible = false;
            // 
            // lblInfoNorme
            // 
            this.lblInfoNorme.AutoSize = false;
            this.lblInfoNorme.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.lblInfoNorme.Name = "lblInfoNorme";
            this.lblInfoNorme.Size = new System.Drawing.Size(180, 17);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(3, 3);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerRight);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.toolStripContainer1);
            this.splitContainerMain.Size = new System.Drawing.Size(1003, 495);
            this.splitContainerMain.SplitterDistance = 350;
            this.splitContainerMain.TabIndex = 3;
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRight.Name = "splitContainerRight";
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainerRight.Panel2
            // 
            this.splitContainerRight.Panel2.Controls.Add(this.gridControl);
            this.splitContainerRight.Panel2.Controls.Add(this.panelModeleGridViewRecap);
            this.splitContainerRight.Panel2.Controls.Add(this.panelDelayed);
            this.splitContainerRight.Panel2MinSize = 0;
            this.splitContainerRight.Size = new System.Drawing.Size(1003, 350);
            this.splitContainerRight.SplitterDistance = 279;
            this.splitContainerRight.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView.Fichier = null;
            this.treeView.HideSelection = false;
            this.treeView.ImagesManager = null;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(279, 350);
            this.treeView.TabIndex = 0;
            this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyUp);
            this.treeView.Leave += new System.EventHandler(this.treeView_Leave);
            // 
            // panelModeleGridViewRecap
            // 
            this.panelModeleGridViewRecap.Controls.Add(this.lblChoixModeleGridRecap);
            this.panelModeleGridViewRecap.Controls.Add(this.cboChoixModeleGridRecap);
            this.panelModeleGridViewRecap.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModeleGridViewRecap.Location = new System.Drawing.Point(0, 28);
            this.panelModeleGridViewRecap.Name = "panelModeleGridViewRecap";
            this.panelModeleGridViewRecap.Size = new System.Drawing.Size(720, 28);
            this.panelModeleGridViewRecap.TabIndex = 1;
            this.panelModeleGridViewRecap.Visible = false;
            // 
            // lblChoixModeleGridRecap
            // 
            this.lblChoixModeleGridRecap.AutoSize = true;
            this.lblChoixModeleGridRecap.Location = new System.Drawing.Point(4, 7);
            this.lblChoixModeleGridRecap.Name = "lblChoixModeleGridRecap";
            this.lblChoixModeleGridRecap.Size = new System.Drawing.Size(101, 13);
            this.lblChoixModeleGridRecap.TabIndex = 1;
            this.lblChoixModeleGridRecap.Text = "Modèles prédéfinis :";
            // 
            // cboChoixModeleGridRecap
            // 
            this.cboChoixModeleGridRecap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboChoixModeleGridRecap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChoixModeleGridRecap.FormattingEnabled = true;
            this.cboChoixModeleGridRecap.Location = new System.Drawing.Point(110, 3);
            this.cboChoixModeleGridRecap.Name = "cboChoixModeleGridRecap";
            this.cboChoixModeleGridRecap.Size = new System.Drawing.Size(607, 21);
            this.cboChoixModeleGridRecap.TabIndex = 0;
            // 
            // panelDelayed
            // 
            this.panelDelayed.BackColor = System.Drawing.SystemColors.Info;
            this.panelDelayed.Controls.Add(this.radioButtonDelay);
            this.panelDelayed.Controls.Add(this.radioButtonNotDelay);
            this.panelDelayed.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDelayed.Location = new System.Drawing.Point(0, 0);
            this.panelDelayed.Name = "panelDelayed";
            this.panelDelayed.Size = new System.Drawing.Size(720, 28);
            this.panelDelayed.TabIndex = 2;
            this.panelDelayed.Visible = false;
            // 
            // radioButtonDelay
            // 
            this.radioButtonDelay.AutoSize = true;
            this.radioButtonDelay.Location = new System.Drawing.Point(275, 5);
            this.radioButtonDelay.Name = "radioButtonDelay";
            this.radioButtonDelay.Size = new System.Drawing.Size(436, 17);
            this.radioButtonDelay.TabIndex = 1;
            this.radioButtonDelay.TabStop = true;
            this.radioButtonDelay.Text = "<NE PAS inclure les données ci-dessous, les proposer lors de la prochaine déclaration>";
            this.radioButtonDelay.UseVisualStyleBackColor = true;
            this.radioButtonDelay.CheckedChanged += new System.EventHandler(this.radioButtonDelay_CheckedChanged);
            // 
            // radioButtonNotDelay
            // 
            this.radioButtonNotDelay.AutoSize = true;
            this.radioButtonNotDelay.Location = new System.Drawing.Point(7, 5);
            this.radioButtonNotDelay.Name = "radioButtonNotDelay";
            this.radioButtonNotDelay.Size = new System.Drawing.Size(274, 17);
            this.radioButtonNotDelay.TabIndex = 0;
            this.radioButtonNotDelay.TabStop = true;
            this.radioButtonNotDelay.Text = "<Inclure les données ci-dessous dans la déclaration>";
            this.radioButtonNotDelay.UseVisualStyleBackColor = true;
            this.radioButtonNotDelay.CheckedChanged += new System.EventHandler(this.radioButtonNotDelay_CheckedChanged);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.gridControlErrors);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1003, 116);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(1003, 141);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // gridControlErrors
            // 
            this.gridControlErrors.ContextMenuStrip = this.menuGridViewErrors;
            this.gridControlErrors.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlErrors.Location = new System.Drawing.Point(0, 0);
            this.gridControlErrors.MainView = this.gridViewErrors;
            this.gridControlErrors.Name = "gridControlErrors";
            this.gridControlErrors.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemDateEdit1,
            this.repositoryItemCalcEdit1,
            this.repositoryItemMemoEdit1});
            this.gridControlErrors.Size = new System.Drawing.Size(1003, 116);
            this.gridControlErrors.TabIndex = 0;
            this.gridControlErrors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewErrors});
            // 
            // menuGridViewErrors
            // 
            this.menuGridViewErrors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1,
            this.cahierTechniqueToolStripMenuItem1,
            this.toolStripSeparator20,
            this.menuPrintErrors,
            this.menuPreviewErrors,
            this.menuExportErrors});
            this.menuGridViewErrors.Name = "menuGridViewErrors";
            this.menuGridViewErrors.Size = new System.Drawing.Size(267, 120);
            // 
            // guideDeRemplissageSurEventailfrToolStripMenuItem1
            // 
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Enabled = false;
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Name = "guideDeRemplissageSurEventailfrToolStripMenuItem1";
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Size = new System.Drawing.Size(266, 22);
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Text = "Guide de remplissage sur e-ventail.fr";
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Visible = false;
            this.guideDeRemplissageSurEventailfrToolStripMenuItem1.Click += new System.EventHandler(this.fillGuideContext_Click);
            // 
            // cahierTechniqueToolStripMenuItem1
            // 
            this.cahierTechniqueToolStripMenuItem1.Enabled = false;
            this.cahierTechniqueToolStripMenuItem1.Name = "cahierTechniqueToolStripMenuItem1";
            this.cahierTechniqueToolStripMenuItem1.Size = new System.Drawing.Size(266, 22);
            this.cahierTechniqueToolStripMenuItem1.Text = "Cahier technique";
            this.cahierTechniqueToolStripMenuItem1.Click += new System.EventHandler(this.cahierTechniqueContext_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(263, 6);
            // 
            // menuPrintErrors
            // 
            this.menuPrintErrors.Enabled = false;
            this.menuPrintErrors.Name = "menuPrintErrors";
            this.menuPrintErrors.Size = new System.Drawing.Size(266, 22);
            this.menuPrintErrors.Text = "Imprimer le rapport d'erreurs...";
            this.menuPrintErrors.Click += new System.EventHandler(this.menuPrintErrors_Click);
            // 
            // menuPreviewErrors
            // 
            this.menuPreviewErrors.Enabled = false;
            this.menuPreviewErrors.Name = "menuPreviewErrors";
            this.menuPreviewErrors.Size = new System.Drawing.Size(266, 22);
            this.menuPreviewErrors.Text = "Aperçu du rapport d'erreurs";
            this.menuPreviewErrors.Click += new System.EventHandler(this.aperçuDuRapportDerreursToolStripMenuItem_Click);
            // 
            // menuExportErrors
            // 
            this.menuExportErrors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRapportXLS,
            this.menuRapportHTML,
            this.menuRapportPDF,
            this.menuRapportRTF});
            this.menuExportErrors.Enabled = false;
            this.menuExportErrors.Name = "menuExportErrors";
            this.menuExportErrors.Size = new System.Drawing.Size(266, 22);
            this.menuExportErrors.Text = "Exporter un rapport d'erreurs";
            // 
            // menuRapportXLS
            // 
            this.menuRapportXLS.Name = "menuRapportXLS";
            this.menuRapportXLS.Size = new System.Drawing.Size(154, 22);
            this.menuRapportXLS.Text = "Fichier Excel...";
            this.menuRapportXLS.Click += new System.EventHandler(this.menuRapportXLS_Click);
            // 
            // menuRapportHTML
            // 
            this.menuRapportHTML.Name = "menuRapportHTML";
            this.menuRapportHTML.Size = new System.Drawing.Size(154, 22);
            this.menuRapportHTML.Text = "Fichier HTML...";
            this.menuRapportHTML.Click += new System.EventHandler(this.menuRapportHTML_Click);
            // 
            // menuRapportPDF
            // 
            this.menuRapportPDF.Name = "menuRapportPDF";
            this.menuRapportPDF.Size = new System.Drawing.Size(154, 22);
            this.menuRapportPDF.Text = "Fichier PDF...";
            this.menuRapportPDF.Click += new System.EventHandler(this.menuRapportPDF_Click);
            // 
            // menuRapportRTF
            // 
            this.menuRapportRTF.Name = "menuRapportRTF";
            this.menuRapportRTF.Size = new System.Drawing.Size(154, 22);
            this.menuRapportRTF.Text = "Fichier RTF...";
            this.menuRapportRTF.Click += new System.EventHandler(this.menuRapportRTF_Click);
            // 
            // gridViewErrors
            // 
            this.gridViewErrors.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridViewErrors.Appearance.Row.Options.UseBackColor = true;
            this.gridViewErrors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridEmployee,
            this.gridPeriod,
            this.gridColSrc,
            this.gridColSrcDesc,
            this.gridColMsg,
            this.gridColTool,
            this.gridErrorGroup});
            this.gridViewErrors.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewErrors.GridControl = this.gridControlErrors;
            this.gridViewErrors.GroupCount = 1;
            this.gridViewErrors.GroupFormat = "[#image]{1} {2}";
            this.gridViewErrors.IndicatorWidth = 35;
            this.gridViewErrors.Name = "gridViewErrors";
            this.gridViewErrors.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewErrors.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewErrors.OptionsCustomization.AllowGroup = false;
            this.gridViewErrors.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewErrors.OptionsFilter.AllowFilterEditor = false;
            this.gridViewErrors.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewErrors.OptionsMenu.EnableColumnMenu = false;
            this.gridViewErrors.OptionsMenu.EnableFooterMenu = false;
            this.gridViewErrors.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewErrors.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewErrors.OptionsPrint.PrintDetails = true;
            this.gridViewErrors.OptionsPrint.PrintFooter = false;
            this.gridViewErrors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewErrors.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewErrors.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewErrors.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridViewErrors.OptionsView.RowAutoHeight = true;
            this.gridViewErrors.OptionsView.ShowDetailButtons = false;
            this.gridViewErrors.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewErrors.OptionsView.ShowGroupPanel = false;
            this.gridViewErrors.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridErrorGroup, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewErrors.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewErrors_CustomDrawRowIndicator);
            this.gridViewErrors.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewErrors_PopupMenuShowing);
            this.gridViewErrors.DoubleClick += new System.EventHandler(this.gridViewErrors_DoubleClick);
            // 
            // gridEmployee
            // 
            this.gridEmployee.Caption = "Salarié";
            this.gridEmployee.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridEmployee.FieldName = "Employee";
            this.gridEmployee.Name = "gridEmployee";
            this.gridEmployee.OptionsColumn.AllowEdit = false;
            this.gridEmployee.OptionsColumn.ReadOnly = true;
            this.gridEmployee.OptionsFilter.AllowAutoFilter = false;
            this.gridEmployee.OptionsFilter.AllowFilter = false;
            this.gridEmployee.Width = 129;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridPeriod
            // 
            this.gridPeriod.Caption = "Période";
            this.gridPeriod.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridPeriod.FieldName = "Periode";
            this.gridPeriod.Name = "gridPeriod";
            this.gridPeriod.OptionsColumn.AllowEdit = false;
            this.gridPeriod.OptionsColumn.ReadOnly = true;
            this.gridPeriod.OptionsFilter.AllowAutoFilter = false;
            this.gridPeriod.OptionsFilter.AllowFilter = false;
            this.gridPeriod.Visible = true;
            this.gridPeriod.VisibleIndex = 0;
            this.gridPeriod.Width = 174;
            // 
            // gridColSrc
            // 
            this.gridColSrc.Caption = "Code";
            this.gridColSrc.FieldName = "SourceCode";
            this.gridColSrc.Name = "gridColSrc";
            this.gridColSrc.OptionsColumn.AllowEdit = false;
            this.gridColSrc.OptionsFilter.AllowAutoFilter = false;
            this.gridColSrc.OptionsFilter.AllowFilter = false;
            this.gridColSrc.Visible = true;
            this.gridColSrc.VisibleIndex = 1;
            this.gridColSrc.Width = 90;
            // 
            // gridColSrcDesc
            // 
            this.gridColSrcDesc.Caption = "Elément";
            this.gridColSrcDesc.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColSrcDesc.FieldName = "SourceDescription";
            this.gridColSrcDesc.Name = "gridColSrcDesc";
            this.gridColSrcDesc.OptionsColumn.AllowEdit = false;
            this.gridColSrcDesc.OptionsFilter.AllowAutoFilter = false;
            this.gridColSrcDesc.OptionsFilter.AllowFilter = false;
            this.gridColSrcDesc.Visible = true;
            this.gridColSrcDesc.VisibleIndex = 2;
            this.gridColSrcDesc.Width = 122;
            // 
            // gridColMsg
            // 
            this.gridColMsg.AppearanceCell.Options.UseTextOptions = true;
            this.gridColMsg.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColMsg.Caption = "Message";
            this.gridColMsg.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColMsg.FieldName = "Message";
            this.gridColMsg.Name = "gridColMsg";
            this.gridColMsg.OptionsColumn.AllowEdit = false;
            this.gridColMsg.OptionsFilter.AllowAutoFilter = false;
            this.gridColMsg.OptionsFilter.AllowFilter = false;
            this.gridColMsg.Visible = true;
            this.gridColMsg.VisibleIndex = 3;
            this.gridColMsg.Width = 468;
            // 
            // gridColTool
            // 
            this.gridColTool.Caption = "Source";
            this.gridColTool.FieldName = "Tool";
            this.gridColTool.Name = "gridColTool";
            this.gridColTool.OptionsColumn.AllowEdit = false;
            this.gridColTool.OptionsFilter.AllowAutoFilter = false;
            this.gridColTool.OptionsFilter.AllowFilter = false;
            this.gridColTool.Visible = true;
            this.gridColTool.VisibleIndex = 4;
            this.gridColTool.Width = 112;
            // 
            // gridErrorGroup
            // 
            this.gridErrorGroup.Caption = "Localisation";
            this.gridErrorGroup.FieldName = "Location";
            this.gridErrorGroup.GroupFormat.FormatString = "{1}";
            this.gridErrorGroup.Name = "gridErrorGroup";
            this.gridErrorGroup.OptionsColumn.AllowEdit = false;
            this.gridErrorGroup.OptionsColumn.ReadOnly = true;
            this.gridErrorGroup.OptionsFilter.AllowAutoFilter = false;
            this.gridErrorGroup.OptionsFilter.AllowFilter = false;
            this.gridErrorGroup.Visible = true;
            this.gridErrorGroup.VisibleIndex = 0;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F2);
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Nom"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Valeur")});
            this.repositoryItemLookUpEdit1.DisplayMember = "DisplayName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
            this.repositoryItemLookUpEdit1.PopupWidth = 250;
            this.repositoryItemLookUpEdit1.ValueMember = "Value";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "dd/MM/yy";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "dd/MM/yy";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.ValidateOnEnterKey = true;
            this.repositoryItemDateEdit1.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // repositoryItemCalcEdit1
            // 
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            this.repositoryItemCalcEdit1.ValidateOnEnterKey = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripButtonFilterErrorPaye,
            this.toolStripButtonFilterErrorInterne,
            this.toolStripButtonFilterErrorControlTool,
            this.toolStripButtonFilterErrorCRM});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(260, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(127, 22);
            this.toolStripLabel1.Text = "Afficher les erreurs de :";
            // 
            // toolStripButtonFilterErrorPaye
            // 
            this.toolStripButtonFilterErrorPaye.Checked = true;
            this.toolStripButtonFilterErrorPaye.CheckOnClick = true;
            this.toolStripButtonFilterErrorPaye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonFilterErrorPaye.Image = global::EditeurSOLROBEX.Properties.Resources.Paye;
            this.toolStripButtonFilterErrorPaye.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFilterErrorPaye.Name = "toolStripButtonFilterErrorPaye";
            this.toolStripButtonFilterErrorPaye.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonFilterErrorPaye.Text = "Paye";
            this.toolStripButtonFilterErrorPaye.ToolTipText = "Afficher les messages produits par le logiciel de paye lors de la préparation du fichier";
            this.toolStripButtonFilterErrorPaye.Click += new System.EventHandler(this.toolStripButtonFilterErrorPaye_Click);
            // 
            // toolStripButtonFilterErrorInterne
            // 
            this.toolStripButtonFilterErrorInterne.Checked = true;
            this.toolStripButtonFilterErrorInterne.CheckOnClick = true;
            this.toolStripButtonFilterErrorInterne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonFilterErrorInterne.Image = global::EditeurSOLROBEX.Properties.Resources.Editor;
            this.toolStripButtonFilterErrorInterne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFilterErrorInterne.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripButtonFilterErrorInterne.Name = "toolStripButtonFilterErrorInterne";
            this.toolStripButtonFilterErrorInterne.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonFilterErrorInterne.Text = "Editeur";
            this.toolStripButtonFilterErrorInterne.ToolTipText = "Afficher les problèmes détectés dans l'éditeur";
            this.toolStripButtonFilterErrorInterne.Click += new System.EventHandler(this.toolStripButtonFilterErrorInterne_Click);
            // 
            // toolStripButtonFilterErrorControlTool
            // 
            this.toolStripButtonFilterErrorControlTool.Checked = true;
            this.toolStripButtonFilterErrorControlTool.CheckOnClick = true;
            this.toolStripButtonFilterErrorControlTool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonFilterErrorControlTool.Image = global::EditeurSOLROBEX.Properties.Resources.Control;
            this.toolStripButtonFilterErrorControlTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFilterErrorControlTool.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripButtonFilterErrorControlTool.Name = "toolStripButtonFilterErrorControlTool";
            this.toolStripButtonFilterErrorControlTool.Size = new System.Drawing.Size(100, 22);
            this.toolStripButtonFilterErrorControlTool.Text = "Outil contrôle";
            this.toolStripButtonFilterErrorControlTool.ToolTipText = "Afficher les problèmes détectés par l'outil de contrôle";
            this.toolStripButtonFilterErrorControlTool.Visible = false;
            this.toolStripButtonFilterErrorControlTool.Click += new System.EventHandler(this.toolStripButtonFilterErrorControlTool_Click);
            // 
            // toolStripButtonFilterErrorCRM
            // 
            this.toolStripButtonFilterErrorCRM.Checked = true;
            this.toolStripButtonFilterErrorCRM.CheckOnClick = true;
            this.toolStripButtonFilterErrorCRM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonFilterErrorCRM.Image = global::EditeurSOLROBEX.Properties.Resources.DSN;
            this.toolStripButtonFilterErrorCRM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFilterErrorCRM.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripButtonFilterErrorCRM.Name = "toolStripButtonFilterErrorCRM";
            this.toolStripButtonFilterErrorCRM.Size = new System.Drawing.Size(116, 22);
            this.toolStripButtonFilterErrorCRM.Text = "Comptes-rendus";
            this.toolStripButtonFilterErrorCRM.ToolTipText = "Afficher les Comptes-rendus";
            this.toolStripButtonFilterErrorCRM.Visible = false;
            this.toolStripButtonFilterErrorCRM.Click += new System.EventHandler(this.toolStripButtonFilterErrorCRM_Click);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Rubrique";
            this.gridColumn1.FieldName = "Nom";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Description";
            this.gridColumn2.FieldName = "Description";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Valeur";
            this.gridColumn3.FieldName = "Value";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // printDialogReport
            // 
            this.printDialogReport.AllowSomePages = true;
            this.printDialogReport.UseEXDialog = true;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "EditeurSOLROBEX.chm";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageWelcome);
            this.tabControlMain.Controls.Add(this.tabPageRecap);
            this.tabControlMain.Controls.Add(this.tabPageData);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 49);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1017, 527);
            this.tabControlMain.TabIndex = 4;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageWelcome
            // 
            this.tabPageWelcome.Controls.Add(this.welcomeView1);
            this.tabPageWelcome.Location = new System.Drawing.Point(4, 22);
            this.tabPageWelcome.Name = "tabPageWelcome";
            this.tabPageWelcome.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWelcome.Size = new System.Drawing.Size(1009, 501);
            this.tabPageWelcome.TabIndex = 2;
            this.tabPageWelcome.Text = "Accueil";
            this.tabPageWelcome.UseVisualStyleBackColor = true;
            // 
            // welcomeView1
            // 
            this.welcomeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeView1.Location = new System.Drawing.Point(3, 3);
            this.welcomeView1.Name = "welcomeView1";
            this.welcomeView1.Size = new System.Drawing.Size(1003, 495);
            this.welcomeView1.TabIndex = 0;
            this.welcomeView1.ModelSelected += new EditeurSOLROBEX.StimulReport.WelcomeView.ModelSelectedEventHandler(this.welcomeView1_ModelSelected);
            this.welcomeView1.PrintErrors += new System.EventHandler(this.welcomeView1_PrintErrors);
            // 
            // tabPageRecap
            // 
            this.tabPageRecap.Controls.Add(this.embeddedReportView1);
            this.tabPageRecap.Location = new System.Drawing.Point(4, 22);
            this.tabPageRecap.Name = "tabPageRecap";
            this.tabPageRecap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRecap.Size = new System.Drawing.Size(1009, 501);
            this.tabPageRecap.TabIndex = 0;
            this.tabPageRecap.Text = "Récapitulatifs";
            this.tabPageRecap.UseVisualStyleBackColor = true;
            // 
            // embeddedReportView1
            // 
            this.embeddedReportView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.embeddedReportView1.Location = new System.Drawing.Point(3, 3);
            this.embeddedReportView1.Name = "embeddedReportView1";
            this.embeddedReportView1.Size = new System.Drawing.Size(1003, 495);
            this.embeddedReportView1.TabIndex = 0;
            // 
            // tabPageData
            // 
            this.tabPageData.Controls.Add(this.splitContainerMain);
            this.tabPageData.Location = new System.Drawing.Point(4, 22);
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageData.Size = new System.Drawing.Size(1009, 501);
            this.tabPageData.TabIndex = 1;
            this.tabPageData.Text = "Données";
            this.tabPageData.UseVisualStyleBackColor = true;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 598);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(695, 351);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editeur de déclaration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.contextMenuStripRubric.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemImageComboEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDateEdit.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCodeVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemTimeEdit)).EndInit();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            this.panelModeleGridViewRecap.ResumeLayout(false);
            this.panelModeleGridViewRecap.PerformLayout();
            this.panelDelayed.ResumeLayout(false);
            this.panelDelayed.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlErrors)).EndInit();
            this.menuGridViewErrors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCalcEdit1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressPrintSystem)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageWelcome.ResumeLayout(false);
            this.tabPageRecap.ResumeLayout(false);
            this.tabPageData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
