namespace EditeurSOLROBEX.WizardNewFile
{
    partial class FormWizardNewFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWizardNewFile));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.wizardNewFileForm = new Tools.Form.Wizard.WizardForm();
            this.wizardPageWelcome = new Tools.Form.Wizard.WizardPage();
            this.wizardPageEndNew = new Tools.Form.Wizard.WizardPage();
            this.wizardPageReport = new Tools.Form.Wizard.WizardPage();
            this.gridError = new GenericErrorGrid();
            this.wizardPageMergeSources = new Tools.Form.Wizard.WizardPage();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonDeleteSource = new System.Windows.Forms.Button();
            this.buttonAddSource = new System.Windows.Forms.Button();
            this.gridControlSources = new DevExpress.XtraGrid.GridControl();
            this.gridViewSources = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSourcePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSourceStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEditStatus = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.wizardPageChangeNorme = new Tools.Form.Wizard.WizardPage();
            this.label8 = new System.Windows.Forms.Label();
            this.radioButtonUpgrade = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButtonNoNormeChange = new System.Windows.Forms.RadioButton();
            this.wizardPageProgressMerge = new Tools.Form.Wizard.WizardPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.wizardProgressMerge = new EditeurSOLROBEX.Controls.WizardProgressBar();
            this.wizardPageProgressImport = new Tools.Form.Wizard.WizardPage();
            this.lblStateProgress = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.wizardProgressImport = new EditeurSOLROBEX.Controls.WizardProgressBar();
            this.wizardPageImport = new Tools.Form.Wizard.WizardPage();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.wizardPageMessage = new Tools.Form.Wizard.WizardPage();
            this.cmbMessage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.wizardPageNorme = new Tools.Form.Wizard.WizardPage();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNorme = new System.Windows.Forms.ComboBox();
            this.lblInfosNew = new System.Windows.Forms.Label();
            this.wizardPageSelection = new Tools.Form.Wizard.WizardPage();
            this.label10 = new System.Windows.Forms.Label();
            this.radioMerge = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioImport = new System.Windows.Forms.RadioButton();
            this.lblNewFilePlus = new System.Windows.Forms.Label();
            this.radioNewFile = new System.Windows.Forms.RadioButton();
            this.wizardNewFileForm.SuspendLayout();
            this.wizardPageReport.SuspendLayout();
            this.wizardPageMergeSources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditStatus)).BeginInit();
            this.wizardPageChangeNorme.SuspendLayout();
            this.wizardPageProgressMerge.SuspendLayout();
            this.wizardPageProgressImport.SuspendLayout();
            this.wizardPageImport.SuspendLayout();
            this.wizardPageMessage.SuspendLayout();
            this.wizardPageNorme.SuspendLayout();
            this.wizardPageSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardNewFileForm
            // 
            this.wizardNewFileForm.Controls.Add(this.wizardPageMergeSources);
            this.wizardNewFileForm.Controls.Add(this.wizardPageReport);
            this.wizardNewFileForm.Controls.Add(this.wizardPageChangeNorme);
            this.wizardNewFileForm.Controls.Add(this.wizardPageProgressMerge);
            this.wizardNewFileForm.Controls.Add(this.wizardPageProgressImport);
            this.wizardNewFileForm.Controls.Add(this.wizardPageImport);
            this.wizardNewFileForm.Controls.Add(this.wizardPageMessage);
            this.wizardNewFileForm.Controls.Add(this.wizardPageNorme);
            this.wizardNewFileForm.Controls.Add(this.wizardPageSelection);
            this.wizardNewFileForm.Controls.Add(this.wizardPageWelcome);
            this.wizardNewFileForm.Controls.Add(this.wizardPageEndNew);
            this.wizardNewFileForm.HeaderImage = global::EditeurSOLROBEX.Properties.Resources.NewFileIcon;
            this.wizardNewFileForm.Location = new System.Drawing.Point(0, 0);
            this.wizardNewFileForm.Name = "wizardNewFileForm";
            this.wizardNewFileForm.Pages.AddRange(new Tools.Form.Wizard.WizardPage[] {
            this.wizardPageWelcome,
            this.wizardPageSelection,
            this.wizardPageNorme,
            this.wizardPageMessage,
            this.wizardPageImport,
            this.wizardPageProgressImport,
            this.wizardPageProgressMerge,
            this.wizardPageChangeNorme,
            this.wizardPageMergeSources,
            this.wizardPageReport,
            this.wizardPageEndNew});
            this.wizardNewFileForm.Size = new System.Drawing.Size(463, 346);
            this.wizardNewFileForm.StartWithFirstPage = true;
            this.wizardNewFileForm.TabIndex = 0;
            this.wizardNewFileForm.WelcomeImage = global::EditeurSOLROBEX.Properties.Resources.NewFileWelcome;
            this.wizardNewFileForm.AfterSwitchPages += new Tools.Form.Wizard.WizardForm.AfterSwitchPagesEventHandler(this.wizardNewFileForm_AfterSwitchPages);
            this.wizardNewFileForm.BeforeSwitchPages += new Tools.Form.Wizard.WizardForm.BeforeSwitchPagesEventHandler(this.wizardNewFileForm_BeforeSwitchPages);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.Description = "Cet assistant vous guidera afin de créer votre nouvelle base de travail pour préparer votre déclaration. Cliquez sur Suivant pour démarrer.";
            this.wizardPageWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.Size = new System.Drawing.Size(463, 298);
            this.wizardPageWelcome.Style = Tools.Form.Wizard.WizardPageStyle.Welcome;
            this.wizardPageWelcome.TabIndex = 12;
            this.wizardPageWelcome.Title = "Création d'une base de travail";
            // 
            // wizardPageEndNew
            // 
            this.wizardPageEndNew.Description = "Votre nouvelle base de travail est prête à être utilisée immédiatement.";
            this.wizardPageEndNew.Location = new System.Drawing.Point(0, 0);
            this.wizardPageEndNew.Name = "wizardPageEndNew";
            this.wizardPageEndNew.Size = new System.Drawing.Size(463, 298);
            this.wizardPageEndNew.Style = Tools.Form.Wizard.WizardPageStyle.Finish;
            this.wizardPageEndNew.TabIndex = 16;
            this.wizardPageEndNew.Title = "L'assistant a terminé la création du fichier";
            // 
            // wizardPageReport
            // 
            this.wizardPageReport.Controls.Add(this.gridError);
            this.wizardPageReport.Description = "Les problèmes suivants ont été détectés lors du traitement.";
            this.wizardPageReport.Location = new System.Drawing.Point(0, 0);
            this.wizardPageReport.Name = "wizardPageReport";
            this.wizardPageReport.Size = new System.Drawing.Size(463, 298);
            this.wizardPageReport.TabIndex = 21;
            this.wizardPageReport.Title = "Problèmes détectés";
            // 
            // gridError
            // 
            this.gridError.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridError.Location = new System.Drawing.Point(6, 71);
            this.gridError.MessageColumnWidth = 500;
            this.gridError.Name = "gridError";
            this.gridError.Size = new System.Drawing.Size(451, 221);
            this.gridError.TabIndex = 0;
            this.gridError.TitleColumnWidth = 170;
            // 
            // wizardPageMergeSources
            // 
            this.wizardPageMergeSources.Controls.Add(this.label12);
            this.wizardPageMergeSources.Controls.Add(this.buttonDeleteSource);
            this.wizardPageMergeSources.Controls.Add(this.buttonAddSource);
            this.wizardPageMergeSources.Controls.Add(this.gridControlSources);
            this.wizardPageMergeSources.Description = "Sélection de tous les fichiers devant être fusionnés";
            this.wizardPageMergeSources.Location = new System.Drawing.Point(0, 0);
            this.wizardPageMergeSources.Name = "wizardPageMergeSources";
            this.wizardPageMergeSources.Size = new System.Drawing.Size(463, 298);
            this.wizardPageMergeSources.TabIndex = 0;
            this.wizardPageMergeSources.Title = "Sélection des sources";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(457, 49);
            this.label12.TabIndex = 4;
            this.label12.Text = resources.GetString("label12.Text");
            // 
            // buttonDeleteSource
            // 
            this.buttonDeleteSource.Location = new System.Drawing.Point(385, 267);
            this.buttonDeleteSource.Name = "buttonDeleteSource";
            this.buttonDeleteSource.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteSource.TabIndex = 1;
            this.buttonDeleteSource.Text = "Supprimer...";
            this.buttonDeleteSource.UseVisualStyleBackColor = true;
            this.buttonDeleteSource.Click += new System.EventHandler(this.buttonDeleteSource_Click);
            // 
            // buttonAddSource
            // 
            this.buttonAddSource.Location = new System.Drawing.Point(304, 267);
            this.buttonAddSource.Name = "buttonAddSource";
            this.buttonAddSource.Size = new System.Drawing.Size(75, 23);
            this.buttonAddSource.TabIndex = 0;
            this.buttonAddSource.Text = "Ajouter...";
            this.buttonAddSource.UseVisualStyleBackColor = true;
            this.buttonAddSource.Click += new System.EventHandler(this.buttonAddSource_Click);
            // 
            // gridControlSources
            // 
            gridLevelNode1.RelationName = "Level1";
            this.gridControlSources.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControlSources.Location = new System.Drawing.Point(3, 129);
            this.gridControlSources.MainView = this.gridViewSources;
            this.gridControlSources.Name = "gridControlSources";
            this.gridControlSources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEditStatus});
            this.gridControlSources.Size = new System.Drawing.Size(457, 132);
            this.gridControlSources.TabIndex = 2;
            this.gridControlSources.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSources});
            // 
            // gridViewSources
            // 
            this.gridViewSources.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSourcePath,
            this.gridColumnSourceStatus});
            this.gridViewSources.GridControl = this.gridControlSources;
            this.gridViewSources.Name = "gridViewSources";
            this.gridViewSources.OptionsCustomization.AllowGroup = false;
            this.gridViewSources.OptionsCustomization.AllowRowSizing = true;
            this.gridViewSources.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSources.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewSources.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewSources.OptionsView.ShowGroupPanel = false;
            this.gridViewSources.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // gridColumnSourcePath
            // 
            this.gridColumnSourcePath.Caption = "Fichier";
            this.gridColumnSourcePath.FieldName = "Path";
            this.gridColumnSourcePath.Name = "gridColumnSourcePath";
            this.gridColumnSourcePath.OptionsColumn.AllowEdit = false;
            this.gridColumnSourcePath.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnSourcePath.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnSourcePath.OptionsColumn.ReadOnly = true;
            this.gridColumnSourcePath.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnSourcePath.OptionsFilter.AllowFilter = false;
            this.gridColumnSourcePath.Visible = true;
            this.gridColumnSourcePath.VisibleIndex = 0;
            this.gridColumnSourcePath.Width = 305;
            // 
            // gridColumnSourceStatus
            // 
            this.gridColumnSourceStatus.Caption = "Statut";
            this.gridColumnSourceStatus.ColumnEdit = this.repositoryItemHyperLinkEditStatus;
            this.gridColumnSourceStatus.FieldName = "StatusDesc";
            this.gridColumnSourceStatus.Name = "gridColumnSourceStatus";
            this.gridColumnSourceStatus.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnSourceStatus.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnSourceStatus.OptionsColumn.ReadOnly = true;
            this.gridColumnSourceStatus.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnSourceStatus.OptionsFilter.AllowFilter = false;
            this.gridColumnSourceStatus.Visible = true;
            this.gridColumnSourceStatus.VisibleIndex = 1;
            this.gridColumnSourceStatus.Width = 110;
            // 
            // repositoryItemHyperLinkEditStatus
            // 
            this.repositoryItemHyperLinkEditStatus.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemHyperLinkEditStatus.AutoHeight = false;
            this.repositoryItemHyperLinkEditStatus.Name = "repositoryItemHyperLinkEditStatus";
            this.repositoryItemHyperLinkEditStatus.SingleClick = true;
            this.repositoryItemHyperLinkEditStatus.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemHyperLinkEditStatus.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.repositoryItemHyperLinkEditStatus_OpenLink);
            // 
            // wizardPageChangeNorme
            // 
            this.wizardPageChangeNorme.Controls.Add(this.label8);
            this.wizardPageChangeNorme.Controls.Add(this.radioButtonUpgrade);
            this.wizardPageChangeNorme.Controls.Add(this.label9);
            this.wizardPageChangeNorme.Controls.Add(this.radioButtonNoNormeChange);
            this.wizardPageChangeNorme.Description = "Accès au changement de norme";
            this.wizardPageChangeNorme.Location = new System.Drawing.Point(0, 0);
            this.wizardPageChangeNorme.Name = "wizardPageChangeNorme";
            this.wizardPageChangeNorme.Size = new System.Drawing.Size(463, 298);
            this.wizardPageChangeNorme.TabIndex = 20;
            this.wizardPageChangeNorme.Title = "Modification de la base";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(27, 177);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(424, 33);
            this.label8.TabIndex = 7;
            this.label8.Text = "Permet de basculer cette base de travail vers une norme plus récente.";
            // 
            // radioButtonUpgrade
            // 
            this.radioButtonUpgrade.AutoSize = true;
            this.radioButtonUpgrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonUpgrade.Location = new System.Drawing.Point(12, 157);
            this.radioButtonUpgrade.Name = "radioButtonUpgrade";
            this.radioButtonUpgrade.Size = new System.Drawing.Size(186, 17);
            this.radioButtonUpgrade.TabIndex = 6;
            this.radioButtonUpgrade.Text = "Mettre les données à niveau";
            this.radioButtonUpgrade.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(27, 109);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(424, 33);
            this.label9.TabIndex = 5;
            this.label9.Text = "Permet de créer une nouvelle base de travail à partir des données lues sans modifier la norme utilisée.";
            // 
            // radioButtonNoNormeChange
            // 
            this.radioButtonNoNormeChange.AutoSize = true;
            this.radioButtonNoNormeChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonNoNormeChange.Location = new System.Drawing.Point(12, 89);
            this.radioButtonNoNormeChange.Name = "radioButtonNoNormeChange";
            this.radioButtonNoNormeChange.Size = new System.Drawing.Size(236, 17);
            this.radioButtonNoNormeChange.TabIndex = 4;
            this.radioButtonNoNormeChange.Text = "Conserver les données non modifiées";
            this.radioButtonNoNormeChange.UseVisualStyleBackColor = true;
            // 
            // wizardPageProgressMerge
            // 
            this.wizardPageProgressMerge.Controls.Add(this.label11);
            this.wizardPageProgressMerge.Controls.Add(this.label13);
            this.wizardPageProgressMerge.Controls.Add(this.wizardProgressMerge);
            this.wizardPageProgressMerge.Description = "Veuillez patienter";
            this.wizardPageProgressMerge.Location = new System.Drawing.Point(0, 0);
            this.wizardPageProgressMerge.Name = "wizardPageProgressMerge";
            this.wizardPageProgressMerge.Size = new System.Drawing.Size(463, 298);
            this.wizardPageProgressMerge.TabIndex = 19;
            this.wizardPageProgressMerge.Title = "Fusion des fichiers en cours";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(3, 134);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(457, 18);
            this.label11.TabIndex = 2;
            this.label11.Text = "          ";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 77);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(439, 23);
            this.label13.TabIndex = 0;
            this.label13.Text = "Veuillez patienter pendant la fusion des fichiers sélectionnés...";
            // 
            // wizardProgressMerge
            // 
            this.wizardProgressMerge.CurrentValue = 0;
            this.wizardProgressMerge.LabelRef = this.label11;
            this.wizardProgressMerge.Location = new System.Drawing.Point(63, 155);
            this.wizardProgressMerge.MaxValue = 100;
            this.wizardProgressMerge.Name = "wizardProgressMerge";
            this.wizardProgressMerge.Size = new System.Drawing.Size(340, 21);
            this.wizardProgressMerge.StatusMessage = "          ";
            this.wizardProgressMerge.TabIndex = 1;
            // 
            // wizardPageProgressImport
            // 
            this.wizardPageProgressImport.Controls.Add(this.lblStateProgress);
            this.wizardPageProgressImport.Controls.Add(this.label7);
            this.wizardPageProgressImport.Controls.Add(this.wizardProgressImport);
            this.wizardPageProgressImport.Description = "Veuillez patienter";
            this.wizardPageProgressImport.Location = new System.Drawing.Point(0, 0);
            this.wizardPageProgressImport.Name = "wizardPageProgressImport";
            this.wizardPageProgressImport.Size = new System.Drawing.Size(463, 298);
            this.wizardPageProgressImport.TabIndex = 18;
            this.wizardPageProgressImport.Title = "A partir d'un fichier existant";
            // 
            // lblStateProgress
            // 
            this.lblStateProgress.Location = new System.Drawing.Point(3, 134);
            this.lblStateProgress.Name = "lblStateProgress";
            this.lblStateProgress.Size = new System.Drawing.Size(457, 18);
            this.lblStateProgress.TabIndex = 2;
            this.lblStateProgress.Text = "          ";
            this.lblStateProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(439, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "Veuillez patienter pendant la tentative d'import du fichier sélectionné...";
            // 
            // wizardProgressImport
            // 
            this.wizardProgressImport.CurrentValue = 0;
            this.wizardProgressImport.LabelRef = this.lblStateProgress;
            this.wizardProgressImport.Location = new System.Drawing.Point(63, 155);
            this.wizardProgressImport.MaxValue = 100;
            this.wizardProgressImport.Name = "wizardProgressImport";
            this.wizardProgressImport.Size = new System.Drawing.Size(340, 21);
            this.wizardProgressImport.StatusMessage = "          ";
            this.wizardProgressImport.TabIndex = 1;
            // 
            // wizardPageImport
            // 
            this.wizardPageImport.Controls.Add(this.btnBrowse);
            this.wizardPageImport.Controls.Add(this.label6);
            this.wizardPageImport.Controls.Add(this.txtFilePath);
            this.wizardPageImport.Controls.Add(this.label5);
            this.wizardPageImport.Description = "Sélection du fichier source";
            this.wizardPageImport.Location = new System.Drawing.Point(0, 0);
            this.wizardPageImport.Name = "wizardPageImport";
            this.wizardPageImport.Size = new System.Drawing.Size(463, 298);
            this.wizardPageImport.TabIndex = 17;
            this.wizardPageImport.Title = "A partir d'un fichier existant";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(376, 170);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Parcourir...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Fichier :";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(77, 144);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(374, 20);
            this.txtFilePath.TabIndex = 1;
            this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(428, 33);
            this.label5.TabIndex = 0;
            this.label5.Text = "Séléctionnez le fichier source contenant la déclaration à partir de laquelle vous désirez travailler.";
            // 
            // wizardPageMessage
            // 
            this.wizardPageMessage.Controls.Add(this.cmbMessage);
            this.wizardPageMessage.Controls.Add(this.label4);
            this.wizardPageMessage.Controls.Add(this.label3);
            this.wizardPageMessage.Description = "Sélection du message";
            this.wizardPageMessage.Location = new System.Drawing.Point(0, 0);
            this.wizardPageMessage.Name = "wizardPageMessage";
            this.wizardPageMessage.Size = new System.Drawing.Size(463, 298);
            this.wizardPageMessage.TabIndex = 15;
            this.wizardPageMessage.Title = "Nouvelle base de travail";
            // 
            // cmbMessage
            // 
            this.cmbMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessage.FormattingEnabled = true;
            this.cmbMessage.Location = new System.Drawing.Point(134, 142);
            this.cmbMessage.Name = "cmbMessage";
            this.cmbMessage.Size = new System.Drawing.Size(295, 21);
            this.cmbMessage.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Message :";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(439, 34);
            this.label3.TabIndex = 0;
            this.label3.Text = "La liste suivante contient l'ensemble des messages qu'il vous est possible d'émettre. Veuillez en sélectionner un par défaut.";
            // 
            // wizardPageNorme
            // 
            this.wizardPageNorme.Controls.Add(this.label2);
            this.wizardPageNorme.Controls.Add(this.cmbNorme);
            this.wizardPageNorme.Controls.Add(this.lblInfosNew);
            this.wizardPageNorme.Description = "Sélection de la norme";
            this.wizardPageNorme.Location = new System.Drawing.Point(0, 0);
            this.wizardPageNorme.Name = "wizardPageNorme";
            this.wizardPageNorme.Size = new System.Drawing.Size(463, 298);
            this.wizardPageNorme.TabIndex = 14;
            this.wizardPageNorme.Title = "Nouvelle base de travail";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Norme :";
            // 
            // cmbNorme
            // 
            this.cmbNorme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNorme.FormattingEnabled = true;
            this.cmbNorme.Location = new System.Drawing.Point(134, 142);
            this.cmbNorme.Name = "cmbNorme";
            this.cmbNorme.Size = new System.Drawing.Size(216, 21);
            this.cmbNorme.TabIndex = 1;
            // 
            // lblInfosNew
            // 
            this.lblInfosNew.Location = new System.Drawing.Point(12, 79);
            this.lblInfosNew.Name = "lblInfosNew";
            this.lblInfosNew.Size = new System.Drawing.Size(427, 45);
            this.lblInfosNew.TabIndex = 0;
            this.lblInfosNew.Text = "La liste suivante contient l'ensemble des normes dans lesquelles il vous est possible d'effectuer une déclaration. Veuillez choisir la norme à utiliser pour la nouvelle base.";
            // 
            // wizardPageSelection
            // 
            this.wizardPageSelection.Controls.Add(this.label10);
            this.wizardPageSelection.Controls.Add(this.radioMerge);
            this.wizardPageSelection.Controls.Add(this.label1);
            this.wizardPageSelection.Controls.Add(this.radioImport);
            this.wizardPageSelection.Controls.Add(this.lblNewFilePlus);
            this.wizardPageSelection.Controls.Add(this.radioNewFile);
            this.wizardPageSelection.Description = "Que désirez-vous faire ?";
            this.wizardPageSelection.Location = new System.Drawing.Point(0, 0);
            this.wizardPageSelection.Name = "wizardPageSelection";
            this.wizardPageSelection.Size = new System.Drawing.Size(463, 298);
            this.wizardPageSelection.TabIndex = 13;
            this.wizardPageSelection.Title = "Type de votre base de travail";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(27, 234);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(424, 33);
            this.label10.TabIndex = 3;
            this.label10.Text = "Permet de créer une base de travail en fusionnant les données de plusieurs fichiers (par exemple multi-entreprises ou multi-établissements)";
            // 
            // radioMerge
            // 
            this.radioMerge.AutoSize = true;
            this.radioMerge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioMerge.Location = new System.Drawing.Point(12, 214);
            this.radioMerge.Name = "radioMerge";
            this.radioMerge.Size = new System.Drawing.Size(202, 17);
            this.radioMerge.TabIndex = 2;
            this.radioMerge.Text = "En fusionnant plusieurs fichiers";
            this.radioMerge.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(27, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 33);
            this.label1.TabIndex = 3;
            this.label1.Text = "Permet de fabriquer une nouvelle base de travail à partir d'un fichier ou d'une base de travail existants.";
            // 
            // radioImport
            // 
            this.radioImport.AutoSize = true;
            this.radioImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioImport.Location = new System.Drawing.Point(12, 146);
            this.radioImport.Name = "radioImport";
            this.radioImport.Size = new System.Drawing.Size(181, 17);
            this.radioImport.TabIndex = 2;
            this.radioImport.Text = "A partir d'un fichier existant";
            this.radioImport.UseVisualStyleBackColor = true;
            // 
            // lblNewFilePlus
            // 
            this.lblNewFilePlus.Location = new System.Drawing.Point(27, 98);
            this.lblNewFilePlus.Name = "lblNewFilePlus";
            this.lblNewFilePlus.Size = new System.Drawing.Size(424, 33);
            this.lblNewFilePlus.TabIndex = 1;
            this.lblNewFilePlus.Text = "Permet de créer une nouvelle base vide dans la norme qui sera choisie dans les étapes suivantes.";
            // 
            // radioNewFile
            // 
            this.radioNewFile.AutoSize = true;
            this.radioNewFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioNewFile.Location = new System.Drawing.Point(12, 78);
            this.radioNewFile.Name = "radioNewFile";
            this.radioNewFile.Size = new System.Drawing.Size(163, 17);
            this.radioNewFile.TabIndex = 0;
            this.radioNewFile.Text = "Nouvelle base de travail";
            this.radioNewFile.UseVisualStyleBackColor = true;
            // 
            // FormWizardNewFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 346);
            this.Controls.Add(this.wizardNewFileForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWizardNewFile";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nouvelle base de travail";
            this.wizardNewFileForm.ResumeLayout(false);
            this.wizardPageReport.ResumeLayout(false);
            this.wizardPageMergeSources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditStatus)).EndInit();
            this.wizardPageChangeNorme.ResumeLayout(false);
            this.wizardPageChangeNorme.PerformLayout();
            this.wizardPageProgressMerge.ResumeLayout(false);
            this.wizardPageProgressImport.ResumeLayout(false);
            this.wizardPageImport.ResumeLayout(false);
            this.wizardPageImport.PerformLayout();
            this.wizardPageMessage.ResumeLayout(false);
            this.wizardPageMessage.PerformLayout();
            this.wizardPageNorme.ResumeLayout(false);
            this.wizardPageNorme.PerformLayout();
            this.wizardPageSelection.ResumeLayout(false);
            this.wizardPageSelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Tools.Form.Wizard.WizardForm wizardNewFileForm;
        private Tools.Form.Wizard.WizardPage wizardPageWelcome;
        private Tools.Form.Wizard.WizardPage wizardPageSelection;
        private System.Windows.Forms.Label lblNewFilePlus;
        private System.Windows.Forms.RadioButton radioNewFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioImport;
        private Tools.Form.Wizard.WizardPage wizardPageNorme;
        private System.Windows.Forms.Label lblInfosNew;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbNorme;
        private Tools.Form.Wizard.WizardPage wizardPageMessage;
        private System.Windows.Forms.ComboBox cmbMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Tools.Form.Wizard.WizardPage wizardPageEndNew;
        private Tools.Form.Wizard.WizardPage wizardPageImport;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label label5;
        private Tools.Form.Wizard.WizardPage wizardPageProgressImport;
        private System.Windows.Forms.Label lblStateProgress;
        private EditeurSOLROBEX.Controls.WizardProgressBar wizardProgressImport;
        private System.Windows.Forms.Label label7;
        private Tools.Form.Wizard.WizardPage wizardPageReport;
        private Tools.Form.Wizard.WizardPage wizardPageChangeNorme;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton radioButtonUpgrade;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radioButtonNoNormeChange;
        private GenericErrorGrid gridError;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton radioMerge;
        private Tools.Form.Wizard.WizardPage wizardPageMergeSources;
        private System.Windows.Forms.Button buttonDeleteSource;
        private System.Windows.Forms.Button buttonAddSource;
        private DevExpress.XtraGrid.GridControl gridControlSources;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSources;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSourcePath;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSourceStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditStatus;
        private Tools.Form.Wizard.WizardPage wizardPageProgressMerge;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private EditeurSOLROBEX.Controls.WizardProgressBar wizardProgressMerge;
    }
}
