namespace PWUpdateManager
{
    partial class ctrlUpdateManager
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlUpdateManager));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gridData = new DevExpress.XtraGrid.GridControl();
            this.gridDataView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonAction = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColInstalledVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.repchkDocSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btReloadList = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtLastUpdate = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkDocSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridData.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridData.Location = new System.Drawing.Point(0, 0);
            this.gridData.MainView = this.gridDataView;
            this.gridData.Name = "gridData";
            this.gridData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repchkDocSelected,
            this.repositoryItemProgressBar1,
            this.repositoryItemButtonAction});
            this.gridData.Size = new System.Drawing.Size(1397, 292);
            this.gridData.TabIndex = 37;
            this.gridData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridDataView});
            // 
            // gridDataView
            // 
            this.gridDataView.Appearance.Empty.BackColor = System.Drawing.SystemColors.Control;
            this.gridDataView.Appearance.Empty.Options.UseBackColor = true;
            this.gridDataView.Appearance.EvenRow.BackColor = System.Drawing.SystemColors.Control;
            this.gridDataView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridDataView.Appearance.OddRow.BackColor = System.Drawing.SystemColors.Control;
            this.gridDataView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridDataView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColAction,
            this.gridColType,
            this.gridColVendor,
            this.gridColProduct,
            this.gridColDescription,
            this.gridColVersion,
            this.gridColInstalledVersion,
            this.gridColState,
            this.gridColProgress});
            this.gridDataView.GridControl = this.gridData;
            this.gridDataView.Name = "gridDataView";
            this.gridDataView.OptionsCustomization.AllowGroup = false;
            this.gridDataView.OptionsDetail.EnableMasterViewMode = false;
            this.gridDataView.OptionsFind.AlwaysVisible = true;
            this.gridDataView.OptionsFind.ShowCloseButton = false;
            this.gridDataView.OptionsMenu.EnableColumnMenu = false;
            this.gridDataView.OptionsView.ColumnAutoWidth = false;
            this.gridDataView.OptionsView.RowAutoHeight = true;
            this.gridDataView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColAction
            // 
            this.gridColAction.Caption = " ";
            this.gridColAction.ColumnEdit = this.repositoryItemButtonAction;
            this.gridColAction.FieldName = "gridColItem4";
            this.gridColAction.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColAction.Name = "gridColAction";
            this.gridColAction.OptionsColumn.AllowEdit = false;
            this.gridColAction.OptionsColumn.AllowMove = false;
            this.gridColAction.OptionsColumn.AllowShowHide = false;
            this.gridColAction.OptionsColumn.AllowSize = false;
            this.gridColAction.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColAction.OptionsColumn.FixedWidth = true;
            this.gridColAction.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColAction.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColAction.Visible = true;
            this.gridColAction.VisibleIndex = 0;
            this.gridColAction.Width = 174;
            // 
            // repositoryItemButtonAction
            // 
            this.repositoryItemButtonAction.AutoHeight = false;
            this.repositoryItemButtonAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonAction.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Start/Resume download", "RESUME", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonAction.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Pause download", "PAUSE", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonAction.Buttons2"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Restart download", "RESTART", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonAction.Buttons3"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "Install update", "INSTALL", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonAction.Buttons4"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "Show additional setup info", "INFO", null, true)});
            this.repositoryItemButtonAction.Name = "repositoryItemButtonAction";
            this.repositoryItemButtonAction.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColType
            // 
            this.gridColType.Caption = "Component";
            this.gridColType.FieldName = "gridColType";
            this.gridColType.Name = "gridColType";
            this.gridColType.OptionsColumn.AllowEdit = false;
            this.gridColType.OptionsColumn.AllowFocus = false;
            this.gridColType.OptionsColumn.AllowMove = false;
            this.gridColType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColType.OptionsColumn.FixedWidth = true;
            this.gridColType.OptionsColumn.ReadOnly = true;
            this.gridColType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColType.Visible = true;
            this.gridColType.VisibleIndex = 1;
            this.gridColType.Width = 82;
            // 
            // gridColVendor
            // 
            this.gridColVendor.Caption = "Vendor";
            this.gridColVendor.FieldName = "gridColVendor";
            this.gridColVendor.Name = "gridColVendor";
            this.gridColVendor.OptionsColumn.AllowEdit = false;
            this.gridColVendor.OptionsColumn.AllowFocus = false;
            this.gridColVendor.OptionsColumn.AllowMove = false;
            this.gridColVendor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColVendor.OptionsColumn.FixedWidth = true;
            this.gridColVendor.OptionsColumn.ReadOnly = true;
            this.gridColVendor.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColVendor.Visible = true;
            this.gridColVendor.VisibleIndex = 2;
            this.gridColVendor.Width = 142;
            // 
            // gridColProduct
            // 
            this.gridColProduct.AppearanceCell.Options.UseTextOptions = true;
            this.gridColProduct.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColProduct.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColProduct.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColProduct.Caption = "Product";
            this.gridColProduct.FieldName = "gridColProduct";
            this.gridColProduct.Name = "gridColProduct";
            this.gridColProduct.OptionsColumn.AllowEdit = false;
            this.gridColProduct.OptionsColumn.AllowFocus = false;
            this.gridColProduct.OptionsColumn.AllowMove = false;
            this.gridColProduct.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColProduct.OptionsColumn.FixedWidth = true;
            this.gridColProduct.OptionsColumn.ReadOnly = true;
            this.gridColProduct.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColProduct.Visible = true;
            this.gridColProduct.VisibleIndex = 3;
            this.gridColProduct.Width = 119;
            // 
            // gridColDescription
            // 
            this.gridColDescription.AppearanceCell.Options.UseTextOptions = true;
            this.gridColDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColDescription.Caption = "Description";
            this.gridColDescription.FieldName = "gridColDescription";
            this.gridColDescription.Name = "gridColDescription";
            this.gridColDescription.OptionsColumn.AllowEdit = false;
            this.gridColDescription.OptionsColumn.AllowFocus = false;
            this.gridColDescription.OptionsColumn.AllowMove = false;
            this.gridColDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColDescription.OptionsColumn.FixedWidth = true;
            this.gridColDescription.OptionsColumn.ReadOnly = true;
            this.gridColDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColDescription.Visible = true;
            this.gridColDescription.VisibleIndex = 4;
            this.gridColDescription.Width = 149;
            // 
            // gridColVersion
            // 
            this.gridColVersion.AppearanceCell.Options.UseTextOptions = true;
            this.gridColVersion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColVersion.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColVersion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColVersion.Caption = "Version";
            this.gridColVersion.FieldName = "gridColVersion";
            this.gridColVersion.Name = "gridColVersion";
            this.gridColVersion.OptionsColumn.AllowEdit = false;
            this.gridColVersion.OptionsColumn.AllowFocus = false;
            this.gridColVersion.OptionsColumn.AllowMove = false;
            this.gridColVersion.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColVersion.OptionsColumn.FixedWidth = true;
            this.gridColVersion.OptionsColumn.ReadOnly = true;
            this.gridColVersion.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColVersion.Visible = true;
            this.gridColVersion.VisibleIndex = 5;
            this.gridColVersion.Width = 86;
            // 
            // gridColInstalledVersion
            // 
            this.gridColInstalledVersion.Caption = " Installed version";
            this.gridColInstalledVersion.FieldName = "gridColInstalledVersion";
            this.gridColInstalledVersion.Name = "gridColInstalledVersion";
            this.gridColInstalledVersion.OptionsColumn.AllowEdit = false;
            this.gridColInstalledVersion.OptionsColumn.AllowFocus = false;
            this.gridColInstalledVersion.OptionsColumn.AllowMove = false;
            this.gridColInstalledVersion.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColInstalledVersion.OptionsColumn.FixedWidth = true;
            this.gridColInstalledVersion.OptionsColumn.ReadOnly = true;
            this.gridColInstalledVersion.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColInstalledVersion.Visible = true;
            this.gridColInstalledVersion.VisibleIndex = 6;
            this.gridColInstalledVersion.Width = 105;
            // 
            // gridColState
            // 
            this.gridColState.Caption = "State";
            this.gridColState.FieldName = "gridColState";
            this.gridColState.Name = "gridColState";
            this.gridColState.OptionsColumn.AllowEdit = false;
            this.gridColState.OptionsColumn.AllowFocus = false;
            this.gridColState.OptionsColumn.AllowMove = false;
            this.gridColState.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColState.OptionsColumn.FixedWidth = true;
            this.gridColState.OptionsColumn.ReadOnly = true;
            this.gridColState.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColState.Visible = true;
            this.gridColState.VisibleIndex = 7;
            this.gridColState.Width = 403;
            // 
            // gridColProgress
            // 
            this.gridColProgress.Caption = " Progress";
            this.gridColProgress.ColumnEdit = this.repositoryItemProgressBar1;
            this.gridColProgress.FieldName = "gridColProgress";
            this.gridColProgress.Name = "gridColProgress";
            this.gridColProgress.OptionsColumn.AllowEdit = false;
            this.gridColProgress.OptionsColumn.AllowFocus = false;
            this.gridColProgress.OptionsColumn.AllowMove = false;
            this.gridColProgress.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColProgress.OptionsColumn.FixedWidth = true;
            this.gridColProgress.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColProgress.Visible = true;
            this.gridColProgress.VisibleIndex = 8;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // repchkDocSelected
            // 
            this.repchkDocSelected.AutoHeight = false;
            this.repchkDocSelected.Name = "repchkDocSelected";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btReloadList);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtLastUpdate);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 292);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1397, 65);
            this.panelControl1.TabIndex = 38;
            // 
            // btReloadList
            // 
            this.btReloadList.Image = ((System.Drawing.Image)(resources.GetObject("btReloadList.Image")));
            this.btReloadList.Location = new System.Drawing.Point(249, 12);
            this.btReloadList.Name = "btReloadList";
            this.btReloadList.Size = new System.Drawing.Size(123, 38);
            this.btReloadList.TabIndex = 2;
            this.btReloadList.Text = "Reload list";
            this.btReloadList.Click += new System.EventHandler(this.btReloadList_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Last Update";
            // 
            // txtLastUpdate
            // 
            this.txtLastUpdate.Location = new System.Drawing.Point(19, 31);
            this.txtLastUpdate.Name = "txtLastUpdate";
            this.txtLastUpdate.Properties.ReadOnly = true;
            this.txtLastUpdate.Size = new System.Drawing.Size(212, 20);
            this.txtLastUpdate.TabIndex = 0;
            // 
            // ctrlUpdateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gridData);
            this.Controls.Add(this.panelControl1);
            this.Name = "ctrlUpdateManager";
            this.Size = new System.Drawing.Size(1397, 357);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkDocSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdate.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        internal DevExpress.XtraGrid.GridControl gridData;
        internal DevExpress.XtraGrid.Views.Grid.GridView gridDataView;
        internal DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repchkDocSelected;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColType;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColVendor;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColProduct;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColDescription;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColVersion;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColInstalledVersion;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColState;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColProgress;
        internal DevExpress.XtraGrid.Columns.GridColumn gridColAction;
        private System.Windows.Forms.ToolTip ToolTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAction;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btReloadList;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtLastUpdate;
    }
}
