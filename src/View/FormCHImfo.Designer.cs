namespace MIVOTIX.View
{
    partial class FormCHImfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCHImfo));
            this.dGV = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRxFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTxFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRxCts = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTxCts = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTxPower = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colBandwide = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colScram = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFhss = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colBusyLock = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colScanAdd = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLearning = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSignalGroup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colPttid = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFhssCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZoneNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVZone = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVZone)).BeginInit();
            this.SuspendLayout();
            // 
            // dGV
            // 
            this.dGV.AllowUserToAddRows = false;
            this.dGV.AllowUserToDeleteRows = false;
            this.dGV.AllowUserToResizeRows = false;
            this.dGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colRxFreq,
            this.colTxFreq,
            this.colRxCts,
            this.colTxCts,
            this.colTxPower,
            this.colBandwide,
            this.colScram,
            this.colFhss,
            this.colBusyLock,
            this.colScanAdd,
            this.colLearning,
            this.colSignalGroup,
            this.colPttid,
            this.colFhssCode,
            this.colName});
            resources.ApplyResources(this.dGV, "dGV");
            this.dGV.Name = "dGV";
            this.dGV.RowHeadersVisible = false;
            this.dGV.VirtualMode = true;
            this.dGV.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dGV_CellValueNeeded);
            this.dGV.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dGV_CellValuePushed);
            // 
            // dGVZone
            // 
            this.dGVZone.AllowUserToAddRows = false;
            this.dGVZone.AllowUserToDeleteRows = false;
            this.dGVZone.AllowUserToResizeRows = false;
            this.dGVZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVZone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colZoneNo,
            this.colZoneName});
            resources.ApplyResources(this.dGVZone, "dGVZone");
            this.dGVZone.Name = "dGVZone";
            this.dGVZone.RowHeadersVisible = false;
            this.dGVZone.VirtualMode = true;
            this.dGVZone.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dGVZone_CellValueNeeded);
            this.dGVZone.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dGVZone_CellValuePushed);
            // 
            // colNo
            // 
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            // 
            // colRxFreq
            // 
            this.colRxFreq.DataPropertyName = "RxFreq";
            resources.ApplyResources(this.colRxFreq, "colRxFreq");
            this.colRxFreq.Name = "colRxFreq";
            // 
            // colTxFreq
            // 
            this.colTxFreq.DataPropertyName = "TxFreq";
            resources.ApplyResources(this.colTxFreq, "colTxFreq");
            this.colTxFreq.Name = "colTxFreq";
            // 
            // colRxCts
            // 
            this.colRxCts.DataPropertyName = "StrRxCtsDcs";
            resources.ApplyResources(this.colRxCts, "colRxCts");
            this.colRxCts.Name = "colRxCts";
            // 
            // colTxCts
            // 
            this.colTxCts.DataPropertyName = "StrTxCtsDcs";
            resources.ApplyResources(this.colTxCts, "colTxCts");
            this.colTxCts.Name = "colTxCts";
            // 
            // colTxPower
            // 
            this.colTxPower.DataPropertyName = "TxPower";
            resources.ApplyResources(this.colTxPower, "colTxPower");
            this.colTxPower.Items.AddRange(new object[] {
            "High",
            "Low",
            "Mid"});
            this.colTxPower.Name = "colTxPower";
            // 
            // colBandwide
            // 
            this.colBandwide.DataPropertyName = "Bandwide";
            resources.ApplyResources(this.colBandwide, "colBandwide");
            this.colBandwide.Items.AddRange(new object[] {
            "Wide",
            "Narrow"});
            this.colBandwide.Name = "colBandwide";
            // 
            // colScram
            // 
            this.colScram.DataPropertyName = "Scram";
            resources.ApplyResources(this.colScram, "colScram");
            this.colScram.Items.AddRange(new object[] {
            "Off",
            "1",
            "2"});
            this.colScram.Name = "colScram";
            // 
            // colFhss
            // 
            this.colFhss.DataPropertyName = "Fhss";
            resources.ApplyResources(this.colFhss, "colFhss");
            this.colFhss.Items.AddRange(new object[] {
            "Off",
            "1",
            "2",
            "3"});
            this.colFhss.Name = "colFhss";
            // 
            // colBusyLock
            // 
            this.colBusyLock.DataPropertyName = "BusyLock";
            resources.ApplyResources(this.colBusyLock, "colBusyLock");
            this.colBusyLock.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.colBusyLock.Name = "colBusyLock";
            // 
            // colScanAdd
            // 
            this.colScanAdd.DataPropertyName = "ScanAdd";
            resources.ApplyResources(this.colScanAdd, "colScanAdd");
            this.colScanAdd.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.colScanAdd.Name = "colScanAdd";
            // 
            // colLearning
            // 
            this.colLearning.DataPropertyName = "Learning";
            resources.ApplyResources(this.colLearning, "colLearning");
            this.colLearning.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.colLearning.Name = "colLearning";
            // 
            // colSignalGroup
            // 
            this.colSignalGroup.DataPropertyName = "SignalGroup";
            resources.ApplyResources(this.colSignalGroup, "colSignalGroup");
            this.colSignalGroup.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.colSignalGroup.Name = "colSignalGroup";
            // 
            // colPttid
            // 
            this.colPttid.DataPropertyName = "Pttid";
            resources.ApplyResources(this.colPttid, "colPttid");
            this.colPttid.Items.AddRange(new object[] {
            "Off",
            "BOT",
            "EOT",
            "Both"});
            this.colPttid.Name = "colPttid";
            // 
            // colFhssCode
            // 
            this.colFhssCode.DataPropertyName = "FhssCode";
            resources.ApplyResources(this.colFhssCode, "colFhssCode");
            this.colFhssCode.Name = "colFhssCode";
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            // 
            // colZoneNo
            // 
            resources.ApplyResources(this.colZoneNo, "colZoneNo");
            this.colZoneNo.Name = "colZoneNo";
            this.colZoneNo.ReadOnly = true;
            // 
            // colZoneName
            // 
            resources.ApplyResources(this.colZoneName, "colZoneName");
            this.colZoneName.Name = "colZoneName";
            // 
            // FormCHImfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dGV);
            this.Controls.Add(this.dGVZone);
            this.Name = "FormCHImfo";
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVZone)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dGV;
        private System.Windows.Forms.DataGridView dGVZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxFreq;
        private System.Windows.Forms.DataGridViewComboBoxColumn colRxCts;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTxCts;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTxPower;
        private System.Windows.Forms.DataGridViewComboBoxColumn colBandwide;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScram;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFhss;
        private System.Windows.Forms.DataGridViewComboBoxColumn colBusyLock;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScanAdd;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLearning;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSignalGroup;
        private System.Windows.Forms.DataGridViewComboBoxColumn colPttid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFhssCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZoneNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZoneName;
    }
}
