/*
 * Handlers of the stock-in document editor for starting a new document, recalling a pending one,
 * printing price tags, importing lines from Excel and moving a line up. Starting and recalling
 * both first settle the current grid: when it has rows or pending deletions, check_ZhangInfo
 * decides whether to delete the stored document or to drop error rows and save it through Do_挂单.
 * Only after that is a busy lock taken through SetBusy_票, the bound document and supplier
 * replaced, and ReLoad called. The Excel import passes each imported ledger entry to Add_一行商品,
 * which fills the current grid row, and then moves the cursor to a freshly added row.
 */
using System;
using System.Windows.Forms;


using Common;
using Frame;
using Parameters;
using My_System = Parameters.My_System;



namespace Stock
{
    /// <summary>
    /// 入库单编辑
    /// </summary>
    public partial class Frm_InLib_Edit : FrmBaseSizeFrame
    {
        private void btn_新单_Click(object sender, EventArgs e)
        {
            string s = "";

            // Rows[0] being the new-row placeholder means the grid has no lines, but deletions
            // held in deleted_帐 still count, so either condition triggers the save-or-delete step.
            if (dgv_Main.Rows[0].IsNewRow == false || deleted_帐.Count > 0)
            {
                dgv_Main.EndEdit();
                s = "检查明细帐";

                string s_1 = check_ZhangInfo();    // 检查明细帐信息
                if (s_1 == "无明细")
                {
                    // An ID of 0 means the document was never stored, so there is nothing to
                    // delete.
                    if (_oPiaoIn.入库票ID != 0)
                    {
                        string sErr = Parameters.CaiGou.采购入库.Delete_PiaoZhang_采购入库(_oPiaoIn.入库票ID.ToString());
                        if (sErr != "")
                        {
                            MessageBox.Show(sErr);
                            return;
                        }
                    }
                }
                else
                {
                    s = "保存";
                    if (s_1 == "有错误行")
                    {
                        // 删除空行
                        DeleteDgvErrorRows();
                        s = "删除错误行后保存";
                    }

                    // When Do_挂单 fails the handler returns before any lock or state change, so the
                    // current document stays loaded.
                    if (Do_挂单() == false)
                    {
                        MessageBox.Show("因为保存出错，不能开新单操作");
                        return;
                    }
                }
                s = s + "完成";
            }
            System.Diagnostics.Trace.WriteLine(s + "，开新单");

            // The lock is requested with ID 0 because the new document has no ID yet; if it cannot
            // be set, the form keeps the current document.
            if (Parameters.biz_BusyState.SetBusy_票(_myBusyState, 0) == false)
            {
                MessageBox.Show("当前不能开新单");
                return;
            }

            setControlsEdit();

            _is_进行了直接开新单操作 = true;

            _WindowState = "新增";
            _PiaoInID = "";

            // 清空绑定
            _oPiaoIn = null;
            _oSupplier = null;

            // The mode, ID and cleared bindings are all assigned before ReLoad is called.
            ReLoad();

            ReSet_btn_选择商品_position();

            SetFirstFocus();

            // The cursor is placed in the 商家编码 column of the first row, ready for the first line
            // to be entered.
            dgv_Main.Rows[0].Selected = true;
            dgv_Main.CurrentCell = dgv_Main.Rows[0].Cells["商家编码"];
        }

