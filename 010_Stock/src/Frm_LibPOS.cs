/*
 * Part of the point-of-sale form: it loads a sales ticket's stored entries into the dgv_Main grid
 * and writes the ticket and its grid rows back to the database. Each grid row carries a marker in
 * its 要保存吗 cell that tells save_all_zhang what to do with it. Rows loaded by Read_Zhang_To_Dgv are
 * marked so they are skipped. Save_PiaoZhang_销售出库 creates the ticket or checks that it still
 * exists, stamps its ID onto every row, then calls save_all_zhang. save_all_zhang saves the rows
 * and finally deletes the entries queued in deleted_帐. Errors are returned as a message string,
 * and an empty string means success.
 */
using System;
using System.Collections;
using System.Drawing.Printing;

using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Frame;
using Parameters;
using System.Data;
using Common;
using DevComponents.DotNetBar;
using RightManage;
using Finance;//结算处使用
namespace Stock
{
    public partial class Frm_LibPOS : FrmBaseFrame
    {

        /// <summary>
        /// 被删的单子,对应数据文件,要退回
        /// </summary>
        private ArrayList deleted_帐 = new ArrayList();

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Goods;
        private Frame.MyControls.LableLine txt_单号;
        private DevComponents.DotNetBar.ButtonX btn_改单价;
        private DevComponents.DotNetBar.ButtonX btn_改数量;
        private DevComponents.DotNetBar.ButtonX btn_钱箱;
        private DevComponents.DotNetBar.ButtonX btn_收款;
        private DevComponents.DotNetBar.ButtonX btn_调单;
        private DevComponents.DotNetBar.ButtonX btn_挂单;
        private Frame.MyControls.LableLine txt_顾客;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private Common.MyComboBox cb_仓库;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        private Common.MyComboBox cb_业务员;
        private Frame.MyControls.LableLine txt_积分;
        private DevComponents.DotNetBar.LabelX labelX6;
        private Frame.MyControls.LableLine txt_折扣;
        private DevComponents.DotNetBar.LabelX lb_折扣;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_商品编码;
        private System.Windows.Forms.DataGridView dgv_Main;
        private DevComponents.DotNetBar.PanelEx panel_Title;
        private DevComponents.DotNetBar.ButtonX btn_顾客;
        private DevComponents.DotNetBar.PanelEx panel_Buttons;
        private DevComponents.DotNetBar.PanelEx panel_Input;
        private System.Windows.Forms.Panel panel_SellList;
        private System.Windows.Forms.Panel panel_GoodsList;
        private System.Windows.Forms.CheckBox chk_显示提示;
        private DevComponents.DotNetBar.ButtonX btn_退出;
        private DevComponents.DotNetBar.ButtonX btn_全清;
        private DevComponents.DotNetBar.ButtonX btn_重打;
        private DevComponents.DotNetBar.ButtonX btn_POS设置;
        private Frame.MyControls.LableLine txt_仓库;
        private DevComponents.DotNetBar.ButtonX btn_赠品;
        private DevComponents.DotNetBar.ButtonX btn_反审核;
        private System.Windows.Forms.Label lb_状态;
        private DevComponents.DotNetBar.ButtonX btn_切换退货状态;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX lb_总数量;
        private Frame.MyControls.LableLine txt_总数量;
        private Frame.MyControls.LableLine txt_总金额;
        private DevComponents.DotNetBar.LabelX lb_应收额;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_备注;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private System.Windows.Forms.Label lb_电子称模式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐供应商ID;
        /// <summary>
        /// This column is overwritten with the ticket's ID on every row by Save_PiaoZhang_销售出库
        /// before any row is saved.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售帐ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 赠品标志;
        private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
        /// <summary>
        /// This marker column drives save_all_zhang. "结账" rows are skipped, "出单" rows are saved
        /// with "edit", and empty rows are saved with "news". Any other value is left unsaved.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 要保存吗;
        private System.Windows.Forms.DataGridViewTextBoxColumn 不计算库存;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn _库存ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn _商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn _仓库ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn _编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn _品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn _规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价_选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn _单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn _数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn _零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn _批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否特价商品;
        internal DevComponents.DotNetBar.ButtonX btn_业务员;
        private string _WindowState;
        private Parameters.o_Piao_Out _oPiaoOut;
        private Parameters.o_Customer _oCustomer;
        private bool _IsHave_低于进价销售权;
        private bool _IsHave_低于普通限价销售权;
        private bool _IsHave_赠品销售权;
        private bool _IsHave_修改销售价权;
        private bool _IsHave_反审核权;
        private bool _IsHave_重复打印;
        private POSGlobalKey _postKey;
        private string _str_隐藏列;
        private bool _is_电子秤商品_当前商品;
        private decimal _deci_电子称总金额_当前商品;
        private decimal _deci_电子称单价_当前商品;
        private PrintDocument _printDoc;

