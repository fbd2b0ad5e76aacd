/*
 * Runs the main window of a radio data editor. It owns one ClassTheRadioData object and hands its
 * parts (channels, zone names, function settings, DTMF and ANI data) to child editor forms. It
 * loads and saves that object as .dat files, and reads or writes it through a serial-port progress
 * dialog. The four editor fields are created on demand and may be null, so whenever theRadioData
 * is replaced or refilled, each non-null editor is given the new parts through LoadData. Language
 * is chosen by LCID and applied from form resources by changeLanguage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MIVOTIX.Properties;
using MIVOTIX.DFRT;
using System.Xml.Serialization;
using MIVOTIX.View;

namespace MIVOTIX
{
    public partial class FormMain : Form
    {
        //Display the channel information窗口

        private MIVOTIX.View.FormCHImfo formChannelList = null;
        //Display the software function setting  窗口
        private MIVOTIX.View.FormFunConfig formRadioFunction = null;
        //Show DTMF Settings Window
        private MIVOTIX.View.FormDTMF formDTMF = null;
        //Show contact Settings Window
        private MIVOTIX.View.FormContact formContacts = null;

        /// <summary>
        /// Starts empty and is replaced in the constructor; only the constructor and the port
        /// dialog assign it, so it can be null only if GetCurPortName or FormSerialPort hands back
        /// null.
        /// </summary>
        private String portName = "";
        //Current language
        public static int currentLCID;
        // Radio data
        private ClassTheRadioData theRadioData = new ClassTheRadioData();
        //Opened file path
        private string filePath = null;

        /// <summary>
        /// 初始化窗体  Initialize the form
        /// </summary>
        public FormMain()
        {
            // InitializeComponent must run first so the controls exist before resources, images
            // and label texts are applied to them.
            InitializeComponent();
            //语言设置/Language Settings
            currentLCID = MIVOTIX.Properties.Settings.Default.defaultLCID;
            changeLanguage(this, currentLCID);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(currentLCID);
            // The form's own properties are stored under the "$this" key, which changeLanguage
            // never touches because it only walks child controls; the UI culture set just before
            // decides which localized values are used.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetType());
            resources.ApplyResources(this, "$this");

            this.Refresh();
            //设置串口/The serial port is set
            this.portName = Settings.Default.portName;
            // The name from the saved settings is passed through GetCurPortName, and the result is
            // what Read, Write and the port label use.
            portName = SerialPortHelper.GetCurPortName(portName);

            // 2052 is the Windows LCID for Simplified Chinese; any other LCID takes the English
            // branch.
            if (currentLCID == 2052)    //如果是中文 if it is in Chinese
            {
                this.Text =  MIVOTIX.View.FormAbout.SoftwareName + " " + MIVOTIX.View.FormAbout.Version;
                //toolStrip中的按钮图标 Button icon in toolStrip
                this.tS_New.Image = Resources.New;
                this.tS_Open.Image = Resources.Open;
                this.tS_Save.Image = Resources.Save;
                this.tS_Read.Image = Resources.Read;
                this.tS_Write.Image = Resources.Write;

                //状态栏标签设置/Status bar label Settings
                label_staPort.Text = "当前端口：" + portName;
                // Each status text ends its prefix with the full-width colon '：', and timer_Tick
                // and mSS_Port_Click keep everything up to that colon and replace the rest, so the
                // colon must stay in these strings; the frequency range is read once here from
                // FormCHImfo's static limits.
                label_FreqRange.Text = "频率范围：" + MIVOTIX.View.FormCHImfo.minFreqU.ToString() + "-" + MIVOTIX.View.FormCHImfo.maxFreqU.ToString() + "MHz";
                // Chinese uses a year-first pattern and English a month-first one; '/' in a custom
                // format is the current culture's date separator, and timer_Tick repeats the same
                // pattern per language.
                label_SystemTime.Text = "系统时间：" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            }
            else   //如果是英文 
            {
                this.Text = MIVOTIX.View.FormAbout.SoftwareName + " " + MIVOTIX.View.FormAbout.Version;

                //toolStrip中的按钮图标/Button icon in toolStrip
                this.tS_New.Image = Resources.New_En;
                this.tS_Open.Image = Resources.Open_En;
                this.tS_Save.Image = Resources.Save_En;
                this.tS_Read.Image = Resources.Read_En;
                this.tS_Write.Image = Resources.Write_En;

                //状态栏标签设置/Status bar label Settings
                label_staPort.Text = "Current Port：" + portName;
                label_FreqRange.Text = "Frequency Range：" + MIVOTIX.View.FormCHImfo.minFreqU.ToString() + "-" + MIVOTIX.View.FormCHImfo.maxFreqU.ToString() + "MHz";
                label_SystemTime.Text = "System Time：" + System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");

            }
        }

        /// <summary>
        /// 窗体打开事件  Form open event
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The channel editor is created here, and New, Open, Read and menuStrip_Click use
            // formChannelList without a null check, relying on this having run.
            formChannelList = new MIVOTIX.View.FormCHImfo(theRadioData.ChannelData,theRadioData.zoneName, this);
            formChannelList.Show();
            formChannelList.BringToFront();
        }

        /// <summary>
        /// 窗体关闭事件/Form off event
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each editor that was created is closed before the main form goes; a null field means
            // that editor was never opened.
            if (formChannelList != null)
            {
                formChannelList.Close();
            }
            if (formRadioFunction != null)
            {
                formRadioFunction.Close();
            }
            if (formDTMF != null)
            {
                formDTMF.Close();
            }
            if (formContacts != null) {
                formContacts.Close();
            }
            // Closing is never cancelled here.
            e.Cancel = false;
        }

        #region 文件菜单事件/File menu event

        //新建/New
        private void mSF_New_Click(object sender, EventArgs e)
        {
            // Open editors hold references to the old object's parts, so each one is reloaded;
            // editors still null will pick up the new object when first created, since their
            // constructors take theRadioData's fields.
            theRadioData = new ClassTheRadioData();
            formChannelList.LoadData(theRadioData.ChannelData, theRadioData.zoneName);
            if(formRadioFunction!=null)formRadioFunction.LoadData(theRadioData.funCfgData);
            if(formDTMF!=null)formDTMF.LoadData(theRadioData.dtmfData);
            if (formContacts != null) formContacts.LoadData(theRadioData.aniData);
        }

        //打开/Open
        private void mSF_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "dat file(*.dat)|*.dat";
            openFileDlg.ValidateNames = true;
            openFileDlg.CheckFileExists = true;
            openFileDlg.CheckPathExists = true;
            if (openFileDlg.ShowDialog() == DialogResult.OK) {
                // filePath is set before the read is attempted, so it holds the chosen name even
                // if loading fails.
                filePath = openFileDlg.FileName;
                try {
                    using (Stream fS = new FileStream(filePath, FileMode.Open)) {
                        // theRadioData is only replaced if CreatObjFromFile returns; if it throws,
                        // the previous data stays and the catch shows the error.
                        theRadioData = ClassTheRadioData.CreatObjFromFile(fS);
                        formChannelList.LoadData(theRadioData.ChannelData, theRadioData.zoneName);
                        if(formRadioFunction!=null)formRadioFunction.LoadData(theRadioData.funCfgData);
                        if(formDTMF!=null)formDTMF.LoadData(theRadioData.dtmfData);
                        if (formContacts != null) formContacts.LoadData(theRadioData.aniData);
                        fS.Close();
                    }
                } catch (Exception) {
                    // Any exception from opening, parsing or reloading the editors lands here, and
                    // the message is in Chinese whatever the current language.
                    MessageBox.Show("打开文件失败!dat数据文件不匹配或已损坏.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        //保存与保存为Save / Saved (in File menu)      
        private void mSF_Save_Click(object sender, EventArgs e)
        {
            // Save always goes through the Save As dialog, so the user is asked for a path every
            // time and filePath is not used to pick the target.
            this.mSF_SaveAs.PerformClick();
        }
        private void mSF_SaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileD = new SaveFileDialog();
            Stream fStream;
            saveFileD.Filter = "dat file(*.dat)|*.dat";
            saveFileD.ValidateNames = true;
            saveFileD.AddExtension = true;
            saveFileD.RestoreDirectory = true;
            saveFileD.CheckPathExists = true;
            if (saveFileD.ShowDialog() == DialogResult.OK)
            {
                // OpenFile creates or overwrites the chosen file; filePath is updated only after
                // the data has been written and the stream closed.
                if ((fStream = saveFileD.OpenFile()) != null)
                {
                    theRadioData.SaveToFile(fStream);
                    fStream.Close();
                    filePath = saveFileD.FileName;
                }
            }
        }

        //退出
        private void mSF_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        ///编辑菜单事件  /Edit menu event
        /// </summary>
        //信道
        private void mSE_CHImfo_Click(object sender, EventArgs e)
        {
            // A closed editor form is disposed, so a disposed instance is replaced with a new one
            // built from the current theRadioData; a live one is only shown and brought forward.
            if (formChannelList == null || formChannelList.IsDisposed)
            {
                formChannelList = new MIVOTIX.View.FormCHImfo(theRadioData.ChannelData, theRadioData.zoneName, this);
            }
            // Resources are reapplied on every show so the form follows currentLCID.
            changeLanguage(formChannelList, currentLCID);
            formChannelList.Show();
            formChannelList.BringToFront();
        }
        //功能设置/Function settings
        private void mSE_FunSetting_Click(object sender, EventArgs e)
        {
            if (formRadioFunction == null || formRadioFunction.IsDisposed)
            {
                formRadioFunction = new MIVOTIX.View.FormFunConfig(theRadioData.funCfgData, this);
            }
            changeLanguage(formRadioFunction, currentLCID);
            formRadioFunction.Show();
            formRadioFunction.BringToFront();
        }

       //DTMF设置 /Set the DTMF
        private void mSE_DTMF_Click(object sender, EventArgs e)
        {
            if (formDTMF == null || formDTMF.IsDisposed)
            {
                formDTMF = new MIVOTIX.View.FormDTMF(theRadioData.dtmfData, this);
            }
            changeLanguage(formDTMF, currentLCID);
            formDTMF.Show();
            formDTMF.BringToFront();
        }

        //ANI设置/Set the ANI
        private void mSE_ANICode_Click(object sender, EventArgs e)
        {            
            if (formContacts == null || formContacts.IsDisposed)
            {
                formContacts = new MIVOTIX.View.FormContact(theRadioData.aniData, this);
            }
            formContacts.Show();
            formContacts.BringToFront();
        }

        /// <summary>
        /// 编程菜单事件/Programming Menu event
        /// </summary>
        //读频/Read frequency
        private void mSP_Read_Click(object sender, EventArgs e)
        {
            // Only null stops the read; an empty name still goes on to the progress dialog.
            if (portName != null)
            {
                // The dialog receives theRadioData itself, and after it returns OK the editors are
                // reloaded from that same object rather than from a new one.
                MIVOTIX.View.FormProgressBar frm = MIVOTIX.View.FormProgressBar.getInstance(theRadioData);
                if (currentLCID == 2052) //如果是中文
                {
                    frm.Text = "读频";  // "Read Data";
                }
                else
                {
                    frm.Text = "Read Data";
                }
                frm.portName = portName;
                // changeLanguage applies resources only to child controls, so the title set above
                // is kept.
                changeLanguage(frm, currentLCID);
                if (DialogResult.OK == frm.ShowDialog())
                {
                    formChannelList.LoadData(theRadioData.ChannelData, theRadioData.zoneName);
                    if(formRadioFunction!=null)formRadioFunction.LoadData(theRadioData.funCfgData);
                    if(formDTMF!=null)formDTMF.LoadData(theRadioData.dtmfData);
                    if (formContacts != null) formContacts.LoadData(theRadioData.aniData);
                }

            }
            else
            {
                if (currentLCID == 2052) //如果是中文
                {
                    MessageBox.Show("线路连接错误!\n请接入写频线.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Line connection error!\nPlease connect the writing frequency cable.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }   
            }
        }

        //写频/write frequency
        private void mSP_Write_Click(object sender, EventArgs e)
        {
            if (portName != null) {
                // Writing only sends the current data out, so the dialog result is not checked and
                // no editor is reloaded.
                MIVOTIX.View.FormProgressBar frm = MIVOTIX.View.FormProgressBar.getInstance(theRadioData);
                if (currentLCID == 2052) //如果是中文
                {
                    frm.Text = "写频"; //"Write Data";
                }
                else
                {
                    frm.Text = "Write Data";
                }
                frm.portName = portName;
                changeLanguage(frm, currentLCID);
                frm.ShowDialog();
            }
            else
            {
                if (currentLCID == 2052) //如果是中文
                {
                    MessageBox.Show("线路连接错误!\n请接入写频线.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Line connection error!\nPlease connect the writing frequency cable.", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }  
            }
        }
        /// <summary>
        /// 设置菜单事件 Set menu event
        /// </summary>
        //端口设置/Port Settings
        private void mSS_Port_Click(object sender, EventArgs e)
        {
            MIVOTIX.View.FormSerialPort frm = new MIVOTIX.View.FormSerialPort();
            frm.portName = portName;
            changeLanguage(frm, currentLCID);
            if (DialogResult.OK == frm.ShowDialog())
            {
                // Example: "Current Port：COM3" has its colon at index 12, so Substring(0, 13)
                // keeps "Current Port：" and the new name is appended; with no colon, IndexOf gives
                // -1 and the whole text becomes just the name.
                portName = frm.portName;
                label_staPort.Text = label_staPort.Text.Substring(0, label_staPort.Text.IndexOf('：') + 1) + portName;
            }

        }

        /// <summary>
        /// 关于菜单事件/About menu event
        /// </summary>
        private void mSH_About_Click(object sender, EventArgs e)
        {
            MIVOTIX.View.FormAbout frm = new MIVOTIX.View.FormAbout();
            changeLanguage(frm, currentLCID);
            frm.ShowDialog();
        }
     
       /// <summary>
       /// Chinese and English switching   汉英切换
       /// </summary>
        private void changeLanguage(Form targetForm, int currentLCID)
        {
            // The thread's UI culture makes the resource manager below return the values for
            // currentLCID; the parameter hides the static field of the same name.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(currentLCID);
            // Resources are looked up from the target form's type, so each form needs its own
            // localized resources keyed by its control names.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(targetForm.GetType());            
                ApplyResourcesRecursively(targetForm.Controls, resources);
           
            // Only the main form is refreshed, whichever form was targeted.
            this.Refresh();
        }
        //子控件一并应用语言切换
       private  void ApplyResourcesRecursively(Control.ControlCollection controls, System.ComponentModel.ComponentResourceManager resources)
       {
               
           foreach (Control control in controls)
           {
               // Each control is matched to its resources by its Name, so a renamed control must
               // keep a matching resource key.
               resources.ApplyResources(control, control.Name); //控件
               if (control.Controls.Count > 0)
               {
                   ApplyResourcesRecursively(control.Controls, resources);
               }
               // Menu items are ToolStripItems, not Controls, so the recursion never reaches them;
               // they are handled here two levels deep, taken from this form's menuStrip field
               // rather than from the control found.
               if (control is MenuStrip)
               {
                   foreach (ToolStripMenuItem item in menuStrip.Items)
                   {
                       resources.ApplyResources(item, item.Name);//菜单
                       if (item.DropDownItems.Count > 0)
                       {
                           foreach (ToolStripMenuItem subItem in item.DropDownItems)
                           {
                               resources.ApplyResources(subItem, subItem.Name); //子菜单
                           }
                       }
                   }
                   
               }
           }
       }

        //Refresh time/刷新时间
        private void timer_Tick(object sender, EventArgs e)
        {
            // Runs once a second (timer interval 1000 ms); it keeps the label up to and including
            // '：' and appends the current time.
            if (currentLCID == 2052){
                label_SystemTime.Text = label_SystemTime.Text.Substring(0, label_SystemTime.Text.IndexOf('：') + 1)
                + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }else{
                label_SystemTime.Text = label_SystemTime.Text.Substring(0, label_SystemTime.Text.IndexOf('：') + 1)
                                          + System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
            }          
        }

        //Clear the datagridview selection
        private void menuStrip_Click(object sender, EventArgs e)
        {
            // Both the menu bar and the tool strip are wired to this handler, so clicking either
            // clears the channel grid's current cell.
            if (formChannelList.dGV.CurrentCell != null)   formChannelList.dGV.CurrentCell = null;
        }

        /// <summary>
        /// 导入图片 Import picture
        /// </summary>
        private void mSE_ImportPic_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process myProcess =new System.Diagnostics.Process();
            // The tool is started by bare name with "./" as its argument, and this form does not
            // wait for it to exit.
            myProcess.StartInfo = new System.Diagnostics.ProcessStartInfo("ImportPictureTools", "./");
            myProcess.Start();
        }

    }
}
