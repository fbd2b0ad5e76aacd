/*
 * Edits one radio's channel array and zone names in two virtual-mode grids, working on the arrays
 * it is handed rather than copies. CellValueNeeded handlers turn stored values into cell values,
 * using reflection on each column's DataPropertyName. CellValuePushed handlers check each edit and
 * store it only when valid. LoadData must supply arrays before the grids draw; the constructor
 * calls it once, and later calls swap in other data.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MIVOTIX.View
{
    /// <summary>
    /// 信道与区域名称窗口/Channel and zone name editor
    /// </summary>
    public partial class FormCHImfo : Form
    {
        //频率范围(MHz)/Frequency range in MHz
        public static int minFreqU = 18;
        /// <summary>
        /// The upper bound is exclusive: 999.99999 is taken, 1000 is refused.
        /// </summary>
        public static int maxFreqU = 1000;

        private Channel[] channels;
        private string[] zoneName;

        public FormCHImfo(Channel[] channels, string[] zoneName, FormMain formMain)
        {
            InitializeComponent();
            this.MdiParent = formMain;
            // A stored sub-audio string that is not in this table shows as an empty cell.
            colRxCts.Items.AddRange(CTCSS_DCS_TABLE.SubAudio_Table);
            colTxCts.Items.AddRange(CTCSS_DCS_TABLE.SubAudio_Table);
            LoadData(channels, zoneName);
        }

        //显示新的数据/Show other data
        public void LoadData(Channel[] channels, string[] zoneName)
        {
            this.channels = channels;
            this.zoneName = zoneName;
            // Setting the row counts sizes the grids; virtual mode then asks for each visible cell
            // through CellValueNeeded.
            dGV.RowCount = channels.Length;
            dGVZone.RowCount = zoneName.Length;
            // Invalidate makes rows already on screen fetch their values again, which matters when
            // the row count stays the same.
            dGV.Invalidate();
            dGVZone.Invalidate();
        }

        /// <summary>
        /// 频率检查/A frequency is taken when minFreqU &lt;= f &lt; maxFreqU and kept with five
        /// decimals ("146.525" → "146.52500"); anything else gives null.
        /// </summary>
        public static string CheckFreq(string text)
        {
            double freq;
            // Only digits and one decimal point pass, so signs, exponents and separators fail. The
            // invariant culture keeps '.' as the separator in any system locale.
            if (!double.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out freq))
            {
                return null;
            }
            // Rounding comes before the range test, so 17.999996 becomes 18.00000 and is accepted.
            freq = Math.Round(freq, 5);
            if (freq < minFreqU || freq >= maxFreqU)
            {
                return null;
            }
            return freq.ToString("0.00000", CultureInfo.InvariantCulture);
        }

        //名称截断到对讲机能存的GB2312字节数/Cuts a name to the GB2312 bytes the radio holds
        public static string CutName(string name, int maxBytes)
        {
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            // Drops one character from the end until the text fits. For example, four Chinese
            // characters (8 bytes) plus six letters make 14 bytes, so two letters are cut.
            while (gb2312.GetByteCount(name) > maxBytes)
            {
                name = name.Substring(0, name.Length - 1);
            }
            return name;
        }

        private void dGV_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewColumn col = dGV.Columns[e.ColumnIndex];
            if (col == colNo)
            {
                // Rows are numbered from 1, though array indexes start at 0.
                e.Value = e.RowIndex + 1;
                return;
            }
            // Every column except colNo must have a DataPropertyName naming a Channel property for
            // this lookup to work.
            object value = typeof(Channel).GetProperty(col.DataPropertyName).GetValue(channels[e.RowIndex], null);
            DataGridViewComboBoxColumn cbCol = col as DataGridViewComboBoxColumn;
            if (cbCol != null)
            {
                // 选项存的是下标; 不在列表中的值显示为空/Option fields hold the index; a value
                // outside the list shows empty.
                if (value is int)
                {
                    // For example, TxPower 2 gives "Mid", but 5 gives null because that list has
                    // three entries.
                    value = (int)value < cbCol.Items.Count ? cbCol.Items[(int)value] : null;
                }
                // String options such as sub-audio are matched as stored; a value not in the list
                // shows empty.
                if (!cbCol.Items.Contains(value))
                {
                    value = null;
                }
            }
            e.Value = value;
        }

        private void dGV_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewColumn col = dGV.Columns[e.ColumnIndex];
            Channel channel = channels[e.RowIndex];
            PropertyInfo field = typeof(Channel).GetProperty(col.DataPropertyName);
            // Frequency, hop code and name edits use the trimmed text, while combo columns look up
            // e.Value as given.
            string text = e.Value == null ? "" : e.Value.ToString().Trim();

            if (col is DataGridViewComboBoxColumn)
            {
                //只取列表中的值/Only a value of the list is taken
                int index = ((DataGridViewComboBoxColumn)col).Items.IndexOf(e.Value);
                if (index >= 0)
                {
                    // An int property gets the index and a string property the entry itself.
                    // Picking "Mid" stores 2 in TxPower, while a sub-audio pick stores its text.
                    field.SetValue(channel, field.PropertyType == typeof(int) ? (object)index : e.Value, null);
                }
            }
            else if (col == colRxFreq || col == colTxFreq)
            {
                string freq = CheckFreq(text);
                // The slot is replaced whole, so its options and name also return to their
                // defaults.
                if (text == "" && col == colRxFreq)
                {
                    //清除接收频率即删除信道/Clearing RX empties the channel
                    channels[e.RowIndex] = new Channel();
                }
                else if (freq != null || text == "")
                {
                    //空信道输入接收频率时发射频率相同/RX into an empty slot fills TX too
                    if (channel.RxFreq == null)
                    {
                        // This test must come before RxFreq is stored, since afterwards RxFreq is
                        // no longer null.
                        channel.TxFreq = freq;
                    }
                    // Empty TX text stores null, because CheckFreq("") returns null.
                    field.SetValue(channel, freq, null);
                }
                // 拒绝的输入保留原值/Refused input leaves the channel as it was
                dGV.InvalidateRow(e.RowIndex);
            }
            else if (col == colFhssCode)
            {
                //跳频码: 空或6个十六进制数/empty or six hex digits
                if (Regex.IsMatch(text, "^([0-9A-Fa-f]{6})?$"))
                {
                    // Stored in upper case: "a1b2c3" becomes "A1B2C3".
                    channel.FhssCode = text.ToUpper();
                }
            }
            else
            {
                // Any remaining column is the name column, so a name edit is never refused, only
                // shortened.
                channel.Name = CutName(text, 12);
            }
        }

        private void dGVZone_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // colZoneNo shows the zone number from 1; the other column shows the stored name.
            e.Value = e.ColumnIndex == colZoneNo.Index ? (object)(e.RowIndex + 1) : zoneName[e.RowIndex];
        }

        private void dGVZone_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            string text = e.Value == null ? "" : e.Value.ToString();
            //区域名称: 最多12个ASCII字符/Zone names: at most 12 ASCII characters
            if (Regex.IsMatch(text, "^[ -~]*$"))
            {
                // Text with any character outside space to tilde is refused whole. Accepted text
                // over 12 characters keeps only its first 12, and a null value stores "".
                zoneName[e.RowIndex] = text.Length > 12 ? text.Substring(0, 12) : text;
            }
        }
    }
}
