namespace MIVOTIX.View
{
    partial class FormFunConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFunConfig));
            this.gB_VfoA = new System.Windows.Forms.GroupBox();
            this.gB_VfoB = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // gB_VfoA
            // 
            resources.ApplyResources(this.gB_VfoA, "gB_VfoA");
            this.gB_VfoA.Name = "gB_VfoA";
            this.gB_VfoA.TabStop = false;
            // 
            // gB_VfoB
            // 
            resources.ApplyResources(this.gB_VfoB, "gB_VfoB");
            this.gB_VfoB.Name = "gB_VfoB";
            this.gB_VfoB.TabStop = false;
            // 
            // FormFunConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gB_VfoA);
            this.Controls.Add(this.gB_VfoB);
            this.Name = "FormFunConfig";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gB_VfoA;
        private System.Windows.Forms.GroupBox gB_VfoB;
    }
}
