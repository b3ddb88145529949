using System;
using System.Windows.Forms;


using Common;
using Frame;
using Parameters;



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

            // Saving or tidying runs only when the grid has a real first row or rows were deleted;
            // an untouched grid goes straight to the busy-state check.
            if (dgv_Main.Rows[0].IsNewRow == false || deleted_帐.Count > 0)
            {
                dgv_Main.EndEdit();
                s = "检查明细帐";

                string s_1 = check_ZhangInfo();    // 检查明细帐信息
                if (s_1 == "无明细")
                {
                    // A receipt with no detail lines is handed to the empty-receipt handling only
                    // when it already has an ID; ID 0 means nothing was ever stored.
                    if (_oPiaoIn.i_ID != 0)
                    {
                        string sErr = PublicFunction.Do_空票处理(_oPiaoIn.i_ID.ToString());
                        if (sErr != "")
                        {
                            PublicFunction.ShowErrInf(sErr);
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

                    // Any failure in saving stops the new receipt, so the unsaved lines stay on
                    // screen.
                    if (Do_挂单() == false)
                    {
                        PublicFunction.ShowErrInf("因为保存出错，不能开新单操作");
                        return;
                    }
                }
                s = s + "完成";
            }
            System.Diagnostics.Trace.WriteLine(s + "，开新单");

            // The window is reset only after the busy state accepts the switch to a new receipt;
            // if it refuses, the current receipt stays loaded.
            if (My_System.忙状态控制.SetBusy_新单(_myBusyState) == false)
            {
                PublicFunction.ShowErrInf("当前不能开新单");
                return;
            }

            setControlsEdit();

            _is_进行了直接开新单操作 = true;

            _WindowState = "create";
            _PiaoInID = "";

            // 清空绑定
            _oPiaoIn = null;
            _oSupplier = null;

            ReLoad();

            ReSet_btn_选择商品_position();

            SetFirstFocus();

            dgv_Main.Rows[0].Selected = true;
            dgv_Main.CurrentCell = dgv_Main.Rows[0].Cells["商品名"];
        }

        private void btn_调单_Click(object sender, EventArgs e)
        {
            // The warehouse combo's change handler is detached while a receipt is swapped in, so
            // ReLoad filling the combo does not run it; the finally block reattaches it on every
            // exit path, including the early returns.
            cb_仓库.SelectedIndexChanged -= new EventHandler(cb_仓库_SelectedIndexChanged);
            try
            {
                FrmD_ChoosePiaoIn frm = new FrmD_ChoosePiaoIn();
                frm._sPiaoType = _PiaoType;
                frm._sPiaoState = "未完成";
                frm._bl_含新商品入库 = false;

                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;

                string str = "";
                if (dgv_Main.Rows[0].IsNewRow == false || deleted_帐.Count > 0)
                {
                    str = "检查明细帐";

                    string mess = check_ZhangInfo();    // 检查明细帐信息
                    if (mess == "无明细")
                    {
                        string sErr = PublicFunction.Do_空票处理(_oPiaoIn.i_ID.ToString());
                        if (sErr != "")
                        {
                            PublicFunction.ShowErrInf(sErr);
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
                            PublicFunction.ShowErrInf("因为保存出错，不能开新单操作");
                            return;
                        }

                        if (_WindowState == "create")
                        {
                            int i = 0;
                            // A lock on this receipt held by another machine aborts silently; a
                            // lock already held by this machine passes, so a receipt saved here
                            // can still be locked again here.
                            if (My_System.忙状态控制.TestBusy_票(_myBusyState, Convert.ToInt32(_PiaoInID), ref i)
                                && i != My_System.忙状态控制.Get_本机标识())
                            {
                                return;
                            }

                            // Once the just-saved receipt holds a lock, the window counts as
                            // modifying it, matching the state a loaded receipt would have.
                            if (My_System.忙状态控制.SetBusy_票(_myBusyState, Convert.ToInt32(_PiaoInID)) == false)
                            {
                                PublicFunction.ShowErrInf("该单据正在被使用，不能调取");
                                return;
                            }
                            _WindowState = "modify";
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
                // The chosen receipt must not be held by another machine; the check runs after the
                // current receipt is saved, so the save stands even when loading is then refused.
                if (My_System.忙状态控制.TestBusy_票(_myBusyState, oPiaoIn.i_ID, ref i忙)
                    && i忙 != My_System.忙状态控制.Get_本机标识())
                {
                    return;
                }

                if (My_System.忙状态控制.SetBusy_票(_myBusyState, oPiaoIn.i_ID) == false)
                {
                    PublicFunction.ShowErrInf("该单据正在被使用，不能调取");
                    return;
                }

                setControlsEdit();
                _is_进行了直接开新单操作 = true;
                _WindowState = "modify";
                _PiaoInID = oPiaoIn.i_ID.ToString();
                _oPiaoIn = oPiaoIn;

                //以下为把供应商显示到控件上，保存时是需要的
                _oSupplier = (o_Supplier)PublicFunction.Get_OPublicInfo_1((_oPiaoIn.i_SupplierID).ToString());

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
            树型FrmDBase.father_btn_打印标签_Click(dgv_Main, false);
        }

        /// <summary>
        /// 从Excel导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_从Excel导入_Click(object sender, EventArgs e)
        {
            // Every imported line takes its stock record from the selected warehouse, so a
            // warehouse is required before importing.
            if (cb_仓库.SelectedItem == null)
            {
                PublicFunction.ShowErrInf("请先选择仓库");
                return;
            }

            Frm_LoadExcel_采购入库商品导入 frm
                = new Frm_LoadExcel_采购入库商品导入();

            frm._PiaoType = _PiaoType;

            frm.ShowDialog();

            // A cancelled or empty import leaves the grid untouched and shows no progress window.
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

                // A blank row is added after every line except the last, so for 3 imported lines
                // only 2 rows are added and no blank row is left after the final line.
                if (i装载成功总数 != frm._oZhangIns.Length - 1)
                {
                    dgv_Main.Rows.Add();
                    // RowCount - 2 is the added row, just above the grid's new-row placeholder;
                    // making it current lets the next Add_一行商品 fill it.
                    DataGridViewCell cell1 = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["商品名"];
                    dgv_Main.CurrentCell = cell1;
                }

                i装载成功总数 = i装载成功总数 + 1;

                if (frm进度条 != null)
                    frm进度条.Set_进度(frm._oZhangIns.Length, i装载成功总数);
            }

            if (frm进度条 != null)
            {
                frm进度条.Close();
                frm进度条 = null;
            }

            // Totals are recalculated once after all lines are in, not once per line.
            set_刷新合计();
        }

        /// <summary>
        /// 添加商品明细行
        /// </summary>
        /// <param name="oZhang"></param>
        private void Add_一行商品(o_Zhang_In oZhang)
        {
            int iGoodsID = oZhang.i_GoodsID;
            o_Goods oGood = (o_Goods)PublicFunction.Get_OGoods(iGoodsID.ToString());

            object[] oZhangRec = new object[4];
            oZhangRec[0] = "";
            oZhangRec[1] = cb_仓库.SelectedItem.ToString();
            oZhangRec[2] = ",";
            oZhangRec[3] = oZhang.i_GoodsID;
            // The stock lookup key is the selected warehouse, a comma, and the goods ID; warehouse
            // A and goods 17 give "A,17".
            o_NowLib oNowLib = (o_NowLib)PublicFunction.Get_ONowLib(string.Concat(oZhangRec));

            Add_一行商品(oGood, oNowLib);

            // The quantity is rounded to 4 decimal places; price and amount are written as
            // imported.
            dgv_Main.CurrentRow.Cells["数量"].Value = Math.Round(oZhang.f_Number, 4);
            dgv_Main.CurrentRow.Cells["单价"].Value = oZhang.f_Price;
            dgv_Main.CurrentRow.Cells["金额"].Value = oZhang.f_Money;
            dgv_Main.CurrentRow.Cells["备注"].Value = oZhang.s_Remark;

            // DateTime.MinValue means the sheet gave no date, so the row keeps whatever date it
            // already has.
            if (oZhang.d_Date != DateTime.MinValue)
            {
                dgv_Main.CurrentRow.Cells["日期"].Value = oZhang.d_Date;
            }

            if (oZhang.s_HandPiaoHao != "")
            {
                dgv_Main.CurrentRow.Cells["张号"].Value = oZhang.s_HandPiaoHao;
            }

            // A batch number is kept only for goods under batch control; other goods get an empty
            // batch so an unused value is never written.
            if (oGood.i_批号管理 == 1)
            {
                dgv_Main.CurrentRow.Cells["批号"].Value = oZhang.s_CheDaiHao;
            }
            else
            {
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

            // For the first row this gives -1; the swap routine is given that index as it stands.
            i上面那行 = dgv_Main.CurrentRow.Index - 1;

            do_上下行整行交换_只有序号不换(i上面那行, dgv_Main.CurrentRow.Index, "i_ID");
        }
    }
}
