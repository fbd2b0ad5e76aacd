/*
 * Lets the user pick one of the serial ports the system lists. The caller sets portName before the
 * form loads, and OK writes the pick to portName and to the saved settings, then closes the form
 * with OK.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using MIVOTIX.Properties;

namespace MIVOTIX.View
{
    /// <summary>
    /// 端口设置窗口/Port settings: the port is kept for the next start
    /// </summary>
    public partial class FormSerialPort : Form
    {
        public string portName;

        public FormSerialPort()
        {
            InitializeComponent();
            // The list is filled once, in the constructor, so a port attached later appears only
            // in a new instance of the form.
            cbB_Port.Items.AddRange(SerialPort.GetPortNames());
        }

        private void FormSerialPort_Load(object sender, EventArgs e)
        {
            cbB_Port.SelectedItem = portName;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            portName = (string)cbB_Port.SelectedItem;
            Settings.Default.portName = portName;
            Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
