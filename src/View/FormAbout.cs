using System;
using System.Reflection;
using System.Windows.Forms;

namespace MIVOTIX.View
{
    /// <summary>
    /// 关于窗口/About dialog
    /// </summary>
    public partial class FormAbout : Form
    {
        //软件名称/Software name
        public static string SoftwareName = "MIVOTIX";
        //版本号, 取自程序集版本/Version, from the assembly version
        public static string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        public FormAbout()
        {
            InitializeComponent();
            label_Name.Text = SoftwareName + "  V" + Version;
        }
    }
}