        #region 子程序

        /// <summary>
        /// Appends to dgv_Main every stored entry whose 销售票ID equals outPiaoID, in the order the
        /// query returns them. Existing grid rows are not cleared first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Read_Zhang_To_Dgv(int outPiaoID)
        {
            DataSet _ds = new DataSet();
            int i;

            // The condition is built by concatenating the integer ID, so for an ID of 42 the
            // filter is 销售票ID=42.
            _ds = new db_Zhang_Out().SelectByCond("销售票ID=" + outPiaoID);
            // A null result or one with no tables leaves the grid untouched. A table with zero
            // rows simply adds nothing.
            if (_ds == null || _ds.Tables.Count < 1) { return; }

            for (i = 0; i < _ds.Tables[0].Rows.Count; i++)
            {
                // Each row goes through Add_NewRow, which marks it as already stored.
                Add_NewRow(_ds.Tables[0].Rows[i]);
            }
        }

        /// <summary>
        /// 增加一行到dgv_Main,数据来自数据行
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Add_NewRow(DataRow DataRow)
        {
            DataGridViewRow _row;

            // Only grid columns whose name also exists in the source table get a value. Any other
            // cells stay empty.
            dgv_Main.Rows.Add();
            _row = dgv_Main.Rows[dgv_Main.RowCount - 1];
            foreach (DataGridViewColumn _col in dgv_Main.Columns)
            {
                // The 要保存吗 column is excluded so a value in the source cannot override the marker
                // set below.
                if (_col.Name != "要保存吗" && DataRow.Table.Columns.Contains(_col.Name))
                {
                    _row.Cells[_col.Name].Value = DataRow[_col.Name];
                }
            }
            // Rows marked "结账" are skipped by save_all_zhang, so loaded entries are not written
            // back again.
            _row.Cells["要保存吗"].Value = "结账";
        }

        #region 数据库保存与读取

