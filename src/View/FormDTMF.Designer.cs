namespace MIVOTIX.View
{
    partial class FormDTMF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDTMF));
            this.label_AniCode = new System.Windows.Forms.Label();
            this.label_Pttid = new System.Windows.Forms.Label();
            this.label_LastTimeSend = new System.Windows.Forms.Label();
            this.label_LastTimeStop = new System.Windows.Forms.Label();
            this.tB_AniCode = new System.Windows.Forms.TextBox();
            this.cbB_Pttid = new System.Windows.Forms.ComboBox();
            this.cbB_LastTimeSend = new System.Windows.Forms.ComboBox();
            this.cbB_LastTimeStop = new System.Windows.Forms.ComboBox();
            this.dGV = new System.Windows.Forms.DataGridView();
            this.colGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            this.SuspendLayout();
            // 
            // label_AniCode
            // 
            resources.ApplyResources(this.label_AniCode, "label_AniCode");
            this.label_AniCode.Name = "label_AniCode";
            // 
            // label_Pttid
            // 
            resources.ApplyResources(this.label_Pttid, "label_Pttid");
            this.label_Pttid.Name = "label_Pttid";
            // 
            // label_LastTimeSend
            // 
            resources.ApplyResources(this.label_LastTimeSend, "label_LastTimeSend");
            this.label_LastTimeSend.Name = "label_LastTimeSend";
            // 
            // label_LastTimeStop
            // 
            resources.ApplyResources(this.label_LastTimeStop, "label_LastTimeStop");
            this.label_LastTimeStop.Name = "label_LastTimeStop";
            // 
            // tB_AniCode
            // 
            resources.ApplyResources(this.tB_AniCode, "tB_AniCode");
            this.tB_AniCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tB_AniCode.Name = "tB_AniCode";
            this.tB_AniCode.TextChanged += new System.EventHandler(this.tB_AniCode_TextChanged);
            // 
            // cbB_Pttid
            // 
            resources.ApplyResources(this.cbB_Pttid, "cbB_Pttid");
            this.cbB_Pttid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_Pttid.Items.AddRange(new object[] {
            "Off",
            "BOT",
            "EOT",
            "Both"});
            this.cbB_Pttid.Name = "cbB_Pttid";
            this.cbB_Pttid.SelectedIndexChanged += new System.EventHandler(this.cbB_Pttid_SelectedIndexChanged);
            // 
            // cbB_LastTimeSend
            // 
            resources.ApplyResources(this.cbB_LastTimeSend, "cbB_LastTimeSend");
            this.cbB_LastTimeSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_LastTimeSend.Items.AddRange(new object[] {
            "50ms",
            "100ms",
            "200ms",
            "300ms",
            "500ms"});
            this.cbB_LastTimeSend.Name = "cbB_LastTimeSend";
            this.cbB_LastTimeSend.SelectedIndexChanged += new System.EventHandler(this.cbB_LastTimeSend_SelectedIndexChanged);
            // 
            // cbB_LastTimeStop
            // 
            resources.ApplyResources(this.cbB_LastTimeStop, "cbB_LastTimeStop");
            this.cbB_LastTimeStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB_LastTimeStop.Items.AddRange(new object[] {
            "50ms",
            "100ms",
            "200ms",
            "300ms",
            "500ms"});
            this.cbB_LastTimeStop.Name = "cbB_LastTimeStop";
            this.cbB_LastTimeStop.SelectedIndexChanged += new System.EventHandler(this.cbB_LastTimeStop_SelectedIndexChanged);
            // 
            // dGV
            // 
            this.dGV.AllowUserToAddRows = false;
            this.dGV.AllowUserToDeleteRows = false;
            this.dGV.AllowUserToResizeRows = false;
            this.dGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupNo,
            this.colCode});
            resources.ApplyResources(this.dGV, "dGV");
            this.dGV.Name = "dGV";
            this.dGV.RowHeadersVisible = false;
            this.dGV.VirtualMode = true;
            this.dGV.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dGV_CellValueNeeded);
            this.dGV.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dGV_CellValuePushed);
            // 
            // colGroupNo
            // 
            resources.ApplyResources(this.colGroupNo, "colGroupNo");
            this.colGroupNo.Name = "colGroupNo";
            this.colGroupNo.ReadOnly = true;
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.MaxInputLength = 5;
            this.colCode.Name = "colCode";
            // 
            // FormDTMF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dGV);
            this.Controls.Add(this.cbB_LastTimeStop);
            this.Controls.Add(this.cbB_LastTimeSend);
            this.Controls.Add(this.cbB_Pttid);
            this.Controls.Add(this.tB_AniCode);
            this.Controls.Add(this.label_LastTimeStop);
            this.Controls.Add(this.label_LastTimeSend);
            this.Controls.Add(this.label_Pttid);
            this.Controls.Add(this.label_AniCode);
            this.Name = "FormDTMF";
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_AniCode;
        private System.Windows.Forms.Label label_Pttid;
        private System.Windows.Forms.Label label_LastTimeSend;
        private System.Windows.Forms.Label label_LastTimeStop;
        private System.Windows.Forms.TextBox tB_AniCode;
        private System.Windows.Forms.ComboBox cbB_Pttid;
        private System.Windows.Forms.ComboBox cbB_LastTimeSend;
        private System.Windows.Forms.ComboBox cbB_LastTimeStop;
        private System.Windows.Forms.DataGridView dGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
    }
}
