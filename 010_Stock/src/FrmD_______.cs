/*
 * Handles the events of a dialog that edits a 工艺 template with two detail grids, dgv_原料 and
 * dgv_产品. Their column names are a base name plus the suffix "原料Tag" or "产品Tag", e.g. "数量产品Tag".
 * Rows come in through Add_商品 and are removed by clicking a column tagged "删除" plus the suffix.
 * btn_Ok_Click validates the form, then Save writes the header through db_Gongyi and each grid
 * through Save_明细. Save returns a non-empty message on failure instead of throwing, and the dialog
 * closes with DialogResult.OK only when that message is empty.
 */
using Frame;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using Parameters;

namespace Stock
{
    public partial class FrmD_工艺模板编辑 : FrmBaseDialog
    {
        /// <summary>
        /// Shows a message and returns false at the first row whose 商品ID cell text equals
        /// oGoods.商品ID. It returns true when nothing matches, which includes an empty grid.
        /// </summary>
        private bool Check_检查是否存在商品(DataGridViewX dgv, o_Goods oGoods, string str_原料或产品)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                if (item.Cells["商品ID" + str_原料或产品].Value.ToString() == oGoods.商品ID.ToString())
                {
                    MessageBox.Show(oGoods.品名 +  "已存在");
                    return false;
                }
            }
            return true;
        }
        private void bnt_增加产品_Click(object sender, EventArgs e)
        {
            Add_商品("产品Tag");
        }
        /// <summary>
        /// A null cell and a null value both become "", so callers can compare against "" without
        /// their own null checks.
        /// </summary>
        private string getCellText(DataGridViewCell cell)
        {
            if (cell == null) return "";
            if (cell.Value == null) return "";
            return cell.Value.ToString();
        }
        private void dgv_原料_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string str;
            // Header edits (RowIndex -1) are ignored, as are edits to the column tagged 原料编码.
            // After any other edit, an empty code cell has its Tag reset to "".
            if (e.RowIndex < 0) return;
            str = (string)(dgv_原料.Columns[e.ColumnIndex].Tag);
            if (str == "原料编码") return;
            if (getCellText(dgv_原料.Rows[e.RowIndex].Cells["原料编码"]) == "")
            {
                dgv_原料.Rows[e.RowIndex].Cells["原料编码"].Tag = "";
            }
        }
        private void dgv_产品_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string str;
            // Does the same for the 产品 grid and its 产品编码 column.
            if (e.RowIndex < 0) return;
            str = (string)(dgv_产品.Columns[e.ColumnIndex].Tag);
            if (str == "产品编码") return;
            if (getCellText(dgv_产品.Rows[e.RowIndex].Cells["产品编码"]) == "")
            {
                dgv_产品.Rows[e.RowIndex].Cells["产品编码"].Tag = "";
            }
        }

        private void dgv_产品_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgv_DeleteRowForMouse(sender,e);
        }
        private void dgv_DeleteRowForMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewX dgv;
            string str;
            dgv =(DataGridViewX) sender;
            // Any grid whose Tag is not exactly "原料Tag" is treated as the 产品 grid.
            str = (string)dgv.Tag == "原料Tag" ? "原料Tag" : "产品Tag";
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            if ((string)dgv.Columns[e.ColumnIndex].Tag != "删除" + str) return;
            // A "新增" row exists only in the grid, so it is removed without a database call.
            if (dgv.Rows[e.RowIndex].Cells["状态" + str].Value.ToString() == "新增")
            {
                dgv.Rows.RemoveAt(e.RowIndex);
                return;
            }
            // Stored rows go through Delete_明细 by their ID cell, and the row stays visible if that
            // returns false.
            if (Delete_明细(dgv.Rows[e.RowIndex].Cells["ID" + str].Value.ToString()) == false)
            {
                MessageBox.Show("删除失败");
                return;
            }
            dgv.Rows.RemoveAt(e.RowIndex);
            // Records that a stored detail row was deleted.
            _bl_删除 = true;
        }

        private void dgv_原料_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("数据格式错误");
            // Discards the value that failed to parse and returns focus, so the user can retype
            // it.
            if (dgv_原料.CurrentCell != null) dgv_原料.CurrentCell.Value = "";
            dgv_原料.Focus();
        }

        private void dgv_产品_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("数据格式错误");
            if (dgv_产品.CurrentCell != null) dgv_产品.CurrentCell.Value = "";
            dgv_产品.Focus();
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string str_Message;
            if (txt_工艺名称.Text == "")
            {
                MessageBox.Show("工艺名称不能为空");
                txt_工艺名称.Focus();
                return;
            }
            if (dgv_原料.Rows.Count < 1)
            {
                MessageBox.Show("半成品原料不能为空");
                btn_增加原料.Focus();
                return;
            }
            if (dgv_产品.Rows.Count < 1)
            {
                MessageBox.Show("产品数据不能为空");
                bnt_增加产品.Focus();
                return;
            }
            // Validation runs in this order: name, both grids non-empty, then per-row values. The
            // first failure focuses the related control and stops before Save.
            if (Check_数量(dgv_原料,"原料Tag")==false) return;
            if (Check_数量(dgv_产品, "产品Tag") == false) return;
            str_Message = Save();
            if (str_Message != "")
            {
                MessageBoxEx.Show(str_Message, "工艺模板保存失败！原因:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        private bool Check_数量(DataGridViewX dgv, string str_原料或产品)
        {
            decimal d总数 = 0;
            foreach (DataGridViewRow item in dgv.Rows)
            {
                // Convert.ToDecimal turns a null cell into 0, so a blank quantity is rejected
                // along with 0 or -2. The check stops at the first bad row.
                d总数 = Convert.ToDecimal(item.Cells["数量" + str_原料或产品].Value);
                if (d总数 <= 0)
                {
                    MessageBox.Show(str_原料或产品 + "：" + item.Cells["名称" + str_原料或产品].Value.ToString() + "数量不能小于0");
                    dgv.ClearSelection();
                    dgv.Focus();
                    item.Cells["数量" + str_原料或产品].Selected = true;
                    return false;
                }
                // Only 原料 rows must have a 克重 value, and that column name carries no suffix.
                if (str_原料或产品 == "原料Tag")
                {
                    if (item.Cells["克重"].Value == null || item.Cells["克重"].Value.ToString() == "")
                    {
                        MessageBox.Show(str_原料或产品 + "：" + item.Cells["名称" + str_原料或产品].Value.ToString() + "克重不能为空");
                        return false;
                    }
                }
            }
            return true;
        }
        private string Save()
        {
            int iId;
            int iCode;
            string str_Message;
            // "新增" mode starts from a fresh o_Gongyi. Otherwise the loaded _oGongyi is changed in
            // place.
            if (_str_新增或修改 == "新增")
            {
                _oGongyi = new o_Gongyi();
            }
            _oGongyi.工艺名称 = txt_工艺名称.Text;
            _oGongyi.备注 = txt_备注.Text;
            // A checked box stores "0" and an unchecked one stores "2".
            _oGongyi.是否停用 = chk_停用.Checked == true ? "0" : "2";
            Cursor = Cursors.WaitCursor;
            try
            {
                // Insert runs only while 工艺ID is still 0. After a successful insert, a later retry
                // takes the Update path and does not insert a second header.
                if (_str_新增或修改 == "新增" && _oGongyi.工艺ID == 0)
                {
                    iId = 0;
                    if(new db_Gongyi().Insert(_oGongyi, ref iId)==false )
                    {
                        throw new Exception(_str_新增或修改 + "工艺模板失败，工艺模板主档保存失败");
                    }
                    // The new ID is set before the details are saved, so Save_明细 receives it.
                    _oGongyi.工艺ID = iId;
                }
                else
                {
                    if (new db_Gongyi().Update(_oGongyi) == false)
                    {
                        throw new Exception("工艺模板主档保存失败");
                    }
                }
                str_Message = Save_明细(dgv_原料, "原料Tag", _oGongyi.工艺ID);
                iCode = _oGongyi.工艺ID;
                // Check_明细 runs before the 原料 result is checked, and a true result aborts the
                // save. The 产品 grid is saved only if both checks pass.
                if (Check_明细(iCode.ToString()))
                {
                    throw new Exception("定义模板编码定义错误");
                }
                if (str_Message != "")
                {
                    throw new Exception(str_Message);
                }
                str_Message = Save_明细(dgv_产品, "产品Tag", _oGongyi.工艺ID);
                if (str_Message != "") { throw new Exception(str_Message); }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on both paths, and the message of any exception thrown above
                // becomes the return value.
                Cursor = Cursors.Default;
                return ex.Message ;
            }
            return "";

        }

    }
}
