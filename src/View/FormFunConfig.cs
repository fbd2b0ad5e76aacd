/*
 * Builds the function-settings controls at run time from two tables of property names and option
 * lists, and reads and writes the properties by reflection. The constructor adds one control per
 * funTable row to the form and one per vfoTable row to each VFO group box. Every control reaches
 * its data through a delegate that reads this.funCfgData when called, so after LoadData swaps in
 * another object the same controls edit it. Each control also registers a refresher, and LoadData
 * runs them all to show the new values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MIVOTIX.View
{
    /// <summary>
    /// 功能设置窗口/Function settings and the two VFOs
    /// </summary>
    public partial class FormFunConfig : Form
    {
        private const string SignalGroups = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15";
        private const string KeySides = "Radio,TX Power,Scan,Search,NOAA,SOS,AM-FM";
        private const string NoiseTimes = "Off,100ms,200ms,300ms,400ms,500ms,600ms,700ms,800ms,900ms,1000ms";

        //功能设置: 字段与选项, 下标即存储值; 没有选项的是复选框/Settings and their options, the
        //index being the stored value; a setting without options is a check box.
        private static readonly string[,] funTable = {
            { "CbB_SQL", "0,1,2,3,4,5,6,7,8,9" },
            { "CbB_SaveMode", "Off,Normal,Super,Deep" },
            { "CbB_VOX", "Off,1,2,3,4,5,6,7,8,9" },
            { "CbB_AutoBackLight", "On,5s,10s,15s,20s,30s,1m,2m,3m" },
            { "CbB_TOT", "Off,15s,30s,45s,60s,75s,90s,105s,120s" },
            { "CbB_VoicSwitch", "Off,On" },
            { "CbB_Language", "English,Chinese" },
            { "CbB_DTMF", "Off,KB,ANI,KB+ANI" },
            { "CbB_Scan", "Time,Carrier,Search" },
            { "CbB_PTTID", "Off,BOT,EOT,Both" },
            { "CbB_SendIDDelay", "None,100ms,200ms,400ms,600ms,800ms,1000ms" },
            { "CbB_CH_A_DisplayMode", "Name,Frequency,Channel" },
            { "CbB_CH_B_DisplayMode", "Name,Frequency,Channel" },
            { "CbB_AutoKeyLock", "Off,5s,10s,15s" },
            { "CbB_AlarmMode", "Site,Tone,Code" },
            { "CbB_TDRTx", "Off,A,B" },
            { "CbB_TailNoiseClear", "Off,On" },
            { "CbB_PassRepetNoiseClear", NoiseTimes },
            { "CbB_PassRepetNoiseDetect", NoiseTimes },
            { "CbB_SoundOfTxEnd", "Off,Beep,Tone1200" },
            { "CbB_WorkModeA", "VFO,Channel" },
            { "CbB_WorkModeB", "VFO,Channel" },
            { "CbB_PowerOnMsg", "Logo,Voltage" },
            { "CbB_1750", "1000Hz,1450Hz,1750Hz,2100Hz" },
            { "CbB_VoxDelay", "0.5s,0.6s,0.7s,0.8s,0.9s,1.0s,1.1s,1.2s,1.3s,1.4s,1.5s,1.6s,1.7s,1.8s,1.9s,2.0s" },
            { "CbB_TimerMenuQuit", "5s,10s,15s,20s,25s,30s,35s,40s,45s,50s,55s,60s" },
            { "CbB_SaveCTSDCSType", "All,TX,RX" },
            { "CbB_KeySide", KeySides },
            { "CbB_KeySideL", KeySides },
            { "CbB_KeySide2", KeySides },
            { "CbB_WeatherNum", "1,2,3,4,5,6,7,8,9,10" },
            { "CbB_SwRxModulation", "FM,AM" },
            { "CbB_MicGain", "Low,Mid,High" },
            { "CB_TDR", null },
            { "CB_SoundOfBi", null },
            { "CB_StopSendOnBusy", null },
            { "CB_AlarmSound", null },
            { "CB_FMRadioEnable", null },
            { "CB_LockKeyBoard", null },
            { "NrSwitch", null } };

        //VFO: 没有选项的是文本框, 空字符串是亚音表/a field without options is a text box; "" is
        //the sub-audio table
        private static readonly string[,] vfoTable = {
            { "Frequency", null },
            { "StrRxCts", "" },
            { "StrTxCts", "" },
            { "OffsetDir", "Off,+,-" },
            { "OffsetFreq", null },
            { "SignalGroup", SignalGroups },
            { "TxPower", "High,Low,Mid" },
            { "Scram", "Off,1,2" },
            { "BandWide", "Wide,Narrow" },
            { "Fhss", "Off,1,2,3" },
            { "Step", "2.5kHz,5kHz,6.25kHz,10kHz,12.5kHz,20kHz,25kHz,50kHz,8.33kHz" } };

        private FunCfgData funCfgData;
        //重新显示数据的方法/What refills each control
        private List<Action> refreshers = new List<Action>();

        public FormFunConfig(FunCfgData funCfgData, FormMain formMain)
        {
            InitializeComponent();
            this.MdiParent = formMain;
            this.funCfgData = funCfgData;
            // Separate from the designer's manager; it supplies the text of the controls made
            // here, keyed by their names.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFunConfig));
            for (int i = 0; i < funTable.GetLength(0); i++)
            {
                // Fourteen rows per column, columns 300 pixels apart and rows 28: entry 15 goes to
                // x = 310, y = 38.
                AddRow(this, resources, "", () => this.funCfgData, funTable[i, 0], funTable[i, 1], 10 + (i / 14) * 300, 10 + (i % 14) * 28);
            }
            for (int i = 0; i < vfoTable.GetLength(0); i++)
            {
                // Six rows per column, starting 20 pixels down inside the group box; both boxes
                // get the same layout and options, and only the name prefix and the target object
                // differ.
                AddRow(gB_VfoA, resources, "VfoA_", () => this.funCfgData.VfoA, vfoTable[i, 0], vfoTable[i, 1], 10 + (i / 6) * 300, 20 + (i % 6) * 28);
                AddRow(gB_VfoB, resources, "VfoB_", () => this.funCfgData.VfoB, vfoTable[i, 0], vfoTable[i, 1], 10 + (i / 6) * 300, 20 + (i % 6) * 28);
            }
            // Runs the refreshers just added, so every control shows its stored value from the
            // start.
            LoadData(funCfgData);
        }

        //显示新的数据/Show other data
        public void LoadData(FunCfgData funCfgData)
        {
            this.funCfgData = funCfgData;
            foreach (Action refresh in refreshers)
            {
                refresh();
            }
        }

        /// <summary>
        /// 一行设置: 标签和控件, 修改直接写入数据/One setting: its label and control, every change
        /// written straight into the object that target gives.
        /// </summary>
        private void AddRow(Control parent, ComponentResourceManager resources, string prefix, Func<object> target, string field, string options, int x, int y)
        {
            // The property is looked up once, on the type of the object target returns now, so
            // later objects must have that type. A field with no public property of that name
            // leaves property null and fails on the next line.
            PropertyInfo property = target().GetType().GetProperty(field);
            // The property type decides first: a bool property gets a check box whatever its
            // options; other properties get a text box when options are null and a drop-down list
            // otherwise.
            if (property.PropertyType == typeof(bool))
            {
                CheckBox cB = new CheckBox();
                cB.Name = field;
                cB.Location = new Point(x, y);
                cB.AutoSize = true;
                resources.ApplyResources(cB, cB.Name);
                cB.CheckedChanged += (s, e) => property.SetValue(target(), cB.Checked, null);
                // Setting Checked fires CheckedChanged, which writes the same value back.
                refreshers.Add(() => cB.Checked = (bool)property.GetValue(target(), null));
                parent.Controls.Add(cB);
                return;
            }

            Label label = new Label();
            // The label name has no prefix, so the labels in both VFO boxes read the same resource
            // key.
            label.Name = "lbl_" + field;
            label.Location = new Point(x, y + 3);
            label.Size = new Size(140, 20);
            resources.ApplyResources(label, label.Name);
            parent.Controls.Add(label);

            if (options == null)
            {
                TextBox tB = new TextBox();
                tB.Name = prefix + field;
                tB.Location = new Point(x + 145, y);
                tB.Size = new Size(130, 22);
                //离开时检查, 拒绝的输入恢复原值/Checked on leaving; refused input goes back
                tB.Leave += (s, e) =>
                {
                    // A null value means refused. Any field other than Frequency must be two
                    // digits, a dot and four digits: "05.0000" is kept, "5.0" refused.
                    string value = field == "Frequency" ? FormCHImfo.CheckFreq(tB.Text)
                        : (Regex.IsMatch(tB.Text, @"^\d\d\.\d{4}$") ? tB.Text : null);
                    if (value != null)
                    {
                        property.SetValue(target(), value, null);
                    }
                    // Runs in both cases, so after leaving, the box shows the stored value: the
                    // accepted text or the old value.
                    tB.Text = (string)property.GetValue(target(), null);
                };
                refreshers.Add(() => tB.Text = (string)property.GetValue(target(), null));
                parent.Controls.Add(tB);
                return;
            }

            ComboBox cbB = new ComboBox();
            cbB.Name = prefix + field;
            cbB.Location = new Point(x + 145, y);
            cbB.Size = new Size(130, 22);
            cbB.DropDownStyle = ComboBoxStyle.DropDownList;
            // An empty options string takes its items from CTCSS_DCS_TABLE.SubAudio_Table; any
            // other string is split on commas.
            cbB.Items.AddRange(options == "" ? CTCSS_DCS_TABLE.SubAudio_Table : options.Split(','));
            cbB.SelectedIndexChanged += (s, e) =>
            {
                // 不在列表中的值显示为空, 不写回/A value outside the list shows empty and is
                // not written back.
                if (cbB.SelectedIndex >= 0)
                {
                    // An int property stores the index, so "45s" in the TOT list stores 3; any
                    // other property stores the selected item itself.
                    property.SetValue(target(), property.PropertyType == typeof(int) ? (object)cbB.SelectedIndex : cbB.SelectedItem, null);
                }
            };
            refreshers.Add(() =>
            {
                object value = property.GetValue(target(), null);
                // An int picks the item at that index, or none when it is past the end, as 12
                // would be for the nine TOT items; any other value is matched by equality, and no
                // match gives -1. This fires the handler above, which writes back only a real
                // selection.
                cbB.SelectedIndex = value is int ? ((int)value < cbB.Items.Count ? (int)value : -1) : cbB.Items.IndexOf(value);
            });
            parent.Controls.Add(cbB);
        }
    }
}