        /// <summary>
        /// Returns "" on success or the error text otherwise. SaveState "开始" creates a new POS
        /// ticket first, and "出单" requires that the ticket already exists. With any other SaveState
        /// value, only the row stamping and saving run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Save_PiaoZhang_销售出库(Parameters.o_Piao_Out oPiaoOut, string SaveState)
        {
            int _int_outPiaoID;
            // The wait cursor is reset on both the success path and the catch path.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (SaveState == (string)"开始")
                {
                    // Passed by ref to Add, which is expected to fill in the new ticket's ID.
                    _int_outPiaoID = 0;
                    oPiaoOut.销售方式 = (string)"POS";

                    // A failed add is thrown and ends up as the returned message, so no rows are
                    // saved.
                    if (!Parameters.biz_Piao_Out.Add(oPiaoOut, ref _int_outPiaoID))
                    {
                        throw new Exception((string)"添加销售票失败,可能原因:数据工具箱中心失败;多个客户端访问数据库.");
                    }
                    // The new ID is written back onto the caller's object, so later calls with
                    // "出单" on the same object pass the check below.
                    oPiaoOut.销售票ID = _int_outPiaoID;

                    //检查对应出入货单是否已被审核,有可能开单同时别人已审核此单,并开单库存与可用量已不正确
                    if (oPiaoOut.票状态 == "销售出库")
                    {
                        throw new Exception((string)"本单已被审核.");
                    }
                }

                //检查数据是否正确，一切将要保存入数据库的数据检查均放此
                if (SaveState == (string)"出单")
                {
                    // An ID below 1 means no ticket was ever created, for example when "开始" never
                    // ran for this object.
                    if (oPiaoOut.销售票ID < 1)
                    { throw new System.Exception((string)"没有明细不让出."); }
                    // The ticket is re-read by ID, and saving stops if it no longer exists in the
                    // database.
                    if (Parameters.biz_Piao_Out.Query_oByID(oPiaoOut.销售票ID.ToString()) == null)
                    {
                        throw new Exception((string)"出单失败：数据行重复; None 正在另外界面修改/删除本单.");
                    }
                }

                #region 所有行填销售票ID
                // Every real row, including rows loaded as "结账", gets the current ticket ID. The
                // grid's placeholder new row is skipped.
                foreach (DataGridViewRow dgvRow in dgv_Main.Rows)
                {
                    if (dgvRow.IsNewRow)
                    {
                        continue;
                    }
                    dgvRow.Cells["销售票ID"].Value = oPiaoOut.销售票ID;
                }
                #endregion
                // save_all_zhang reports failure as non-empty text, which is rethrown with a
                // prefix and returned through the catch below.
                string _result = save_all_zhang();
                if (_result != (string)"")
                {
                    throw new Exception((string)("写H帐失败代码= " + _result));
                }
                this.Cursor = Cursors.Default;
                return (string)"";
            }
            catch (Exception e)
            {
                // The message is logged and returned rather than rethrown, so callers must compare
                // the result with "".
                this.Cursor = Cursors.Default; Frame.SaveLog.Write_App(e.Message);
                return (string)e.Message;
            }
        }

        /// <summary>
        /// 保存帐到数据库,两个帐数据文件
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string save_all_zhang()
        {
            string _str_process;

            try
            {
                #region 保存每行
                foreach (DataGridViewRow dgvRow in dgv_Main.Rows)
                {
                    if (dgvRow.IsNewRow)
                    {
                        continue;
                    }
                    // The marker text read here selects one of three cases: skip, edit or new.
                    _str_process = getCellText(dgvRow.Cells["要保存吗"]);

                    if (_str_process == (string)"结账")
                    {
                        continue;
                    }
                    if (_str_process == (string)"出单")
                    {
                        if (!saveRow(dgvRow, "edit"))
                        {//审核一行
                            // Throwing here stops the remaining rows and the deletion step. Rows
                            // already saved stay saved, and deleted_帐 keeps its entries.
                            throw new Exception((string)"保存分录失败.");
                        }
                    }
                    else if (_str_process == "")
                    {
                        // Rows with no marker, such as those added after scanning, are saved as
                        // new entries.
                        if (!saveRow(dgvRow, "news"))
                        {///直接增加
                            throw new Exception((string)"扫描后增加保存分录失败.");
                        }
                    }
                }
                #endregion

                #region 所有删了的写H表
                // Deletions run only after every row has been saved without error.
                if (deleted_帐.Count > 0)
                {
                    for (int i = 0; i < deleted_帐.Count; i++)
                    {
                        string _str = (string)deleted_帐[i];
                        // A failed delete only shows a message box and the loop continues. The
                        // method still returns "" for it.
                        if (!new db_Zhang_Out().Delete(_str))
                        {
                            MessageBox.Show((string)"被删的分录写历史失败.");
                        }
                    }
                    // The list is cleared after every key has been tried, so keys whose delete
                    // failed are dropped too.
                    deleted_帐.Clear();
                }
                #endregion
            }
            catch (Exception e)
            {
                // Any exception, from saveRow or the delete calls, becomes the returned message.
                return (string)e.Message;
            }
            return (string)"";
        }
        #endregion

        #endregion
    }
}
