/*
 * Checks the main window as it starts: menu and toolbar texts, the status bar, the single MDI
 * child and the window title, in English and, when the setting defaultLCID is 2052, in Chinese. It
 * also saves a ClassTheRadioData to a stream, reads it back with CreatObjFromFile, and checks how
 * SerialPortHelper.GetCurPortName picks a port.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MIVOTIX.DFRT;
using MIVOTIX.View;
using Xunit;

namespace MIVOTIX.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Returns the item texts in display order, so a whole menu can be compared at once.
        /// </summary>
        static string[] Texts(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void Start_ShowsMenusToolbarStatusBarAndChannelWindow()
        {
            using (FormMain form = Helpers.StartMain())
            {
                ToolStripItemCollection menus = form.MainMenuStrip.Items;
                Assert.Equal(new[] { "File", "Edit", "Program", "Settings", "Tools", "Help" }, Texts(menus));
                Assert.Equal(new[] { "New", "Open", "Save", "Save As", "Exit" }, Texts(((ToolStripMenuItem)menus[0]).DropDownItems));
                Assert.Equal(new[] { "Channel info", "Function settings", "DTMF", "Contacts" }, Texts(((ToolStripMenuItem)menus[1]).DropDownItems));
                // Only the number of toolbar items is checked, not their texts.
                Assert.Equal(5, ((ToolStrip)form.Controls["toolStrip"]).Items.Count);
                Control status = form.Controls["toolStripPanel"];
                Assert.Equal(DockStyle.Bottom, status.Dock);
                // The expected port comes from the same helper, so the check holds whichever ports
                // the machine lists.
                Assert.Equal("Current Port：" + SerialPortHelper.GetCurPortName("COM1"), status.Controls["label_staPort"].Text);
                Assert.Equal("Frequency Range：18-1000MHz", status.Controls["label_FreqRange"].Text);
                // Only the date part is compared, in month/day/year form, so the seconds shown do
                // not matter.
                Assert.StartsWith("System Time：" + DateTime.Now.ToString("MM/dd/yyyy"), status.Controls["label_SystemTime"].Text);
                Assert.IsType<FormCHImfo>(Assert.Single(form.MdiChildren));
                Assert.StartsWith("MIVOTIX " + FormAbout.Version, form.Text);
            }
        }

        [Fact]
        public void Chinese_WithDefaultLCID2052()
        {
            // Settings.Default is shared by every test in the process, so the finally block puts
            // back 1033 and also resets the thread's UI culture.
            Properties.Settings.Default["defaultLCID"] = 2052;
            try
            {
                using (FormMain form = Helpers.StartMain())
                {
                    Assert.Equal(new[] { "文件", "编辑", "编程", "设置", "工具", "帮助" }, Texts(form.MainMenuStrip.Items));
                    Assert.Equal("频率范围：18-1000MHz", form.Controls["toolStripPanel"].Controls["label_FreqRange"].Text);
                    Assert.Equal("信道信息", form.MdiChildren[0].Text);
                }
            }
            finally
            {
                Properties.Settings.Default["defaultLCID"] = 1033;
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(1033);
            }
        }

        [Fact]
        public void DatFile_RoundTripAndBrokenFile()
        {
            ClassTheRadioData data = new ClassTheRadioData();
            // The last channel, the last zone and a field in each other section are set, so the
            // round trip covers each part of the data.
            data.ChannelData[959].RxFreq = "146.52500";
            data.ChannelData[959].StrTxCtsDcs = "D754I";
            data.ChannelData[959].Name = "中继台";
            data.zoneName[15] = "Zone 16";
            data.funCfgData.VfoB.Step = 8;
            data.funCfgData.CB_StopSendOnBusy = true;
            data.dtmfData.DtmfGroup[17] = "12A*#";
            data.aniData.Contacts.Add(new Contact { ID = "12#", Name = "张三" });

            MemoryStream file = new MemoryStream();
            data.SaveToFile(file);
            // Rewind so that reading starts at the first byte written.
            file.Position = 0;
            ClassTheRadioData back = ClassTheRadioData.CreatObjFromFile(file);

            Assert.Equal(960, back.ChannelData.Length);
            // Untouched channels come back with a null RX frequency and an empty name.
            Assert.Null(back.ChannelData[0].RxFreq);
            Assert.Equal("", back.ChannelData[0].Name);
            Assert.Equal("146.52500", back.ChannelData[959].RxFreq);
            Assert.Equal("D754I", back.ChannelData[959].StrTxCtsDcs);
            Assert.Equal("中继台", back.ChannelData[959].Name);
            Assert.Equal("Zone 16", back.zoneName[15]);
            Assert.Equal(8, back.funCfgData.VfoB.Step);
            Assert.True(back.funCfgData.CB_StopSendOnBusy);
            Assert.Equal("12A*#", back.dtmfData.DtmfGroup[17]);
            Assert.Equal("张三", Assert.Single(back.aniData.Contacts).Name);

            // ThrowsAny also accepts exception types derived from InvalidOperationException.
            Assert.ThrowsAny<InvalidOperationException>(() =>
                ClassTheRadioData.CreatObjFromFile(new MemoryStream(Encoding.ASCII.GetBytes("not a dat file"))));
        }

        [Fact]
        public void GetCurPortName_KeepsListedPortElseTakesFirst()
        {
            // The test needs at least one serial port on the machine.
            string[] ports = SerialPort.GetPortNames();
            Assert.NotEmpty(ports);
            Assert.Equal(ports.Last(), SerialPortHelper.GetCurPortName(ports.Last()));
            // COM99 is taken to be absent from the list, so the first listed port is returned.
            Assert.Equal(ports[0], SerialPortHelper.GetCurPortName("COM99"));
        }
    }
}
