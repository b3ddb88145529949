/*
 * Helpers for the receiving edit window: grid totals, checks run before a ticket is saved or
 * booked, saving of the ticket head, and close handling, plus a small dialog that picks a draft
 * ticket. Totals and checks walk dgv_Main row by row and skip the new-row placeholder; totals also
 * skip lines whose 商品ID is 0. SavePiaoZhangData recomputes totals first so the head gets the
 * current 品种数 and 入库金额, and it inserts a ticket whose 入库票ID is 0. On closing, an editable draft
 * with lines is saved, and FormClosed frees the busy slot and hides the hosting container, which
 * is how Frm_InLib learns that editing ended.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Parameters;
using My_System = Parameters.My_System;

namespace Stock
{
    // Members the pieces of the receiving window call or its designer wires, and no piece defines.
    public partial class Frm_InLib_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>The goods columns of one line.</summary>
        private static void Set_商品列(DataGridViewRow row, o_Goods oGoods)
        {
            // A null goods object leaves the row unchanged.
            if (oGoods == null) return;
            row.Cells["商品ID"].Value = oGoods.商品ID;
            row.Cells["商家编码"].Value = oGoods.商家编码;
            row.Cells["品名"].Value = oGoods.品名;
            row.Cells["规格"].Value = oGoods.规格;
            row.Cells["单位"].Value = oGoods.单位;
            row.Cells["副单位"].Value = oGoods.副单位;
            row.Cells["条码"].Value = oGoods.条码;
            row.Cells["品牌"].Value = oGoods.品牌;
            row.Cells["商品备注"].Value = oGoods.商品备注;
            row.Cells["拼音码"].Value = oGoods.拼音码;
        }

        private void SetSupplierInfo()
        {
            // With no supplier chosen, both boxes keep their text.
            if (_oSupplier == null) return;
            txt_供应商.Text = _oSupplier.名称;
            txt_供应商IME.Text = _oSupplier.拼音码;
        }

        /// <summary>Line amounts (数量 × 进价) and the totals under the grid.</summary>
        private void set_刷新合计()
        {
            int 品种 = 0;
            decimal 数量 = 0, 金额 = 0;
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                // The placeholder row and lines without goods are left out of 品种, 数量 and 金额, and
                // their 金额 cell is not touched.
                if (row.IsNewRow || Frame.DataType.int_from_obj(row.Cells["商品ID"].Value) == 0) continue;
                decimal n = Frame.DataType.decimal_from_obj(row.Cells["数量"].Value);
                decimal p = Frame.DataType.decimal_from_obj(row.Cells["进价"].Value);
                // Each line amount is rounded to 2 places before it is summed, so the total equals
                // the sum of the shown amounts. Math.Round on decimal rounds half to even: 3 ×
                // 1.335 = 4.005 gives 4.00.
                row.Cells["金额"].Value = Math.Round(n * p, 2);
                品种++;
                数量 += n;
                金额 += Math.Round(n * p, 2);
            }
            txt_品种.Text = 品种.ToString();
            // The 0.## format drops trailing zeros: 12.50 shows as 12.5 and 3 shows as 3.
            txt_数量.Text = 数量.ToString("0.##");
            txt_金额.Text = 金额.ToString("F2");
        }

        /// <summary>No closed accounting period is kept anywhere in this program, so every date may be booked.</summary>
        private bool Check_结账日期(DateTime dt)
        {
            return true;
        }

        /// <summary>"无明细" without lines, "有错误行" when a line has no goods or no quantity, else "OK".</summary>
        private string check_ZhangInfo()
        {
            int n = 0;
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow) continue;
                // The first bad line ends the walk, so 有错误行 is returned even when other lines are
                // fine.
                if (Frame.DataType.int_from_obj(row.Cells["商品ID"].Value) == 0 || Frame.DataType.decimal_from_obj(row.Cells["数量"].Value) <= 0)
                    return "有错误行";
                n++;
            }
            // n counts good lines; 0 means the grid holds only the placeholder.
            return n == 0 ? "无明细" : "OK";
        }

        /// <summary>"" when no line has a negative price.</summary>
        private string Check_明细(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
                if (!row.IsNewRow && Frame.DataType.decimal_from_obj(row.Cells["进价"].Value) < 0)
                    return "第" + (row.Index + 1) + "行进价不能小于0";
            return "";
        }

        /// <summary>A return may take out no more than the warehouse holds (FrmD_整单提示 lists the short lines).</summary>
        private bool Check_库存(string str_票ID, string str_仓库ID, string str_操作)
        {
            // Only 采购退货 tickets are checked; every other type passes.
            if (_PiaoType != "采购退货") return true;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("商品");
            dt.Columns.Add("数量", typeof(decimal));
            dt.Columns.Add("库存", typeof(decimal));
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow) continue;
                decimal n = Frame.DataType.decimal_from_obj(row.Cells["数量"].Value);
                // Stock is read per line with a new db_NowLib, for the line's goods in the given
                // warehouse.
                decimal 库存 = new db_NowLib().SelectByID_库存数量(Frame.DataType.int_from_obj(row.Cells["商品ID"].Value), Frame.DataType.int_from_obj(str_仓库ID));
                // Example: 数量 5 against 库存 3 adds the line to the table; 数量 equal to stock passes.
                if (n > 库存) dt.Rows.Add(row.Cells["品名"].Value, n, 库存);
            }
            if (dt.Rows.Count == 0) return true;
            FrmD_整单提示 f = new FrmD_整单提示();
            f._dt = dt;
            f._str_提示 = "以下商品" + str_操作 + "数量超出库存：";
            f._is_询问 = false;
            // The check returns false however the dialog is closed.
            f.ShowDialog();
            return false;
        }

        /// <summary>"" when the ticket is there and still of the kind it was opened as.</summary>
        private string Check_Piao_In(int int_票ID, string str_票类型, bool is_只检查)
        {
            o_Piao_In o = biz_Piao_In.Query_oByID(int_票ID.ToString());
            // Each failure returns its own text; "" means the ticket exists and its 入库方式 still
            // equals str_票类型.
            if (o == null) return "票据不存在";
            if (o.入库方式 != str_票类型) return "票据类型已改变为" + o.入库方式;
            return "";
        }

        /// <summary>true when a line of the ticket names goods that no longer exist.</summary>
        private bool Check_Piao_Zhang_oZhang_In(o_Zhang_In oZhangIn)
        {
            // All lines of oZhangIn's ticket are queried, not only that one line.
            os_Zhang_In os = biz_Zhang_In.Query_osByCond("入库票ID=" + oZhangIn.入库票ID);
            if (os == null) return false;
            foreach (o_Zhang_In z in os.objs)
                if (biz_Goods.Query_oByID(z.商品ID.ToString()) == null) return true;
            return false;
        }

        private void ShowFlyTip(string text, Control from, Control to, double x, double y, double w, double h)
        {
            balloonTipBase.SetBalloonText(to, text);
        }

        /// <summary>Puts the goods button at the right end of the current line's code cell.</summary>
        private void ReSet_btn_选择商品_position()
        {
            // Nothing is placed when no cell is current or the code column is hidden.
            if (dgv_Main.CurrentCell == null || !dgv_Main.Columns["商家编码"].Visible) return;
            Rectangle r = dgv_Main.GetCellDisplayRectangle(dgv_Main.Columns["商家编码"].Index, dgv_Main.CurrentCell.RowIndex, false);
            // Width 0 means the cell is not displayed, so the button stays where it is.
            if (r.Width == 0) return;
            // The cell's corner goes from grid coordinates to screen and then to the button's
            // parent, so the button sits flush with the cell's right edge even when its parent is
            // not the grid.
            Point p = btn_选择商品.Parent.PointToClient(dgv_Main.PointToScreen(new Point(r.Right - btn_选择商品.Width, r.Top)));
            btn_选择商品.Location = p;
        }

        private void DeleteDgvErrorRows()
        {
            // The loop runs from the last row down so that RemoveAt does not shift rows not yet
            // visited.
            for (int i = dgv_Main.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = dgv_Main.Rows[i];
                if (row.IsNewRow) continue;
                if (Frame.DataType.int_from_obj(row.Cells["商品ID"].Value) == 0 || Frame.DataType.decimal_from_obj(row.Cells["数量"].Value) <= 0)
                    dgv_Main.Rows.RemoveAt(i);
            }
        }

        /// <summary>Parks the ticket: saves it as a draft.</summary>
        private bool Do_挂单()
        {
            // When saving fails, the error text is shown and false is returned.
            string msg = SavePiaoZhangData();
            if (msg != "") MessageBox.Show(msg);
            return msg == "";
        }

        /// <summary>Saves the ticket head from the window and its lines; "" = saved.</summary>
        private string SavePiaoZhangData()
        {
            // EndEdit commits the cell being typed in, so its value is counted and saved.
            dgv_Main.EndEdit();
            if (_oPiaoIn == null) _oPiaoIn = new o_Piao_In();
            // Totals come first because 品种数 and 入库金额 are read back from txt_品种 and txt_金额.
            set_刷新合计();
            bool isNew = _oPiaoIn.入库票ID == 0;
            // State, type and operator are set only on the first save; later saves keep them.
            if (isNew)
            {
                _oPiaoIn.票状态 = "草稿";
                _oPiaoIn.入库方式 = _PiaoType;
                _oPiaoIn.操作员 = Frame.global_Set.sNowOperatorName;
            }
            _oPiaoIn.票号 = txt_票号.Text;
            _oPiaoIn.日期 = dtp_日期.Value.Date;
            _oPiaoIn.供应商ID = _oSupplier != null ? _oSupplier.供应商ID : 0;
            _oPiaoIn.仓库ID = Frame.DataType.int_from_obj(cb_仓库.SelectedValue);
            _oPiaoIn.采购员 = cb_采购员.Text;
            _oPiaoIn.单据号 = txt_单据号.Text;
            _oPiaoIn.备注 = cb_备注.Text;
            _oPiaoIn.品种数 = Frame.DataType.int_from_obj(txt_品种.Text);
            _oPiaoIn.入库金额 = Frame.DataType.decimal_from_obj(txt_金额.Text);
            // INSERT while the ticket has no ID, UPDATE afterwards; an empty message is taken as
            // success.
            string msg = Save_PiaoZhang_采购入库(_oPiaoIn, isNew ? "INSERT" : "UPDATE");
            // After a successful insert, _PiaoInID takes the ID now held by _oPiaoIn.
            if (msg == "" && isNew) _PiaoInID = _oPiaoIn.入库票ID.ToString();
            return msg;
        }

        private void cb_仓库_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_仓库.Text = cb_仓库.Text;
        }

        private void cb_采购员_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_采购员.Text = cb_采购员.Text;
        }

        private void cb_备注_TextChanged(object sender, EventArgs e)
        {
            txt_备注.Text = cb_备注.Text;
        }

        private void txt_供应商IME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btn_供应商.PerformClick();
        }

        private void btn_商品菜单_Click(object sender, EventArgs e)
        {
            SelectGoods("");
        }

        private void dgv_Main_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            set_刷新合计();
        }

        private void dgv_Main_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            ReSet_btn_选择商品_position();
        }

        // A saved line that is changed is saved again as "UPDATE".
        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes are ignored during loading (_Is_InitOk false), on header cells, and on 要保存吗
            // itself; the last case is the write below re-entering this handler.
            if (!_Is_InitOk || e.RowIndex < 0 || dgv_Main.Columns[e.ColumnIndex].Name == "要保存吗") return;
            DataGridViewCell cell = dgv_Main.Rows[e.RowIndex].Cells["要保存吗"];
            // Only SAVED turns into UPDATE; any other marker is left as it is.
            if (Convert.ToString(cell.Value) == "SAVED") cell.Value = "UPDATE";
        }

        // 按金额计算单价: the price of the current line from the amount typed in.
        private void ToolStripMenuItem_按金额计算单价_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null || dgv_Main.CurrentRow.IsNewRow) return;
            decimal n = Frame.DataType.decimal_from_obj(dgv_Main.CurrentRow.Cells["数量"].Value);
            // A zero quantity leaves the price unchanged instead of dividing by zero.
            if (n == 0) return;
            // Example: 金额 10 over 数量 3 gives 进价 3.3333. set_刷新合计 then recomputes 金额 as 3 × 3.3333
            // = 9.9999, which rounds to 10.00.
            dgv_Main.CurrentRow.Cells["进价"].Value = Math.Round(Frame.DataType.decimal_from_obj(dgv_Main.CurrentRow.Cells["金额"].Value) / n, 4);
            set_刷新合计();
        }

        private void ToolStripMenuItem_显示图片_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null) return;
            o_Goods g = biz_Goods.Query_oByID(Convert.ToString(dgv_Main.CurrentRow.Cells["商品ID"].Value));
            if (g != null) MessageBox.Show(g.品名, "商品图片");
        }

        // Closing a ticket that can still be edited keeps it as a draft when it has lines.
        private void Frm_InLib_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is saved after a delete, after a load failure, in 只读 mode, or when the
            // ticket is not a 草稿.
            if (_isDel || _Is加载票时发生异常 || _WindowState == "只读" || _oPiaoIn == null || _oPiaoIn.票状态 != "草稿") return;
            // A ticket that was never saved and has no lines closes without creating an empty
            // draft.
            if (check_ZhangInfo() == "无明细" && _oPiaoIn.入库票ID == 0) return;
            string msg = SavePiaoZhangData();
            // When the save fails, the user is asked; any answer but OK keeps the window open.
            if (msg != "" && MessageBox.Show(msg + "\n不保存关闭吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                e.Cancel = true;
        }

        // The list window takes the ticket back when its container hides.
        private void Frm_InLib_Edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            Parameters.biz_BusyState.SetBusy_票(_myBusyState, 0);
            // The parent is Frm_InLib's panel_编辑窗口容器; hiding it runs that window's VisibleChanged
            // handler, which reloads its lists.
            if (this.Parent != null) this.Parent.Visible = false;
        }
    }

    /// <summary>Picks one receiving ticket of a kind (btn_调单): _oPiaoIn is the one chosen.</summary>
    public class FrmD_ChoosePiaoIn : Frame.FrmBaseDialog
    {
        public string _sPiaoType = "";
        public string _sPiaoState = "";
        public bool _bl_含新商品入库;
        /// <summary>
        /// Choose sets this field; it stays null when the dialog is closed any other way.
        /// </summary>
        public o_Piao_In _oPiaoIn;

        private readonly ListView lstv = new ListView();

        public FrmD_ChoosePiaoIn()
        {
            this.Text = "调单";
            this.ClientSize = new Size(520, 360);
            lstv.Dock = DockStyle.Fill;
            lstv.View = View.Details;
            lstv.FullRowSelect = true;
            lstv.Columns.Add("票号", 180);
            lstv.Columns.Add("日期", 120);
            lstv.Columns.Add("金额", 100);
            // Double-clicking a row chooses it.
            lstv.DoubleClick += delegate { Choose(); };
            this.Controls.Add(lstv);
            // The list fills on Load, so _sPiaoType and _bl_含新商品入库 must be set before the dialog
            // is shown.
            this.Load += delegate
            {
                string cond = "入库方式='" + _sPiaoType.Replace("'", "''") + "' and 票状态='草稿'";
                // Unless _bl_含新商品入库 is set, only tickets whose 新商品标志 is null or 0 are listed.
                if (!_bl_含新商品入库) cond += " and (新商品标志 is null or 新商品标志=0)";
                os_Piao_In os = biz_Piao_In.Query_osByCond(cond + " order by 入库票ID");
                if (os == null) return;
                foreach (o_Piao_In o in os.objs)
                    lstv.Items.Add(new ListViewItem(new[] { o.票号, o.日期.ToString("yyyy-MM-dd"), o.入库金额.ToString("F2") }) { Tag = o });
            };
        }

        private void Choose()
        {
            if (lstv.SelectedItems.Count < 1) return;
            _oPiaoIn = (o_Piao_In)lstv.SelectedItems[0].Tag;
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
