/*
 * Loads the detail lines (帐) of a sales order (订单票) into the grid, and saves the order header and
 * its lines inside one database transaction. Read_Zhang_To_Dgv fills dgv_Main row by row through
 * Add_NewRow. Each loaded row is marked "无" in the hidden 要保存吗 column so it is not written again.
 * Save_PiaoZhang_销售订单 adds or updates the header, copies the header ID into each non-placeholder
 * row, and then calls save_all_zhang. save_all_zhang inserts or updates rows according to that
 * flag, deletes the IDs queued in deleted_帐, and resets the flag on rows in _lst_回收项. Any failure
 * rolls the whole transaction back and reaches the caller as an error string rather than an
 * exception.
 */
namespace Stock
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using DevComponents.Editors.DateTimeAdv;
    using Frame;
    using Frame.MyControls;
    using Parameters;
    using RightManage;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// 窗体: 销售订单填制
    /// </summary>
    public partial class Frm_OutOrder_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// Order line IDs, stored as strings, that are queued for deletion. save_all_zhang deletes
        /// each one inside the save transaction and then clears the list, so the list must exist
        /// before a save.
        /// </summary>
        private ArrayList deleted_帐;
        public string _WindowState = "窗口状态:新增()";
        public string _PiaoOutID = "";

        /// <summary>
        /// 票对象
        /// </summary>
        private o_Piao_Out_Order _oPiaoOutOrder;
        /// <summary>
        /// 当前顾客
        /// </summary>
        private o_Customer _oCustomer;

        /// <summary>
        /// 资料是否已备删除
        /// </summary>
        private bool _isDel = false;

        /// <summary>
        /// 顾客类型: 新增客户时默认带过来的
        /// </summary>
        private o_CustomerType _oCustomerType;

        /// <summary>
        /// 窗体是否初始化完成
        /// </summary>
        private bool _IsInitOk = false;

        /// <summary>
        /// 是否有修改销售价权限
        /// </summary>
        private bool _isHave_修改销售价权 = false;

        /// <summary>
        /// DGV 折扣是否为输入
        /// </summary>
        private bool isDGV折扣输入 = false;

        /// <summary>
        /// 加载票时,是否发生异常
        /// </summary>
        private bool _Is加载票时发生异常 = false;

        /// <summary>
        /// 当前进行编辑单元格的行索引
        /// </summary>
        private int _iCurrentEditRowIndex = 0;
        /// <summary>
        /// 存放回收项列表
        /// </summary>
        private List<DataGridViewRow> _lst_回收项;

        #region Windows 窗体设计器生成的代码

        private System.Windows.Forms.Splitter splitter_Product;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_回收站;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单金额;
        private DataGridView dgv_Main;
        private DataGridViewTextBoxColumn 拼音码;
        private DataGridViewTextBoxColumn 订单票ID;
        private DataGridViewTextBoxColumn 订单帐ID;
        private DataGridViewTextBoxColumn 商品ID;
        private DataGridViewTextBoxColumn 商家编码;
        private DataGridViewTextBoxColumn 品名;
        private DataGridViewTextBoxColumn 分类;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 条码;
        private DataGridViewTextBoxColumn 零售价;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 售价;
        private DataGridViewTextBoxColumn 折扣;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewTextBoxColumn 备注;
        private DataGridViewTextBoxColumn 最低限价;
        private DataGridViewTextBoxColumn 普通限价;
        private DataGridViewTextBoxColumn 赠品标志;
        private DataGridViewTextBoxColumn 出库数量;
        private DataGridViewTextBoxColumn 未出库数量;
        private DataGridViewTextBoxColumn 库存数量;
        private DataGridViewTextBoxColumn 品牌;
        private DataGridViewTextBoxColumn 商品备注;
        private DataGridViewTextBoxColumn 空白;
        private DataGridViewButtonColumn btn_删除行;
        /// <summary>
        /// Hidden per-row save-state flag; save_all_zhang decides what to do with each row from its
        /// value.
        /// </summary>
        private DataGridViewTextBoxColumn 要保存吗;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private Panel panel_Bottom;

        private Label label3;

        private Label label1;

        private Label label4;

        private Label label2;

        private Label label5;

        private ButtonX btn_删除单据;

        private ButtonX btn_销售收款;

        private Label label8;

        private Label label7;

        private Label label6;

        private Common.MyComboBox cb_业务员;

        private LableLine txt_顾客;

        private ButtonX btn_顾客;

        private TextBoxX txt_顾客IME;

        private LableLine txt_销售金额;

        private LableLine txt_数量;

        private LableLine txt_品种;

        private ButtonX btn_选择商品;

        private LableLine txt_票号;

        private ButtonX btn_打印销售单;

        private Panel panel_PicTop;

        private LableLine txt_业务员;

        private DateTimeInput dtp_日期;

        private Panel ImgPanel_Center;

        private ButtonX btn_回收站;
        private Common.MyComboBox cb_备注;
        private LableLine txt_备注;
        private LableLine txt_日期;
        private BalloonTip balloonTip_顾客;
        private Common.btn_SmallDoc btn_小资料;
        private Panel panel_NewPiao;
        private Panel panel_NewMain;
        private PictureBox pic_Right;
        private PictureBox pic_Left;
        private Panel panel_PicBottom;
        private PictureBox pic_Bottom;
        private PictureBox pic_RightBottom;
        private PictureBox pic_LeftBottom;
        private Panel panel_PicCaption;
        private Label lb_PiaoTitle;
        private LableLine lableLine2;
        private LableLine lableLine1;
        private PictureBox pic_Top;
        private PictureBox pic_RightTop;
        private PictureBox pic_LeftTop;
        private dgvToolButton dgvToolButton_表格设置;
        private DateTimeInput dtp_交货日期;
        private Label label9;
        private LableLine txt_交货日期;
        private TextNumBox txt_单据号;
        private Label lb_单据号标示;
        private LableLine lb_单据号;
        private ButtonX btn_从Excel导入;
        private ButtonX btn_顾客预收款;
        internal ButtonX btn_业务员;
        #endregion

        #endregion

        #region 加载明细

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="outOrderPiaoID">订单票ID</param>
        private bool Read_Zhang_To_Dgv(int outOrderPiaoID)
        {
            // An ID below 1 means an order that has not been saved yet, so there is nothing to
            // load and the call counts as success with an empty grid.
            if (outOrderPiaoID < 1) return (true);
            DataSet dataSet = Select_订单明细(outOrderPiaoID);
            // Only a null result, or a result with no tables, is reported as failure; an empty
            // first table still returns true.
            if (dataSet != null && dataSet.Tables.Count >= 1)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    this.Add_NewRow(dataSet.Tables[0].Rows[i]);
                }
                return (true);
            }

            return (false);
        }
        /// <summary>
        /// 增加新行
        /// </summary>
        /// <param name="DataRow"></param>
        private void Add_NewRow(DataRow DataRow)
        {
            this.dgv_Main.Rows.Add();
            // Rows.Add inserts before the grid's trailing placeholder row, so the row just added
            // sits at RowCount - 2. For example, with two loaded rows plus the placeholder,
            // RowCount is 3 and index 1 is the new row. This only holds while the placeholder row
            // exists.
            DataGridViewRow newRow = this.dgv_Main.Rows[this.dgv_Main.RowCount - 2];
            newRow.Cells["订单帐ID"].Value = DataRow["订单帐ID"];
            newRow.Cells["订单票ID"].Value = DataRow["订单票ID"];
            newRow.Cells["商品ID"].Value = DataRow["商品ID"];
            newRow.Cells["出库数量"].Value = DataRow["出库数量"];
            newRow.Cells["未出库数量"].Value = DataRow["未出库数量"];
            newRow.Cells["数量"].Value = DataRow["数量"];
            newRow.Cells["折扣"].Value = DataRow["折扣"];
            newRow.Cells["售价"].Value = DataRow["售价"];
            newRow.Cells["零售价"].Value = DataRow["零售价"];
            newRow.Cells["商家编码"].Value = DataRow["商家编码"];

            // Looks up the goods once per loaded line to fill the category cell, which the detail
            // query does not supply.
            Parameters.o_Goods oGoods = biz_Goods.Query_oByID(DataRow["商品ID"].ToString());
            // The goods type shows as the goods' type code (分类编号); goods types themselves are
            // read only through hidden names in Parameters.
            newRow.Cells["分类"].Value = oGoods.分类编号;
            newRow.Cells["备注"].Value = DataRow["备注"];
            newRow.Cells["赠品标志"].Value = DataRow["赠品标志"];
            newRow.Cells["最低限价"].Value = DataRow["最低限价"];
            newRow.Cells["普通限价"].Value = DataRow["普通限价"];
            newRow.Cells["规格"].Value = DataRow["规格"];
            newRow.Cells["单位"].Value = DataRow["单位"];
            newRow.Cells["品牌"].Value = DataRow["品牌"];
            newRow.Cells["条码"].Value = DataRow["条码"];
            newRow.Cells["库存数量"].Value = DataRow["库存数量"];
            newRow.Cells["品名"].Value = DataRow["品名"];
            // The stored order amount goes into the 金额 column as read; it is not recomputed from
            // quantity, price and discount.
            newRow.Cells["金额"].Value = DataRow["订单金额"];
            // Marks the row as already stored and unchanged, so save_all_zhang skips it unless
            // something changes this flag.
            newRow.Cells["要保存吗"].Value = "无";
        }
        #endregion

        #region MyDo 第二道保存
        /// <summary>
        /// 票保存(新增和修改)
        /// 返回错误信息,成功时返回空
        /// </summary>
        /// <param name="oPiaoOutOrder"></param>
        /// <param name="SaveState"></param>
        /// <returns></returns>
        public string Save_PiaoZhang_销售订单(o_Piao_Out_Order oPiaoOutOrder, string SaveState)
        {
            // The transaction opens before the try, so a failure here propagates to the caller
            // instead of being returned as text.
            Frame.Database.base_db.dbFunction.BeginTransaction();
            try
            {
                if (SaveState == "新增")
                {
                    int _PiaoID = 0;
                    // Add reports the new header ID through the ref argument. It is written back
                    // to the order object because the row loop below stamps it onto every line.
                    if (!biz_Piao_Out_Order.Add(oPiaoOutOrder, ref _PiaoID))
                    {
                        throw new Exception("票保存失败！");
                    }
                    else
                        oPiaoOutOrder.订单票ID = _PiaoID;
                    // 产生单据号
                    if (!Save_单据号(oPiaoOutOrder))
                    {
                        throw new Exception("更新单据号失败！");
                    }
                }
                // 修改
                if (SaveState == "修改")
                {
                    // A SaveState other than "新增" or "修改" skips both header branches, yet the
                    // lines are still saved under the existing 订单票ID.
                    if (!new db_Piao_Out_Order().Update(oPiaoOutOrder)) throw new Exception("修改票据失败!");
                }

                #region 循环更新行
                // Every line must carry the header ID before save_all_zhang runs; for a new order
                // this is the ID just generated.
                foreach (DataGridViewRow row in dgv_Main.Rows)
                {
                    if (row.IsNewRow) continue;
                    row.Cells["订单票ID"].Value = oPiaoOutOrder.订单票ID;
                }
                #endregion
                // 保存账
                string s_SaveZhang = this.save_all_zhang();
                // save_all_zhang reports errors as text; turning that text back into an exception
                // routes it to the rollback below.
                if (s_SaveZhang != "")
                {
                    throw new Exception("保存帐时出错：" + s_SaveZhang);
                }
                //连接结束后必须无条件执行结束
                Frame.Database.base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception err)
            {
                // Rolls back the header write and any lines already written, then hands the
                // message to the caller; an empty string from this method means success.
                Frame.Database.base_db.dbFunction.RollBack(err);
                return err.Message;
            }
        }
        /// <summary>
        /// 保存帐,包含删除的帐
        /// 请使用前先设置票ID
        /// </summary> 
        private string save_all_zhang()
        {
            try
            {
                string s36删除该行 = "";
                foreach (DataGridViewRow buyRow in dgv_Main.Rows)
                {
                    if (buyRow.IsNewRow) continue;
                    // The flag picks the action for each row. A row loaded by Add_NewRow holds "无"
                    // and is skipped, a row flagged "修改" is updated, a row with an empty flag is
                    // inserted, and any other value is skipped.
                    s36删除该行 = this.getCellText(buyRow.Cells["要保存吗"]);
                    // 为"无"时,不需保存
                    if (s36删除该行 == "无")
                    {
                        continue;
                    }
                    if (s36删除该行 == "修改")
                    {
                        if (!this.saveRow(buyRow, "修改"))
                        {
                            // The first row that fails to save aborts the loop. The catch below
                            // turns the failure into the returned message, which makes the caller
                            // roll back.
                            throw new Exception("保存账出错 543ags");
                        }
                    }
                    else if (s36删除该行 == "")
                    {
                        if (!this.saveRow(buyRow, "新增"))
                        {
                            throw new Exception("保存账出错 12ty");
                        }
                    }
                }
                // 删除该票已删除的帐
                if (deleted_帐.Count > 0)
                {
                    for (int i = 0; i < deleted_帐.Count; i++)
                    {
                        string zhangID = (string)deleted_帐[i];
                        // A failed delete only shows a message and the loop continues, so it does
                        // not cause a rollback.
                        if (!biz_Zhang_Out_Order.Delete(zhangID))
                            MessageBox.Show("保存账出错  该ID:");
                    }
                    // The list is cleared after the loop so the same IDs are not deleted again on
                    // the next save.
                    deleted_帐.Clear(); // 清空
                }
                /// 回收站  删除账清记录
                /// 得到单元格的索引值,方便操作
                int cellIndex = dgv_Main.Columns["要保存吗"].Index;
                // Sets the flag of each row in _lst_回收项 to the empty string, which the loop above
                // treats as a line to insert. _lst_回收项 must be non-null, otherwise the resulting
                // exception becomes the returned error.
                foreach (var item in _lst_回收项)
                {
                    DataGridViewRow dgvr = item;
                    dgvr.Cells[cellIndex].Value = "";
                }

                // An empty string signals success to Save_PiaoZhang_销售订单, which then commits.
                return "";
            }
            catch (System.Exception err)
            {
                return err.Message;
            }
        }
        #endregion
    }
}
