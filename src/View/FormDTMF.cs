/*
 * Shows one DtmfData object in a text box, three drop-down lists and a grid, and writes each
 * accepted edit straight into that object. LoadData swaps in another object and refills the
 * controls. IsDtmfCode checks both the ANI code and the grid codes, and FormContact uses it too.
 */
using System;
using System.Windows.Forms;

namespace MIVOTIX.View
{
    /// <summary>
    /// DTMF设置窗口/DTMF editor: ANI code, the 18 group codes, PTT-ID, send and stop times
    /// </summary>
    public partial class FormDTMF : Form
    {
        private DtmfData dtmfData;

        public FormDTMF(DtmfData dtmfData, FormMain formMain)
        {
            InitializeComponent();
            this.MdiParent = formMain;
            LoadData(dtmfData);
        }

        //显示新的数据/Show other data
        public void LoadData(DtmfData dtmfData)
        {
            // Assigned before the controls are filled, because setting their values fires the
            // change handlers, and those must write into the new object.
            this.dtmfData = dtmfData;
            tB_AniCode.Text = dtmfData.AniCode;
            cbB_Pttid.SelectedIndex = dtmfData.Pttid;
            cbB_LastTimeSend.SelectedIndex = dtmfData.LastTimeSend;
            cbB_LastTimeStop.SelectedIndex = dtmfData.LastTimeStop;
            dGV.RowCount = dtmfData.DtmfGroup.Length;
            dGV.Invalidate();
        }

        //DTMF码: 最多maxLen个"0123456789ABCD*#"/At most maxLen of "0123456789ABCD*#"
        public static bool IsDtmfCode(string code, int maxLen)
        {
            // The check is case-sensitive, so callers upper-case first; an empty code passes.
            // Example: "12A*" with maxLen 5 passes, "12E" fails on the E.
            if (code.Length > maxLen)
            {
                return false;
            }
            foreach (char c in code)
            {
                if ("0123456789ABCD*#".IndexOf(c) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void tB_AniCode_TextChanged(object sender, EventArgs e)
        {
            if (IsDtmfCode(tB_AniCode.Text, 5))
            {
                dtmfData.AniCode = tB_AniCode.Text;
            }
            else
            {
                //拒绝的字符/Refused: back to the stored code
                tB_AniCode.Text = dtmfData.AniCode;
                // Resetting Text leaves the caret at the start, so it is moved back to the end.
                // The reset fires TextChanged again, which then stores the restored code.
                tB_AniCode.SelectionStart = tB_AniCode.TextLength;
            }
        }

        private void cbB_Pttid_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtmfData.Pttid = cbB_Pttid.SelectedIndex;
        }

        private void cbB_LastTimeSend_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtmfData.LastTimeSend = cbB_LastTimeSend.SelectedIndex;
        }

        private void cbB_LastTimeStop_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtmfData.LastTimeStop = cbB_LastTimeStop.SelectedIndex;
        }

        private void dGV_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The group-number column is 1-based: row 0 shows 1.
            e.Value = e.ColumnIndex == colGroupNo.Index ? (object)(e.RowIndex + 1) : dtmfData.DtmfGroup[e.RowIndex];
        }

        private void dGV_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            string code = e.Value == null ? "" : e.Value.ToString().ToUpper();
            // A refused code is not stored, so the cell shows the stored code again when it is
            // next drawn.
            if (IsDtmfCode(code, 5))
            {
                dtmfData.DtmfGroup[e.RowIndex] = code;
            }
        }
    }
}
