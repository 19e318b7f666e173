namespace ePracownikImporter.Views
{
    partial class ImportControl
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.importLogGridControl = new DevExpress.XtraGrid.GridControl();
            this.importLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.importLogGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperationType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventdates = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventNames = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importLogGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importLogBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importLogGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.importLogGridControl);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(956, 433);
            this.panelControl1.TabIndex = 0;
            // 
            // importLogGridControl
            // 
            this.importLogGridControl.DataSource = this.importLogBindingSource;
            this.importLogGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importLogGridControl.Location = new System.Drawing.Point(2, 2);
            this.importLogGridControl.MainView = this.importLogGridView;
            this.importLogGridControl.Name = "importLogGridControl";
            this.importLogGridControl.Size = new System.Drawing.Size(952, 372);
            this.importLogGridControl.TabIndex = 1;
            this.importLogGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.importLogGridView});
            // 
            // importLogBindingSource
            // 
            this.importLogBindingSource.DataSource = typeof(ePracownikImporter.Data.ImportLog);
            // 
            // importLogGridView
            // 
            this.importLogGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmployee,
            this.colOperationType,
            this.colEventdates,
            this.colEventNames,
            this.colCreatedTime});
            this.importLogGridView.GridControl = this.importLogGridControl;
            this.importLogGridView.Name = "importLogGridView";
            // 
            // colEmployee
            // 
            this.colEmployee.Caption = "Pracownik";
            this.colEmployee.FieldName = "Employee";
            this.colEmployee.Name = "colEmployee";
            this.colEmployee.OptionsColumn.AllowEdit = false;
            this.colEmployee.Visible = true;
            this.colEmployee.VisibleIndex = 0;
            // 
            // colOperationType
            // 
            this.colOperationType.Caption = "Typ operacji";
            this.colOperationType.FieldName = "OperationType";
            this.colOperationType.Name = "colOperationType";
            this.colOperationType.OptionsColumn.AllowEdit = false;
            this.colOperationType.Visible = true;
            this.colOperationType.VisibleIndex = 1;
            // 
            // colEventdates
            // 
            this.colEventdates.Caption = "Daty zdarzenia";
            this.colEventdates.FieldName = "Eventdates";
            this.colEventdates.Name = "colEventdates";
            this.colEventdates.OptionsColumn.AllowEdit = false;
            this.colEventdates.Visible = true;
            this.colEventdates.VisibleIndex = 2;
            // 
            // colEventNames
            // 
            this.colEventNames.Caption = "Nazwa zdarzenia";
            this.colEventNames.FieldName = "EventName";
            this.colEventNames.Name = "colEventNames";
            this.colEventNames.OptionsColumn.AllowEdit = false;
            this.colEventNames.Visible = true;
            this.colEventNames.VisibleIndex = 3;
            // 
            // colCreatedTime
            // 
            this.colCreatedTime.Caption = "Data importu";
            this.colCreatedTime.FieldName = "CreatedTime";
            this.colCreatedTime.Name = "colCreatedTime";
            this.colCreatedTime.OptionsColumn.AllowEdit = false;
            this.colCreatedTime.Visible = true;
            this.colCreatedTime.VisibleIndex = 4;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.layoutControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(2, 374);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(952, 57);
            this.panelControl2.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.importButton);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(418, 150, 450, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(948, 53);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // importButton
            // 
            this.importButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.importButton.ImageUri.Uri = "Refresh;Size16x16;GrayScaled";
            this.importButton.Location = new System.Drawing.Point(376, 12);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(196, 29);
            this.importButton.StyleController = this.layoutControl1;
            this.importButton.TabIndex = 0;
            this.importButton.Text = "Importuj";
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 50D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition2.Width = 200D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 50D;
            this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 33D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1});
            this.layoutControlGroup1.Size = new System.Drawing.Size(948, 53);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.importButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(364, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(309, 33);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(309, 33);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem1.Size = new System.Drawing.Size(200, 33);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "ImportControl";
            this.Size = new System.Drawing.Size(956, 433);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.importLogGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importLogGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl importLogGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView importLogGridView;
        private DevExpress.XtraEditors.SimpleButton importButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource importLogBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn colOperationType;
        private DevExpress.XtraGrid.Columns.GridColumn colEventdates;
        private DevExpress.XtraGrid.Columns.GridColumn colEventNames;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedTime;

    }
}
