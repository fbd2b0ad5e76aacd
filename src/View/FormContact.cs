/*
 * Edits a contact list through a grid that holds no data of its own. RowCount is kept equal to the
 * list's count, and cell text is read and written only through the two cell-value handlers, which
 * index the list by row. Add and Delete change the list first, then resize the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MIVOTIX.View
{
    /// <summary>
    /// 联系人窗口/Contact list editor: rows can be added and deleted
    /// </summary>
    public partial class FormContact : Form
    {
        private List<Contact> contacts;

        public FormContact(AniData aniData, FormMain formMain)
        {
            InitializeComponent();
            this.MdiParent = formMain;
            LoadData(aniData);
        }

        //显示新的数据/Show other data
        public void LoadData(AniData aniData)
        {
            // The list is taken by reference, so adding, deleting and editing here change
            // aniData.Contacts itself.
            contacts = aniData.Contacts;
            dGV.RowCount = contacts.Count;
            dGV.Invalidate();
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            contacts.Add(new Contact());
            dGV.RowCount = contacts.Count;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Removes the entry of the current cell's row, whichever column that cell is in; with
            // no current cell nothing happens.
            if (dGV.CurrentCell != null)
            {
                contacts.RemoveAt(dGV.CurrentCell.RowIndex);
                dGV.RowCount = contacts.Count;
                dGV.Invalidate();
            }
        }

        private void dGV_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Any column other than colID shows the name.
            e.Value = e.ColumnIndex == colID.Index ? contacts[e.RowIndex].ID : contacts[e.RowIndex].Name;
        }

        private void dGV_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // A cleared cell arrives as null and becomes an empty string, which IsDtmfCode
            // accepts, so clearing the ID cell stores an empty ID.
            string text = e.Value == null ? "" : e.Value.ToString();
            if (e.ColumnIndex == colName.Index)
            {
                //名称最多12个GB2312字节/Names are cut to 12 GB2312 bytes
                contacts[e.RowIndex].Name = FormCHImfo.CutName(text, 12);
            }
            else if (FormDTMF.IsDtmfCode(text.ToUpper(), 3))
            {
                //ID: 最多3个DTMF字符, 拒绝的输入保留原值/ID: at most 3 DTMF characters; refused
                //input keeps the old value
                contacts[e.RowIndex].ID = text.ToUpper();
            }
        }
    }
}