        private void btn_调单_Click(object sender, EventArgs e)
        {
            // The warehouse handler is detached while recalling so that changes to cb_仓库 do not
            // trigger it; the finally block reattaches it on every exit path, including the early
            // returns.
            cb_仓库.SelectedIndexChanged -= new EventHandler(cb_仓库_SelectedIndexChanged);
            try
            {
                FrmD_ChoosePiaoIn frm = new FrmD_ChoosePiaoIn();
                frm._sPiaoType = _PiaoType;
                frm._sPiaoState = "未完成";
                frm._bl_含新商品入库 = false;

                // Cancelling the chooser leaves the current document untouched.
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;

                string str = "";
                if (dgv_Main.Rows[0].IsNewRow == false || deleted_帐.Count > 0)
                {
                    str = "检查明细帐";

                    string mess = check_ZhangInfo();    // 检查明细帐信息
                    if (mess == "无明细")
                    {
                        string sErr = Parameters.CaiGou.采购入库.Delete_PiaoZhang_采购入库(_oPiaoIn.入库票ID.ToString());
                        if (sErr != "")
                        {
                            MessageBox.Show(sErr);
                            return;
                        }
                    }
                    else
                    {
                        str = "保存";
                        if (mess == "有错误行")
                        {
                            DeleteDgvErrorRows();
                            str = "删除错误行后保存";
                        }

                        if (Do_挂单() == false)
                        {
                            MessageBox.Show("因为保存出错，不能开新单操作");
                            return;
                        }

                        // A document still in 新增 mode is locked under _PiaoInID and switched to 修改
                        // after saving; if a computer whose number differs from
                        // global_Set.ComputerNum holds the lock, the recall stops without a
                        // message.
                        if (_WindowState == "新增")
                        {
                            int i = 0;
                            if (My_System.忙状态控制.TestBusy_票(_myBusyState, Convert.ToInt32(_PiaoInID), ref i)
                                && i != Frame.global_Set.ComputerNum)
                            {
                                return;
                            }

                            if (My_System.忙状态控制.SetBusy_票(_myBusyState, Convert.ToInt32(_PiaoInID)) == false)
                            {
                                MessageBox.Show("该单据正在被使用，不能调取");
                                return;
                            }
                            _WindowState = "修改";
                        }
                    }
                    str = str + "完成";
                }
                System.Diagnostics.Trace.WriteLine(str + "，调单");

                o_Piao_In oPiaoIn = frm._oPiaoIn;
                if (oPiaoIn == null)            //调取不到了票据信息
                {
                    MessageBox.Show("调取不到票据信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                int i忙 = 0;
                // TestBusy_票 returns the holder's computer number in i忙; a lock held by this
                // computer is accepted, a foreign one ends the recall silently, and a free
                // document is then locked with SetBusy_票.
                if (My_System.忙状态控制.TestBusy_票(_myBusyState, oPiaoIn.入库票ID, ref i忙)
                    && i忙 != Frame.global_Set.ComputerNum)
                {
                    return;
                }

                if (My_System.忙状态控制.SetBusy_票(_myBusyState, oPiaoIn.入库票ID) == false)
                {
                    MessageBox.Show("该单据正在被使用，不能调取");
                    return;
                }

                setControlsEdit();
                _is_进行了直接开新单操作 = true;
                _WindowState = "修改";
                _PiaoInID = oPiaoIn.入库票ID.ToString();
                _oPiaoIn = oPiaoIn;

                //以下为把供应商显示到控件上，保存时是需要的
                _oSupplier = (o_Supplier)biz_Supplier.Query_oByID((_oPiaoIn.供应商ID).ToString());

                ReLoad();

                ReSet_btn_选择商品_position();

                SetFirstFocus();
            }
            finally
            {
                cb_仓库.SelectedIndexChanged += new EventHandler(cb_仓库_SelectedIndexChanged);
            }
        }


        /// <summary>
        /// 显示打印标签界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_打印价签_Click(object sender, EventArgs e)
        {
            Common.Frm_PrintBase frm_Print = new Common.Frm_PrintBase("价签", "", Common.printType.其他);
            // The grid contents are converted to a DataTable, which becomes the data source for
            // the price-tag printout.
            frm_Print.fill_From_DataTable(Frame.CommFun.Get_DataTable(dgv_Main));
            frm_Print.ShowDialog();
        }

        /// <summary>
        /// 从Excel导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_从Excel导入_Click(object sender, EventArgs e)
        {
            // A warehouse is required because each imported line looks up its stock record by the
            // selected 仓库ID.
            if (cb_仓库.SelectedItem == null)
            {
                MessageBox.Show("请先选择仓库");
                return;
            }

            Frm_LoadExcel_采购入库商品导入 frm
                = new Frm_LoadExcel_采购入库商品导入();

            frm._PiaoType = _PiaoType;

            frm.ShowDialog();

            // A closed dialog with no entries, or an empty array, leaves the grid unchanged.
            if (frm._oZhangIns == null)
                return;

            if (frm._oZhangIns.Length <= 0)
                return;

            Frm_进度条 frm进度条 = null;

            frm进度条 = new Frm_进度条();
            frm进度条.Show();
            frm进度条.Refresh();

            int i装载成功总数 = 0;

            o_Zhang_In[] _oZhangIns = frm._oZhangIns;
            for (int i = 0; i < _oZhangIns.Length; ++i)
            {
                Add_一行商品(_oZhangIns[i]);

                // The counter equals i here, so a blank row is added after every entry except the
                // last: a 3-entry import adds 2 rows. RowCount - 2 skips the trailing new-row
                // placeholder and lands on the row just added.
                if (i装载成功总数 != frm._oZhangIns.Length - 1)
                {
                    dgv_Main.Rows.Add();
                    DataGridViewCell cell1 = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["商家编码"];
                    dgv_Main.CurrentCell = cell1;
                }

                i装载成功总数 = i装载成功总数 + 1;

                if (frm进度条 != null)
                    frm进度条.AddValue(frm._oZhangIns.Length, i装载成功总数);
            }

            if (frm进度条 != null)
            {
                frm进度条.Close();
                frm进度条 = null;
            }

            // Totals are recomputed once, after all rows are in.
            set_刷新合计();
        }

        /// <summary>
        /// 添加商品明细行
        /// </summary>
        /// <param name="oZhang"></param>
        private void Add_一行商品(o_Zhang_In oZhang)
        {
            int iGoodsID = oZhang.商品ID;
            o_Goods oGood = (o_Goods)biz_Goods.Query_oByID(iGoodsID.ToString());

            // The stock record for this product in the selected warehouse is passed along with the
            // product to the two-argument overload.
            o_NowLib oNowLib = (o_NowLib)biz_NowLib.Query_oByCond(" where 仓库ID=" + Convert.ToInt32(cb_仓库.SelectedValue) + " and 商品ID=" + oZhang.商品ID);

            Add_一行商品(oGood, oNowLib);

            // The overload fills the current row from the product and stock record. The quantity,
            // price, amount and remark are then overwritten from the imported entry, with the
            // quantity rounded to 4 decimals (1.23456 becomes 1.2346).
            dgv_Main.CurrentRow.Cells["数量"].Value = Math.Round(oZhang.数量, 4);
            dgv_Main.CurrentRow.Cells["进价"].Value = oZhang.进价;
            dgv_Main.CurrentRow.Cells["金额"].Value = oZhang.金额;
            dgv_Main.CurrentRow.Cells["备注"].Value = oZhang.帐备注;

            // DateTime.MinValue marks an entry without an expiry date, and in that case the cell
            // is not written.
            if (oZhang.有效期 != DateTime.MinValue)
            {
                dgv_Main.CurrentRow.Cells["有效期"].Value = oZhang.有效期;
            }

            if (oZhang.序列号 != "")
            {
                dgv_Main.CurrentRow.Cells["序列号"].Value = oZhang.序列号;
            }

            if (oZhang.批号 != "")
            {
                dgv_Main.CurrentRow.Cells["批号"].Value = oZhang.批号;
            }
            else
            {
                // An empty batch number is written explicitly, so the cell always holds a string
                // after an import.
                dgv_Main.CurrentRow.Cells["批号"].Value = "";
            }
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i上面那行 = 0;

            if (dgv_Main.CurrentRow == null)
                return;

            if (dgv_Main.CurrentRow.IsNewRow)
                return;

            i上面那行 = dgv_Main.CurrentRow.Index - 1;

            // Swaps the full contents of the current row with the row above it, keeping each row's
            // sequence number in place; the 入库帐ID column is passed to the helper along with the
            // two row indexes.
            do_上下行整行交换_只有序号不换(i上面那行, dgv_Main.CurrentRow.Index, "入库帐ID");
        }
    }
}
