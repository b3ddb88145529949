/*
 * Provides part of the stock-in entry form: line and header checks, saving the header, summary
 * totals, price-tag printing, a product picture window and moving grid rows up or down. The check
 * methods and the save method return an empty string on success and a message otherwise, so
 * callers test for "". Grid edits write into dgv_Main and then recompute what depends on it, such
 * as the totals shown by set_刷新合计. The picture window is created once, owned by this form, and
 * follows the current row only while it is visible.
 */
using System;
using System.Windows.Forms;
using Parameters;
using Frame;
using Common;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace Stock
{
    public partial class Frm_InLib_INI_B : FrmBaseSizeFrame
    {
        /// <summary>
        /// Counts every non-new row whose quantity or purchase price converts to zero and reports
        /// that count; for example two such rows among five give "…有 2行", and no such rows give "".
        /// </summary>
        private string check_ZhangInfo()
        {
            #region 1.1 检查 空行 

            int error空行 = 0;
            foreach (DataGridViewRow dr in dgv_Main.Rows)
            {
                if (dr.IsNewRow) continue;

                if (Frame.DataType.decimal_from_obj(dr.Cells["数量"].Value) == 0
                    || Frame.DataType.decimal_from_obj(dr.Cells["进价"].Value) == 0)
                {
                    error空行++;
                }
            }

            if (error空行 >= 1)
            {
                return "数量及金额不正确,有 " + error空行 + "行";
            }

            #endregion

            return "";
        }

        /// <summary>
        /// Only the warehouse text box is checked here; empty text returns a message at once,
        /// anything else returns "".
        /// </summary>
        private string check_PiaoInfo()
        {
            #region 1 -- 2.1 非空、越界检查
            string temp = "";

            if (txt_仓库.Text == "")
            {
                temp = temp + "请选择输入库.";
                return temp;
            }
            #endregion

            return temp;
        }

        /// <summary>
        /// Derives the unit price from an entered amount: quantity 4 and amount 10 set 进价 to 2.5
        /// and 金额 to 10. A missing row or zero quantity returns before the dialog opens, which also
        /// keeps the division below from dividing by zero.
        /// </summary>
        private void ToolStripMenuItem_按金额计算单价_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null) return;

            decimal 数量 = Frame.DataType.decimal_from_obj(dgv_Main.CurrentRow.Cells["数量"].Value);
            if (数量 == 0) return;

            Frm_InputDialog InputDialog = new Frm_InputDialog();
            InputDialog.CaptionText = "请输入金额";
            // Cancelling the dialog leaves the row untouched.
            if (InputDialog.ShowDialog() != DialogResult.OK) return;
            decimal 金额 = Frame.DataType.decimal_from_obj(InputDialog.returnText);
            if (金额 == 0)
            {
                MessageBox.Show("数量不能为0");
                return;
            }

            decimal 单价 = 金额 / 数量;
            dgv_Main.CurrentRow.Cells["进价"].Value = 单价;
            dgv_Main.CurrentRow.Cells["金额"].Value = 金额;

            // The row's 金额 changed, so the summary boxes are recomputed.
            set_刷新合计();
        }

        private void ToolStripMenuItem_显示图片_Click(object sender, EventArgs e)
        {
            Show_图片();
        }

        /// <summary>
        /// Creates the picture window on first use and sets _groupName before it is first shown.
        /// After that it passes the current row's 商品ID, or "" when there is no current row, and
        /// shows the window.
        /// </summary>
        private void Show_图片()
        {
            if (_FrmD_商品图片 == null)
            {
                _FrmD_商品图片 = new Common.FrmD_商品图片();
                _FrmD_商品图片._groupName = this.GetType().FullName;//初识化的时候需要用到
                this.AddOwnedForm(_FrmD_商品图片);
            }

            _FrmD_商品图片.Show_图片(dgv_Main.CurrentRow == null ?
                "" : getCellText(dgv_Main.CurrentRow.Cells["商品ID"]));

            _FrmD_商品图片.Show();
        }

        private void dgv_Main_CurrentCellChanged(object sender, EventArgs e)
        {
            // The picture follows the current cell only when the window already exists and is
            // visible, so moving between cells never opens it.
            if (_FrmD_商品图片 == null) return;
            if (_FrmD_商品图片.Visible == false) return;

            Show_图片();
        }

        #region 播放动画
        private void PlayDongHua(string PiaoType, decimal jinE, decimal qianKuan)
        {
            if (PiaoType == "采购进货-交易完成")
            {
                MessageBox.Show("");
            }
        }
        #endregion

        #region 保存方法
        /// <summary>
        /// In state "新增" this returns a message without saving. In state "修改" it reloads the stored
        /// record and refuses unless its status is "草稿". It then copies the header fields into
        /// _oPiaoIn and saves it. A non-empty result from the save call is passed back as the
        /// error; on success the id is kept and the display is refreshed.
        /// </summary>
        string SavePiaoZhangData()
        {
            o_Piao_In o_Piao_In = null;

            string id = "";

            if (_WindowState == "新增")
            {
                return "单据号已存在！不能新增！";
            }

            if (_WindowState == "修改")
            {
                o_Piao_In = biz_Piao_In.Query_oByID(_oPiaoIn.入库票ID.ToString());
                if (o_Piao_In == null)
                {
                    return "单据 " + _oPiaoIn.入库票ID.ToString() + " 不存在！";
                }
                if (o_Piao_In.票状态 != "草稿")
                {
                    return "单据状态为 " + o_Piao_In.票状态 + "，不能修改！";
                }
            }

            _oPiaoIn.日期 = dtp_日期.Value.Date;
            _oPiaoIn.备注 = cb_备注.Text;

            // Falls back to 0 when nothing is selected or the warehouse text is empty; otherwise
            // the selected value is parsed as an int.
            _oPiaoIn.仓库ID = cb_仓库.SelectedValue == null || txt_仓库.Text == "" ? 0 : int.Parse(cb_仓库.SelectedValue.ToString());

            _oPiaoIn.采购员 = Frame.global_Set.sNowOperatorName;
            _oPiaoIn.操作员 = Frame.global_Set.sNowOperatorName;
            // The minus one leaves the last grid row, treated as the editing new row, out of the
            // variety count.
            _oPiaoIn.品种数 = dgv_Main.Rows.Count - 1;
            _oPiaoIn.入库金额 = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "金额");
            _oPiaoIn.入库方式 = _PiaoType;
            _oPiaoIn.单据号 = txt_单据号.Text;

            id = Save_PiaoZhang_采购入库(_oPiaoIn, _WindowState);
            if (id != "")
            {
                return id;
            }

            _PiaoInID = _oPiaoIn.入库票ID.ToString();
            refresh_票显示();

            return "";
        }
        #endregion

        #region 刷新合计信息
        /// <summary>
        /// An empty grid clears all three boxes. Otherwise quantity is shown with format N0, which
        /// has no decimals, and amount with F2, which has two decimals.
        /// </summary>
        private void set_刷新合计()
        {
            if (dgv_Main.Rows.Count < 1)
            {
                txt_品种.Text = txt_数量.Text = txt_金额.Text = "";
                return;
            }
            //-------------------
            txt_品种.Text = dgv_Main.Rows.Count.ToString();
            txt_数量.Text = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "数量").ToString("N0");
            txt_金额.Text = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "金额").ToString("F2");
        }
        #endregion

        #region 其他功能方法
        #region 打印价签
        private void btn_打印价签_Click(object sender, EventArgs e)
        {
            // Sends the grid contents as a DataTable to the print form under the "价签" template.
            Common.Frm_PrintBase frm_Print = new Common.Frm_PrintBase("价签", "", Common.printType.其他);
            frm_Print.fill_From_DataTable(Frame.CommFun.Get_DataTable(dgv_Main));
            frm_Print.ShowDialog();
        }
        #endregion
        #region 上下移动
        private void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index_上 = -1;
            int index_下 = -1;
            //------------------------
            if (dgv_Main.CurrentRow != null)
            {
                #region 获取 index_上 和 index_下
                if (dgv_Main.CurrentRow.IsNewRow == false)
                {
                    index_下 = dgv_Main.CurrentRow.Index;
                }
                else
                {
                    return;
                }

                // For the first row this gives -1, which the swap method rejects.
                index_上 = dgv_Main.CurrentRow.Index - 1;
                #endregion

                do_上下行整行交换_只有序号不换(index_上, index_下, "上移");
            }
        }
        private void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index_上 = -1;
            int index_下 = -1;
            //------------------------
            if (dgv_Main.CurrentRow != null)
            {
                if (dgv_Main.CurrentRow.IsNewRow == false)
                {
                    index_上 = dgv_Main.CurrentRow.Index;
                }
                else
                {
                    return;
                }

                // On the last data row this points at the new row or past the end; both cases are
                // rejected by the swap method.
                index_下 = dgv_Main.CurrentRow.Index + 1;

                do_上下行整行交换_只有序号不换(index_上, index_下, "下移");
            }
        }
        private void do_上下行整行交换_只有序号不换(int index_上, int index_下, string str_上移or下移)
        {
            #region 检查 越界及新行
            if (index_上 < 0)
            {
                return;
            }
            if (index_下 >= dgv_Main.Rows.Count)
            {
                return;
            }
            if (dgv_Main.Rows[index_上].IsNewRow)
            {
                return;
            }
            if (dgv_Main.Rows[index_下].IsNewRow)
            {
                return;
            }
            if (dgv_Main.CurrentCell == null)
            {
                return;
            }
            #endregion

            // The column is captured before the rows move so the cursor can return to the same
            // column.
            int columnIndex = dgv_Main.CurrentCell.ColumnIndex;
            int 序号_上 = (int)Frame.DataType.decimal_from_obj(this.dgv_Main.Rows[index_上].Cells["序号"].Value);
            int 序号_下 = (int)Frame.DataType.decimal_from_obj(this.dgv_Main.Rows[index_下].Cells["序号"].Value);

            #region 整行交换
            DataGridViewRow row_下 = this.dgv_Main.Rows[index_下];
            // Removing the lower row and inserting it at the upper index moves it up one place and
            // shifts the former upper row down one, which swaps the two rows.
            this.dgv_Main.Rows.RemoveAt(index_下);
            this.dgv_Main.Rows.Insert(index_上, row_下);
            #endregion

            #region  修改序号
            // The 序号 values are restored by position, so numbering stays in order. For example,
            // rows 2 and 3 with 序号 3 and 4 swap their contents but still carry 3 and 4. Both rows
            // are then flagged "edit".
            this.dgv_Main.Rows[index_上].Cells["序号"].Value = 序号_上;
            this.dgv_Main.Rows[index_下].Cells["序号"].Value = 序号_下;
            this.dgv_Main.Rows[index_上].Cells["状态"].Value = "edit";
            this.dgv_Main.Rows[index_下].Cells["状态"].Value = "edit";
            #endregion

            #region 重新定位当前单元格
            // The cursor follows the moved row: after 上移 it is at index_上, after 下移 at index_下.
            if (str_上移or下移 == "上移")
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[index_上].Cells[columnIndex];
            }
            if (str_上移or下移 == "下移")
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[index_下].Cells[columnIndex];
            }
            #endregion
        }
        #endregion

        #endregion
    }
}
