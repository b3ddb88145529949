/*
 * Tracks and saves commission edits in two grids: goods in dgv_Main and salespeople in dgv_业务员. In
 * each grid a marker column holds "否" for an unchanged row. The CellValueChanged handlers switch
 * that marker to "是" and raise a form-level flag. The save handler reads only rows marked "是",
 * then resets them. Loading salespeople detaches the change handler so that filled-in values do
 * not mark rows. The batch dialog writes values into goods rows, and those writes raise
 * CellValueChanged, so the rows are marked like hand edits.
 */
using Frame;
using Parameters;
using System;
using System.Data;
using System.Windows.Forms;
using cmd = DevComponents.DotNetBar;


namespace ItemsSetting
{
    /// <summary>
    /// 三个ID:BrandId品牌Id,GoodsTypeId_FirstId商品类型Id,GoodsTypeId_SecondId子商品类型Id
    /// </summary>
    public partial class Frm_提成设置 : Frame.FrmBaseFrame
    {
        #region 商品单品提成
        /// <summary>
        /// 输入数据有误时提示并清空编辑内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Main_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("输入的数据格式不正确！");

            // Emptying the editor first clears the visible bad input. CancelEdit then drops the
            // pending value, so the cell keeps its last valid content.
            if (dgv_Main.EditingControl != null)
            {
                dgv_Main.EditingControl.Text = "";
            }

            dgv_Main.CancelEdit();
        }


        /// <summary>
        /// 修改[提成]
        /// 标记修改过的商品行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row index -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            var str_Temp = dgv_Main.Columns[e.ColumnIndex].Name;

            // Writing "是" to the marker column raises this event again, and this return stops that
            // nested call.
            if (str_Temp == "是否修改Str")
                return;

            #region 商品单品提成

            // Only rows still marked "否" are switched. A null marker reads as "" through
            // getCellText, so such a row is never marked.
            if (getCellText(dgv_Main.Rows[e.RowIndex].Cells["是否修改Str"]) != "否")
                return;

            dgv_Main.Rows[e.RowIndex].Cells["是否修改Str"].Value = "是";

