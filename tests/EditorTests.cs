/*
 * Drives the editor windows of the main form through their grids and controls, then checks the
 * radio data object the main form keeps in its private theRadioData field, read through
 * Helpers.Field. Each test starts its own main form with Helpers.StartMain and disposes it at the
 * end. The channel window is the first MDI child; the function, DTMF and contact windows are
 * opened by clicking their menu items first. The asserted values record how each edit is
 * reformatted, cut or refused on its way into the data.
 */
using System.Linq;
using System.Windows.Forms;
using MIVOTIX.View;
using Xunit;

namespace MIVOTIX.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Finds a cell by column name rather than by position, so the tests do not depend on
        /// column order.
        /// </summary>
        static DataGridViewCell Cell(DataGridView grid, string column, int row)
        {
            return grid[grid.Columns[column].Index, row];
        }

        [Fact]
        public void ChannelEditor_WritesEditsIntoChannelsAndZoneNames()
        {
            using (FormMain form = Helpers.StartMain())
            {
                FormCHImfo channelForm = (FormCHImfo)form.MdiChildren[0];
                DataGridView dGV = channelForm.dGV;
                // One row per channel, matching the 960 entries of ChannelData.
                Assert.Equal(960, dGV.RowCount);

                Cell(dGV, "colRxFreq", 0).Value = "146.525";
                Cell(dGV, "colRxCts", 0).Value = "88.5";
                Cell(dGV, "colTxCts", 0).Value = "D023I";
                Cell(dGV, "colTxPower", 0).Value = "Mid";
                Cell(dGV, "colSignalGroup", 0).Value = "15";
                Cell(dGV, "colFhssCode", 0).Value = "12ab34";
                Cell(dGV, "colName", 0).Value = "一二三四五六七";
                Helpers.Field<DataGridView>(channelForm, "dGVZone")[1, 3].Value = "Repeaters";

                ClassTheRadioData data = Helpers.Field<ClassTheRadioData>(form, "theRadioData");
                Channel channel = data.ChannelData[0];
                // The frequency comes back padded to five decimals, and an RX entry on an empty
                // channel also fills TX with the same value, both in the data and in the grid's TX
                // cell.
                Assert.Equal("146.52500", channel.RxFreq);
                Assert.Equal("146.52500", channel.TxFreq);
                Assert.Equal("146.52500", Cell(dGV, "colTxFreq", 0).Value);
                Assert.Equal("88.5", channel.StrRxCtsDcs);
                Assert.Equal("D023I", channel.StrTxCtsDcs);
                // The grid shows text but the data keeps numbers: Mid becomes 2 and signal group
                // 15 becomes 14.
                Assert.Equal(2, channel.TxPower);
                Assert.Equal(14, channel.SignalGroup);
                // The code is upper-cased, and the seven-character name is cut to six characters.
                Assert.Equal("12AB34", channel.FhssCode);
                Assert.Equal("一二三四五六", channel.Name);
                // Column 1 of row 3 in the zone grid maps to zoneName[3].
                Assert.Equal("Repeaters", data.zoneName[3]);

                //清除接收频率即删除信道/Clearing RX empties the channel
                Cell(dGV, "colRxFreq", 0).Value = "";
                // RxFreq becomes null rather than an empty string, and the FHSS code is reset to
                // empty as well.
                Assert.Null(data.ChannelData[0].RxFreq);
                Assert.Equal("", data.ChannelData[0].FhssCode);

                //新建后显示新数据/After New the editor edits the new data
                Helpers.Click(form, "mSF_New");
                Cell(dGV, "colRxFreq", 1).Value = "430";
                Helpers.Field<DataGridView>(channelForm, "dGVZone")[1, 0].Value = "New";
                ClassTheRadioData fresh = Helpers.Field<ClassTheRadioData>(form, "theRadioData");
                // The variable data still holds the object from before New, so NotSame shows it
                // was replaced and the later checks read the new object.
                Assert.NotSame(data, fresh);
                Assert.Equal("430.00000", fresh.ChannelData[1].RxFreq);
                Assert.Equal("New", fresh.zoneName[0]);
            }
        }

        [Fact]
        public void ChannelEditor_RefusesBadInputAndKeepsTheValue()
        {
            using (FormMain form = Helpers.StartMain())
            {
                DataGridView dGV = ((FormCHImfo)form.MdiChildren[0]).dGV;
                Channel channel = Helpers.Field<ClassTheRadioData>(form, "theRadioData").ChannelData[2];
                // A valid value at the low end of the range is set first, so every refused input
                // below can be checked against it.
                Cell(dGV, "colRxFreq", 2).Value = "18";
                // The ones just outside the range are 17.99999 below 18 and 1000 at the top;
                // 999.999996 rounds to 1000.00000 at five decimals, so it is refused as well.
                foreach (string refused in new[] { "1000", "17.99999", "1200", "abc", "-5", "999.999996" })
                {
                    Cell(dGV, "colRxFreq", 2).Value = refused;
                    Cell(dGV, "colTxFreq", 2).Value = refused;
                }
                Assert.Equal("18.00000", channel.RxFreq);
                Assert.Equal("18.00000", channel.TxFreq);
                Assert.Equal("18.00000", Cell(dGV, "colRxFreq", 2).Value);

                // Neither a code with the letter G nor a five-character code is accepted, so the
                // code stays empty.
                Cell(dGV, "colFhssCode", 2).Value = "12345G";
                Cell(dGV, "colFhssCode", 2).Value = "12345";
                Assert.Equal("", channel.FhssCode);

                //不在列表中的值显示为空/A value outside the list shows empty
                channel.StrRxCtsDcs = "6553.5";
                channel.TxPower = 15;
                // These writes go to the Channel object, not to the grid, so the checks also show
                // that the grid follows changes made to the object.
                Assert.Null(Cell(dGV, "colRxCts", 2).Value);
                Assert.Null(Cell(dGV, "colTxPower", 2).Value);
            }
        }

        [Fact]
        public void FunctionEditor_WritesEditsIntoFunCfgData()
        {
            using (FormMain form = Helpers.StartMain())
            {
                // The window is opened through its menu item; Single then requires exactly one
                // such MDI child.
                Helpers.Click(form, "mSE_FunSetting");
                Form funForm = form.MdiChildren.OfType<FormFunConfig>().Single();
                FunCfgData funCfgData = Helpers.Field<ClassTheRadioData>(form, "theRadioData").funCfgData;

                ((ComboBox)funForm.Controls["CbB_SQL"]).SelectedIndex = 7;
                ((ComboBox)funForm.Controls["CbB_VOX"]).SelectedIndex = 3;
                ((CheckBox)funForm.Controls["CB_StopSendOnBusy"]).Checked = true;
                // These text boxes are searched for recursively, unlike the combo boxes above,
                // which are found among the form's direct controls.
                TextBox frequency = (TextBox)funForm.Controls.Find("VfoA_Frequency", true)[0];
                frequency.Text = "145.5";
                // The text is checked only when Leave is raised, so each change is followed by
                // Helpers.Leave; 1200 is refused and 145.5 stays, written as 145.50000.
                Helpers.Leave(frequency);
                frequency.Text = "1200";
                Helpers.Leave(frequency);
                TextBox offset = (TextBox)funForm.Controls.Find("VfoB_OffsetFreq", true)[0];
                // The stored offset ends up as 00.0000, not the typed 5.0, in a two-digit,
                // four-decimal form.
                offset.Text = "5.0";
                Helpers.Leave(offset);
                ((ComboBox)funForm.Controls.Find("VfoB_StrTxCts", true)[0]).SelectedItem = "D754N";

                Assert.Equal(7, funCfgData.CbB_SQL);
                Assert.Equal(3, funCfgData.CbB_VOX);
                Assert.True(funCfgData.CB_StopSendOnBusy);
                Assert.Equal("145.50000", funCfgData.VfoA.Frequency);
                Assert.Equal("145.50000", frequency.Text);
                Assert.Equal("00.0000", funCfgData.VfoB.OffsetFreq);
                Assert.Equal("D754N", funCfgData.VfoB.StrTxCts);

                //读出的超出选项的值显示为空/A value a reader gives outside the list shows empty
                FunCfgData read = new FunCfgData();
                read.VfoA.TxPower = 15;
                ((FormFunConfig)funForm).LoadData(read);
                Assert.Equal(-1, ((ComboBox)funForm.Controls.Find("VfoA_TxPower", true)[0]).SelectedIndex);
                // Loading must not write the empty selection back into the data: TxPower stays 15.
                Assert.Equal(15, read.VfoA.TxPower);
            }
        }

        [Fact]
        public void DtmfEditor_WritesCodesAndRefusesOtherCharacters()
        {
            using (FormMain form = Helpers.StartMain())
            {
                Helpers.Click(form, "mSE_DTMF");
                Form dtmfForm = form.MdiChildren.OfType<FormDTMF>().Single();
                DtmfData dtmfData = Helpers.Field<ClassTheRadioData>(form, "theRadioData").dtmfData;
                TextBox aniCode = (TextBox)dtmfForm.Controls["tB_AniCode"];
                DataGridView groups = (DataGridView)dtmfForm.Controls["dGV"];

                // Only the first text is kept: 12E holds E, which is not a DTMF key, and 123456 is
                // longer than five characters, so the box goes back to 12A*#.
                aniCode.Text = "12A*#";
                aniCode.Text = "12E";
                aniCode.Text = "123456";
                // Row 17 takes a lower-case d, which is stored upper-cased; row 16, given an E,
                // ends up empty.
                groups[1, 17].Value = "d#0";
                groups[1, 16].Value = "12E";
                ((ComboBox)dtmfForm.Controls["cbB_LastTimeStop"]).SelectedIndex = 4;

                Assert.Equal("12A*#", dtmfData.AniCode);
                Assert.Equal("12A*#", aniCode.Text);
                Assert.Equal("D#0", dtmfData.DtmfGroup[17]);
                Assert.Equal("", dtmfData.DtmfGroup[16]);
                Assert.Equal(4, dtmfData.LastTimeStop);
            }
        }

        [Fact]
        public void ContactEditor_AddsEditsAndDeletesContacts()
        {
            using (FormMain form = Helpers.StartMain())
            {
                Helpers.Click(form, "mSE_ANICode");
                Form contactForm = form.MdiChildren.OfType<FormContact>().Single();
                AniData aniData = Helpers.Field<ClassTheRadioData>(form, "theRadioData").aniData;
                DataGridView dGV = (DataGridView)contactForm.Controls["dGV"];
                Button add = (Button)contactForm.Controls.Find("btn_Add", true)[0];

                // Two clicks add two contacts, in rows 0 and 1.
                add.PerformClick();
                add.PerformClick();
                Cell(dGV, "colID", 0).Value = "1#";
                // 1E is refused, which leaves contact 1 with an empty ID, and the name is cut to
                // its first 12 characters: Base station one becomes Base station.
                Cell(dGV, "colID", 1).Value = "1E";
                Cell(dGV, "colName", 0).Value = "Base station one";
                Assert.Equal(2, aniData.Contacts.Count);
                Assert.Equal("1#", aniData.Contacts[0].ID);
                Assert.Equal("", aniData.Contacts[1].ID);
                Assert.Equal("Base station", aniData.Contacts[0].Name);
                // Delete acts on the row of the current cell, so the second contact is selected
                // before the click.
                dGV.CurrentCell = Cell(dGV, "colID", 1);
                ((Button)contactForm.Controls.Find("btn_Delete", true)[0]).PerformClick();
                Assert.Single(aniData.Contacts);
            }
        }
    }
}
