namespace MIVOTIX
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mS_File = new System.Windows.Forms.ToolStripMenuItem();
            this.mSF_New = new System.Windows.Forms.ToolStripMenuItem();
            this.mSF_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.mSF_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mSF_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mSF_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.mSE_CHImfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mSE_FunSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mSE_DTMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mSE_ANICode = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Program = new System.Windows.Forms.ToolStripMenuItem();
            this.mSP_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.mSP_Write = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.mSS_Port = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.mSE_ImportPic = new System.Windows.Forms.ToolStripMenuItem();
            this.mS_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.mSH_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tS_New = new System.Windows.Forms.ToolStripButton();
            this.tS_Save = new System.Windows.Forms.ToolStripButton();
            this.tS_Open = new System.Windows.Forms.ToolStripButton();
            this.tS_Read = new System.Windows.Forms.ToolStripButton();
            this.tS_Write = new System.Windows.Forms.ToolStripButton();
            this.toolStripPanel = new System.Windows.Forms.Panel();
            this.label_FreqRange = new System.Windows.Forms.Label();
            this.label_SystemTime = new System.Windows.Forms.Label();
            this.label_staPort = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.toolStripPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mS_File,
            this.mS_Edit,
            this.mS_Program,
            this.mS_Setting,
            this.mS_Tools,
            this.mS_Help});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // mS_File
            // 
            resources.ApplyResources(this.mS_File, "mS_File");
            this.mS_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSF_New,
            this.mSF_Open,
            this.mSF_Save,
            this.mSF_SaveAs,
            this.mSF_Exit});
            this.mS_File.Name = "mS_File";
            // 
            // mSF_New
            // 
            resources.ApplyResources(this.mSF_New, "mSF_New");
            this.mSF_New.Name = "mSF_New";
            this.mSF_New.Click += new System.EventHandler(this.mSF_New_Click);
            // 
            // mSF_Open
            // 
            resources.ApplyResources(this.mSF_Open, "mSF_Open");
            this.mSF_Open.Name = "mSF_Open";
            this.mSF_Open.Click += new System.EventHandler(this.mSF_Open_Click);
            // 
            // mSF_Save
            // 
            resources.ApplyResources(this.mSF_Save, "mSF_Save");
            this.mSF_Save.Name = "mSF_Save";
            this.mSF_Save.Click += new System.EventHandler(this.mSF_Save_Click);
            // 
            // mSF_SaveAs
            // 
            resources.ApplyResources(this.mSF_SaveAs, "mSF_SaveAs");
            this.mSF_SaveAs.Name = "mSF_SaveAs";
            this.mSF_SaveAs.Click += new System.EventHandler(this.mSF_SaveAs_Click);
            // 
            // mSF_Exit
            // 
            resources.ApplyResources(this.mSF_Exit, "mSF_Exit");
            this.mSF_Exit.Name = "mSF_Exit";
            this.mSF_Exit.Click += new System.EventHandler(this.mSF_Exit_Click);
            // 
            // mS_Edit
            // 
            resources.ApplyResources(this.mS_Edit, "mS_Edit");
            this.mS_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSE_CHImfo,
            this.mSE_FunSetting,
            this.mSE_DTMF,
            this.mSE_ANICode});
            this.mS_Edit.Name = "mS_Edit";
            // 
            // mSE_CHImfo
            // 
            resources.ApplyResources(this.mSE_CHImfo, "mSE_CHImfo");
            this.mSE_CHImfo.Name = "mSE_CHImfo";
            this.mSE_CHImfo.Click += new System.EventHandler(this.mSE_CHImfo_Click);
            // 
            // mSE_FunSetting
            // 
            resources.ApplyResources(this.mSE_FunSetting, "mSE_FunSetting");
            this.mSE_FunSetting.Name = "mSE_FunSetting";
            this.mSE_FunSetting.Click += new System.EventHandler(this.mSE_FunSetting_Click);
            // 
            // mSE_DTMF
            // 
            resources.ApplyResources(this.mSE_DTMF, "mSE_DTMF");
            this.mSE_DTMF.Name = "mSE_DTMF";
            this.mSE_DTMF.Click += new System.EventHandler(this.mSE_DTMF_Click);
            // 
            // mSE_ANICode
            // 
            resources.ApplyResources(this.mSE_ANICode, "mSE_ANICode");
            this.mSE_ANICode.Name = "mSE_ANICode";
            this.mSE_ANICode.Click += new System.EventHandler(this.mSE_ANICode_Click);
            // 
            // mS_Program
            // 
            resources.ApplyResources(this.mS_Program, "mS_Program");
            this.mS_Program.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSP_Read,
            this.mSP_Write});
            this.mS_Program.Name = "mS_Program";
            // 
            // mSP_Read
            // 
            resources.ApplyResources(this.mSP_Read, "mSP_Read");
            this.mSP_Read.Name = "mSP_Read";
            this.mSP_Read.Click += new System.EventHandler(this.mSP_Read_Click);
            // 
            // mSP_Write
            // 
            resources.ApplyResources(this.mSP_Write, "mSP_Write");
            this.mSP_Write.Name = "mSP_Write";
            this.mSP_Write.Click += new System.EventHandler(this.mSP_Write_Click);
            // 
            // mS_Setting
            // 
            resources.ApplyResources(this.mS_Setting, "mS_Setting");
            this.mS_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSS_Port});
            this.mS_Setting.Name = "mS_Setting";
            // 
            // mSS_Port
            // 
            resources.ApplyResources(this.mSS_Port, "mSS_Port");
            this.mSS_Port.Name = "mSS_Port";
            this.mSS_Port.Click += new System.EventHandler(this.mSS_Port_Click);
            // 
            // mS_Tools
            // 
            resources.ApplyResources(this.mS_Tools, "mS_Tools");
            this.mS_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSE_ImportPic});
            this.mS_Tools.Name = "mS_Tools";
            // 
            // mSE_ImportPic
            // 
            resources.ApplyResources(this.mSE_ImportPic, "mSE_ImportPic");
            this.mSE_ImportPic.Name = "mSE_ImportPic";
            this.mSE_ImportPic.Click += new System.EventHandler(this.mSE_ImportPic_Click);
            // 
            // mS_Help
            // 
            resources.ApplyResources(this.mS_Help, "mS_Help");
            this.mS_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSH_About});
            this.mS_Help.Name = "mS_Help";
            // 
            // mSH_About
            // 
            resources.ApplyResources(this.mSH_About, "mSH_About");
            this.mSH_About.Name = "mSH_About";
            this.mSH_About.Click += new System.EventHandler(this.mSH_About_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tS_New,
            this.tS_Save,
            this.tS_Open,
            this.tS_Read,
            this.tS_Write});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Click += new System.EventHandler(this.menuStrip_Click);
            // 
            // tS_New
            // 
            resources.ApplyResources(this.tS_New, "tS_New");
            this.tS_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tS_New.Image = global::MIVOTIX.Properties.Resources.New_En;
            this.tS_New.Name = "tS_New";
            this.tS_New.Click += new System.EventHandler(this.mSF_New_Click);
            // 
            // tS_Save
            // 
            resources.ApplyResources(this.tS_Save, "tS_Save");
            this.tS_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tS_Save.Image = global::MIVOTIX.Properties.Resources.Save_En;
            this.tS_Save.Name = "tS_Save";
            this.tS_Save.Click += new System.EventHandler(this.mSF_Save_Click);
            // 
            // tS_Open
            // 
            resources.ApplyResources(this.tS_Open, "tS_Open");
            this.tS_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tS_Open.Image = global::MIVOTIX.Properties.Resources.Open_En;
            this.tS_Open.Name = "tS_Open";
            this.tS_Open.Click += new System.EventHandler(this.mSF_Open_Click);
            // 
            // tS_Read
            // 
            resources.ApplyResources(this.tS_Read, "tS_Read");
            this.tS_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tS_Read.Image = global::MIVOTIX.Properties.Resources.Read_En;
            this.tS_Read.Name = "tS_Read";
            this.tS_Read.Click += new System.EventHandler(this.mSP_Read_Click);
            // 
            // tS_Write
            // 
            resources.ApplyResources(this.tS_Write, "tS_Write");
            this.tS_Write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tS_Write.Image = global::MIVOTIX.Properties.Resources.Write_En;
            this.tS_Write.Name = "tS_Write";
            this.tS_Write.Click += new System.EventHandler(this.mSP_Write_Click);
            // 
            // toolStripPanel
            // 
            resources.ApplyResources(this.toolStripPanel, "toolStripPanel");
            this.toolStripPanel.Controls.Add(this.label_FreqRange);
            this.toolStripPanel.Controls.Add(this.label_SystemTime);
            this.toolStripPanel.Controls.Add(this.label_staPort);
            this.toolStripPanel.Name = "toolStripPanel";
            // 
            // label_FreqRange
            // 
            resources.ApplyResources(this.label_FreqRange, "label_FreqRange");
            this.label_FreqRange.Name = "label_FreqRange";
            // 
            // label_SystemTime
            // 
            resources.ApplyResources(this.label_SystemTime, "label_SystemTime");
            this.label_SystemTime.Name = "label_SystemTime";
            // 
            // label_staPort
            // 
            resources.ApplyResources(this.label_staPort, "label_staPort");
            this.label_staPort.Name = "label_staPort";
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolStripPanel.ResumeLayout(false);
            this.toolStripPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mS_File;
        private System.Windows.Forms.ToolStripMenuItem mSF_New;
        private System.Windows.Forms.ToolStripMenuItem mSF_Open;
        private System.Windows.Forms.ToolStripMenuItem mSF_Save;
        private System.Windows.Forms.ToolStripMenuItem mSF_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem mSF_Exit;
        private System.Windows.Forms.ToolStripMenuItem mS_Edit;
        private System.Windows.Forms.ToolStripMenuItem mSE_CHImfo;
        private System.Windows.Forms.ToolStripMenuItem mSE_FunSetting;
        private System.Windows.Forms.ToolStripMenuItem mSE_DTMF;
        private System.Windows.Forms.ToolStripMenuItem mSE_ANICode;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tS_New;
        private System.Windows.Forms.ToolStripButton tS_Save;
        private System.Windows.Forms.ToolStripButton tS_Open;
        private System.Windows.Forms.ToolStripButton tS_Read;
        private System.Windows.Forms.ToolStripButton tS_Write;
        private System.Windows.Forms.ToolStripMenuItem mS_Program;
        private System.Windows.Forms.ToolStripMenuItem mSP_Read;
        private System.Windows.Forms.ToolStripMenuItem mSP_Write;
        private System.Windows.Forms.ToolStripMenuItem mS_Setting;
        private System.Windows.Forms.ToolStripMenuItem mSS_Port;
        private System.Windows.Forms.Panel toolStripPanel;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem mS_Help;
        private System.Windows.Forms.ToolStripMenuItem mSH_About;
        private System.Windows.Forms.ToolStripMenuItem mS_Tools;
        private System.Windows.Forms.ToolStripMenuItem mSE_ImportPic;
        private System.Windows.Forms.Label label_FreqRange;
        private System.Windows.Forms.Label label_SystemTime;
        private System.Windows.Forms.Label label_staPort;
    }
}