            bl_是否修改 = true;
            #endregion
        }

        

        /// <summary>
        /// 获取参数类型转换为string 
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private string getCellText(DataGridViewCell cell)
        {
            // Returning "" for a null cell or value lets callers compare text without null checks.
            if (cell == null) return "";

            if (cell.Value == null) return "";

            return cell.Value.ToString();
        }
        #endregion





        #region 修改提成级别
        private void chk_仅显示设置商品_CheckedChanged(object sender, EventArgs e)
        {
            refresh_Dgv();

            // The sort mode follows the checkbox after the grid is refreshed.
            setDgv_是否允许排序(chk_仅显示设置商品.Checked);
        }




        private void GoodsTypeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            refresh_Dgv();
        }
        #endregion





        #region 业务员单品提成设置
        private void btn_查询业务员_Click(object sender, EventArgs e)
        {
            int i;
            string str_Where;
            DataSet ds;
            DataGridViewRow r;


            // Rows.Clear below discards unsaved edits, so the user is asked first. Choosing Cancel
            // clears the flag, which drops those edits. Choosing OK runs the save handler
            // synchronously, and that handler resets the flag.
            if (bl_修改业务员提成)
            {
                if (MessageBox.Show("是否保存业务员提成修改信息？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    bl_修改业务员提成 = false;//确保只提示一次
                }
                else
                {
                    btn_保存业务员提成.PerformClick();
                }
            }


            // Detached while rows are filled, so loaded values do not mark rows; reattached at the
            // end.
            dgv_业务员.CellValueChanged -= new DataGridViewCellEventHandler(dgv_业务员_CellValueChanged);

            // "1=1" lets the name filter always be appended with " and".
            str_Where = "1=1";

            // Single quotes are doubled, so input a'b becomes 姓名 like '%a''b%'. Text of only
            // spaces passes this check and adds like '%%'.
            if (txt_姓名.Text != "")
                str_Where = str_Where + " and 姓名 like '%" + txt_姓名.Text.Trim().Replace("'", "''") + "%'";

            ds = (DataSet)new db_Employee().SelectByCond(" where " + str_Where);

            dgv_业务员.Rows.Clear();

            // A null result leaves the grid empty and clears the total.
            if (ds == null)
            {
                txt_业务员合计.Text = "";
            }
            else
            {
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dgv_业务员.Rows.Add();

                    r = dgv_业务员.Rows[dgv_业务员.RowCount - 1];

                    r.Cells["业务员Id"].Value = ds.Tables[0].Rows[i]["员工ID"];
                    r.Cells["姓名"].Value = ds.Tables[0].Rows[i]["姓名"];
                    r.Cells["职务"].Value = ds.Tables[0].Rows[i]["职务"];
                    r.Cells["提成比例"].Value = ds.Tables[0].Rows[i]["提成比例"];
                    // Every loaded row starts unmarked.
                    r.Cells["是否修改"].Value = "否";
                }

                // For example, 3 result rows give "共3人".
                txt_业务员合计.Text = "共" + ds.Tables[0].Rows.Count.ToString() + "人";
            }

            dgv_业务员.CellValueChanged += new DataGridViewCellEventHandler(dgv_业务员_CellValueChanged);
        }


        /// <summary>
        /// 修改[提成]
        /// 标记修改过的业务员行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_业务员_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            var str_Temp = dgv_业务员.Columns[e.ColumnIndex].Name;

            if (str_Temp == "是否修改")
                return;

            // Same marking rule as the goods grid, using the 是否修改 column.
            if (getCellText(dgv_业务员.Rows[e.RowIndex].Cells["是否修改"]) != "否")
                return;

            dgv_业务员.Rows[e.RowIndex].Cells["是否修改"].Value = "是";

            bl_修改业务员提成 = true;
        }



        private void dgv_业务员_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("输入的数据格式不正确！");

            if (dgv_业务员.EditingControl != null)
            {
                dgv_业务员.EditingControl.Text = "";
            }

            dgv_业务员.CancelEdit();
        }

        private void btn_保存业务员提成_Click(object sender, EventArgs e)
        {
            string str_Temp;
            Parameters.o_Employee empInfo;

            // An empty grid returns with no message and leaves the flag as it is.
            if (dgv_业务员.Rows.Count < 1)
                return;

            str_Temp = "";
            empInfo = null;


            foreach (DataGridViewRow r in dgv_业务员.Rows)
            {
                //只保存修改过的行
                if (r.Cells["是否修改"].Value.ToString() == "否")
                    continue;

                // Each marked row is reloaded by Id, and only its 提成比例 field is written back. A
                // missing employee or a failed Modify adds a line to str_Temp.
                empInfo = biz_Employee.Query_oByID(r.Cells["业务员Id"].Value.ToString());

                if (empInfo == null)
                {
                    str_Temp = str_Temp + r.Cells["姓名"].Value.ToString() + "不存在;\n";
                }
                else
                {
                    // A cell whose Value is null converts to 0.
                    empInfo.提成比例 = Convert.ToDecimal(r.Cells["提成比例"].Value);

                    if (!biz_Employee.Modify(empInfo, "提成比例"))
                        str_Temp = str_Temp + "是" + r.Cells["姓名"].Value.ToString() + "保存失败;\n";
                }

                // The marker is reset whether or not the save succeeded.
                r.Cells["是否修改"].Value = "否";
            }


            // Message order: a cleared flag shows "no changes" even if marked rows were processed.
            // Otherwise the collected errors are shown, or else success.
            if (bl_修改业务员提成 == false)
                MessageBox.Show("没有需要保存的修改！");

            else if (str_Temp != "")
                MessageBox.Show(str_Temp);

            else
                MessageBox.Show("保存成功！");

            //确保只修改1次
            bl_修改业务员提成 = false;
        }


        #endregion



        #region 显示某提成其它商品





        /// <summary>
        /// 设置DataGridView非绑定列是否允许排序
        /// </summary>
        /// <param name="is_允许排列用户录入值"></param>
        private void setDgv_是否允许排序(bool is_允许排列用户录入值)
        {
            // With true, all three columns become Automatic. With false, all three become
            // NotSortable, and the early return skips the last line.
            if (is_允许排列用户录入值)
            {
                dgv_Main.Columns["百分批提成"].SortMode = DataGridViewColumnSortMode.Automatic;

                dgv_Main.Columns["单品提成金额"].SortMode = DataGridViewColumnSortMode.Automatic;
            }

            else
            {
                dgv_Main.Columns["百分批提成"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dgv_Main.Columns["单品提成金额"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dgv_Main.Columns["商品排序"].SortMode = DataGridViewColumnSortMode.NotSortable;
                return;
            }


            dgv_Main.Columns["商品排序"].SortMode = DataGridViewColumnSortMode.Automatic;
        }




        /// <summary>
        /// 批量设置单品提成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_批量设置提成_Click(object sender, EventArgs e)
        {
            FrmD_批量设置单品提成 f;
            decimal? dec_单品提成值 = null;
            decimal? dec_百分比提成值 = null;

            //判断选中行
            if (!is选择记录())
            {
                MessageBox.Show("请选择要设置提成的商品");
                return;
            }


            f = new FrmD_批量设置单品提成();
            // Cancelling the dialog leaves the grid untouched.
            if (f.ShowDialog() != DialogResult.OK)
                return;


            // A null from the dialog means that field is not changed. For example, entering only
            // the percentage writes only 百分批提成.
            dec_百分比提成值 = f.dec_百分批提成;
            dec_单品提成值 = f.dec_单品提成;


            // Every row with a non-empty BrandName is updated.
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                //排除品牌行
                if (getCellText(r.Cells["BrandName"]) == "")
                    continue;


                // Setting Value raises dgv_Main_CellValueChanged, which marks the row "是" and sets
                // bl_是否修改.
                if (dec_百分比提成值 != null)
                    r.Cells["百分批提成"].Value = dec_百分比提成值;


                if (dec_单品提成值 != null)
                    r.Cells["单品提成金额"].Value = dec_单品提成值;
            }
        }
        #endregion
    }
}
