/*
 * Runs one read or write of the radio data and shows its progress. Start opens the port, builds a
 * WriFreq and runs its DoIt on a background thread. The thread only sets result, and the timer on
 * the UI thread polls result and the WriFreq progress fields to move the bar and finish. Closing
 * the dialog stops the timer and closes the port under any transfer still running.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace MIVOTIX.View
{
    /// <summary>
    /// 读写频进度窗口/Read and write dialog: runs WriFreq on a worker thread and follows its
    /// progress.
    /// </summary>
    public partial class FormProgressBar : Form
    {
        private static FormProgressBar instance = null;

        /// <summary>
        /// Must be set before Start is clicked, which opens the port by this name.
        /// </summary>
        public string portName;
        private ClassTheRadioData theRadioData;
        private MySerialPort sP = null;
        private WriFreq wriFreq = null;
        private OPERATION_TYPE op;
        //-1 传输中, 0 失败, 1 成功/-1 running, 0 failed, 1 succeeded
        private volatile int result = -1;

        private FormProgressBar()
        {
            InitializeComponent();
        }

        //唯一的窗口, 每次交给它当前的数据/One dialog, handed the current data each time
        public static FormProgressBar getInstance(ClassTheRadioData theRadioData)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new FormProgressBar();
            }
            // Each call resets the bar, the text and the Start button, so a reused dialog starts
            // blank.
            instance.theRadioData = theRadioData;
            instance.progressBar.Value = 0;
            instance.label_Info.Text = "";
            instance.btn_Start.Enabled = true;
            return instance;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            bool chinese = FormMain.currentLCID == 2052;
            sP = new MySerialPort(portName, 57600, Parity.None, 8, StopBits.One);
            try
            {
                sP.Open();
            }
            catch (Exception)
            {
                MessageBox.Show(chinese ? "串口打开失败!\n请检查端口设置." : "The serial port can't be opened!\nPlease check the port settings.",
                    chinese ? "提示" : "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // FormMain给读频窗口的标题/FormMain gives the read dialog this caption
            op = (this.Text == "Read Data" || this.Text == "读频") ? OPERATION_TYPE.READ : OPERATION_TYPE.WRITE;
            WriFreq wf = new WriFreq(sP, theRadioData, op, 0);
            wriFreq = wf;
            // Reset before the timer starts, so a result left from an earlier run cannot end this
            // one at the first tick.
            result = -1;
            btn_Start.Enabled = false;
            label_Info.Text = chinese ? "正在握手..." : "Handshaking...";
            timer.Start();
            Thread thread = new Thread(() =>
            {
                bool ok = false;
                try
                {
                    ok = wf.DoIt();
                }
                catch (Exception)
                {
                    // 取消时串口在传输中被关闭/Cancel closes the port under the transfer
                }
                // This is the worker thread's only write. An exception counts as a failure.
                result = ok ? 1 : 0;
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            bool chinese = FormMain.currentLCID == 2052;
            if (result < 0)
            {
                // Until the state reaches ReadStep1, in enum order, only the handshake text shows.
                if (wriFreq.state >= STATE.ReadStep1)
                {
                    progressBar.Value = Math.Min((int)wriFreq.eepAddr, progressBar.Maximum);
                    // Integer percent: when eepAddr is 22880, the text shows 22880 * 100 / 45760 =
                    // 50%.
                    label_Info.Text = (chinese ? (op == OPERATION_TYPE.READ ? "正在读频 " : "正在写频 ") : (op == OPERATION_TYPE.READ ? "Reading " : "Writing "))
                        + (progressBar.Value * 100 / progressBar.Maximum) + "%";
                }
                return;
            }
            timer.Stop();
            btn_Start.Enabled = true;
            if (result == 1)
            {
                progressBar.Value = progressBar.Maximum;
                label_Info.Text = chinese ? "成功!" : "Success!";
                if (op == OPERATION_TYPE.READ)
                {
                    // Only a successful read sets DialogResult; a successful write keeps the
                    // dialog open on the success text.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                label_Info.Text = chinese ? "失败!" : "Failed!";
            }
        }

        //取消或关闭时停止传输/Cancel or closing stops the transfer
        private void FormProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();
            // Before the first Start on this instance, both wriFreq and the port are null and are
            // skipped.
            if (wriFreq != null)
            {
                wriFreq.flagTransmitting = false;
            }
            if (sP != null)
            {
                sP.Close();
            }
        }
    }
}
