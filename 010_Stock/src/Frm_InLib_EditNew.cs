/*
 * Loads the line items of one inbound ticket into the dgv_Main grid and saves a ticket header plus
 * its grid lines back. Read_Zhang_To_Dgv fetches the stored lines by ticket ID and hands each one
 * to Add_NewRow, which copies it into a new grid row and, unless _WindowState marks a
 * confirm-inbound view, matches it against goods data. Save_PiaoZhang_采购新商品入库 either creates a new
 * header or re-checks an existing draft, then numbers the grid rows, stamps them with the header
 * ID and calls save_all_zhang for the lines. Both paths depend on the grid's named columns and on
 * its trailing uncommitted new row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;
using System.Collections;
using Common;
using DevComponents.Editors.DateTimeAdv;
using RightManage;

namespace Stock
{
    public partial class Frm_InLib_EditNew : FrmBaseSizeFrame
    {
        private System.Collections.ArrayList deleted_帐;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_回收站;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel ImgPanel_Center;
        private System.Windows.Forms.Panel panel_PicTop;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel ImgPanel_Left2;
        private System.Windows.Forms.Panel ImgPanel_Left1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel ImgPanel_Right2;
        private System.Windows.Forms.Panel ImgPanel_Right1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel ImgPanel_Bottom;
        private System.Windows.Forms.Panel ImgPanel_LeftBottom;
        private System.Windows.Forms.Panel ImgPanel_RightBottom;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel ImgPanel_Top;
        private System.Windows.Forms.Label lb_PiaoTitle;
        private Frame.MyControls.LableLine lableLine2;
        private Frame.MyControls.LableLine lableLine1;
        private System.Windows.Forms.Panel ImgPanel_LeftTop;
        private System.Windows.Forms.Panel ImgPanel_RightTop;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_供应商IME;
        private System.Windows.Forms.Label label4;
        private Frame.MyControls.LableLine txt_票号;
        private System.Windows.Forms.Label lb_采购员;
        private Frame.MyControls.LableLine txt_供应商;
        private System.Windows.Forms.Label lb_供应商;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_供应商;
        private System.Windows.Forms.Label label2;
        private Common.MyComboBox cb_仓库;
        private Common.MyComboBox cb_采购员;
        private Frame.MyControls.LableLine txt_采购员;
        private Frame.MyControls.LableLine txt_仓库;
        /// <summary>
        /// Central grid shared by loading and saving; cells are always addressed by column name, so
        /// renaming any column below breaks Add_NewRow and the save loop.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_回收站;
        private DevComponents.DotNetBar.ButtonX btn_删除单据;
        private DevComponents.DotNetBar.ButtonX btn_打印入库单;
        private DevComponents.DotNetBar.ButtonX btn_审核入库;
        private DevComponents.DotNetBar.ButtonX btn_选择商品;
        private Frame.MyControls.LableLine txt_金额;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Frame.MyControls.LableLine txt_数量;
        private System.Windows.Forms.Label lb_金额;
        private Frame.MyControls.LableLine txt_品种;
        private System.Windows.Forms.Label lb_备注;
        private Common.MyComboBox cb_备注;
        private Frame.MyControls.LableLine txt_备注;
        private Frame.MyControls.LableLine txt_日期;
        private DevComponents.DotNetBar.BalloonTip balloonTip_供应商;
        private Common.btn_SmallDoc btn_小资料;
        private Frame.TextNumBox txt_单据号;
        private System.Windows.Forms.Label lb_单据号标示;
        private Frame.MyControls.LableLine lb_单据号;
        private DevComponents.DotNetBar.ButtonX btn_从Excel导入;
        private System.Windows.Forms.Label label5;
        private Frame.MyControls.dgvToolButton dgvToolButton_表格设置;
        private DevComponents.DotNetBar.ButtonX btn_商品菜单;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_设置序列号;
        private System.Windows.Forms.ToolStripMenuItem 填充分类ToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btn_打印价签;
        private DevComponents.DotNetBar.ButtonX btn_选择已有商品;
        private System.Windows.Forms.Label label8;
        private Frame.MyControls.LableLine txt_重复检测;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewComboBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副数量;
        private System.Windows.Forms.DataGridViewComboBoxColumn 副单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewComboBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品资料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 预警下限;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最低限价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
        private System.Windows.Forms.DataGridViewButtonColumn btn_删除行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库帐ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 要保存吗;

        #region 初始化类
        public string _PiaoType;
        /// <summary>
        /// Compared in Add_NewRow against "采购入库确认入库"; that exact value makes loaded rows skip the
        /// Get_已存在商品 call, and any other value, null included, keeps it.
        /// </summary>
        public string _WindowState;
        public string _PiaoInID;

        public Parameters.Enum_库存初始化方式 _enum_库存初始化方式 = Parameters.Enum_库存初始化方式.新商品录入开单;

        private Parameters.o_Piao_In _oPiaoIn;
        private Parameters.o_Supplier _oSupplier;
        private bool _isDel;
        private bool _IsHave_进价利润查看权;
        private bool _IsHave_日期修改权;
        private bool _IsHave_单据审核权;
        private int _iCurrentEditRowIndex;
        private List<DataGridViewRow> lst_回收项;

        public Frm_InLib_EditNew()
        {
            // Controls must exist before their visibility can be set, so this call has to come
            // first.
            InitializeComponent();

            this.btn_选择商品.Visible = true;//正常的仓库库存移库使用此按钮
            this.btn_选择已有商品.Visible = false;//退库往仓库退库专用此按钮
        }

        /// <summary>
        /// 读取票张并添加到表格显示
        /// </summary>
        /// <param name="inPiaoID"></param>
        private void Read_Zhang_To_Dgv(int inPiaoID)
        {
            // The ticket ID is sent as a string; one DataSet holds the stored lines of that
            // ticket.
            DataSet ds票张 = new Parameters.db_Zhang_InNew().SelectBy_InPiaoID(inPiaoID.ToString());

            // A missing or table-less result leaves the grid untouched rather than throwing.
            if (ds票张 == null || ds票张.Tables.Count <= 0) return;

            DataSet ds商品资料 = null;
            // Above 100 lines, all goods are fetched once and reused as a cache for every row; at
            // 100 or fewer, the cache stays null and Add_NewRow is called with no cache for each
            // row.
            if (ds票张.Tables[0].Rows.Count > 100)
            {//防止数据量太大，导致直接影响速度>>
                ds商品资料 = new Parameters.db_Goods().SelectAll();
            }
            DataTable dt商品资料缓存 = null;
            // dt商品资料缓存 stays null when no bulk load was done, which is the signal Get_已存在商品
            // receives for small tickets.
            if (ds商品资料 != null) dt商品资料缓存 = ds商品资料.Tables[0];
            //<<防止数据量太大，导致直接影响速度

            for (int i = 0; i < ds票张.Tables[0].Rows.Count; i++)
            {
                // Rows are appended in the order the query returned them; their 序号 values are
                // copied as stored and only renumbered on save.
                Add_NewRow(ds票张.Tables[0].Rows[i], dt商品资料缓存);
            }
        }

        /// <summary>
        /// 将票张数据填充到表格新行
        /// </summary>
        /// <param name="DataRow"></param>
        /// <param name="dt_商品资料缓存">当票张有大量数据时，此参数起到直接影响打开速度的效果</param>
        private void Add_NewRow(DataRow DataRow, DataTable dt_商品资料缓存)
        {
            // Rows.Add inserts above the grid's uncommitted new row, so with that row present the
            // added row sits at Count - 2; for example, with one existing line plus the new row,
            // Count becomes 3 and index 1 is the added line.
            dgv_Main.Rows.Add();
            DataGridViewRow row;
            row = dgv_Main.Rows[dgv_Main.Rows.Count - 2];

            row.Cells["分类"].Value = DataRow["分类"];
            row.Cells["品名"].Value = DataRow["品名"];
            row.Cells["规格"].Value = DataRow["规格"];
            row.Cells["单位"].Value = DataRow["单位"];
            row.Cells["数量"].Value = DataRow["数量"];
            row.Cells["进价"].Value = DataRow["进价"];
            row.Cells["金额"].Value = DataRow["金额"];
            row.Cells["副数量"].Value = DataRow["副数量"];
            row.Cells["副单位"].Value = DataRow["副单位"];
            row.Cells["零售价"].Value = DataRow["零售价"];
            row.Cells["品牌"].Value = DataRow["品牌"];
            row.Cells["批号"].Value = DataRow["批号"];
            row.Cells["序列号"].Value = DataRow["序列号"];
            row.Cells["条码"].Value = DataRow["条码"];
            row.Cells["序号"].Value = DataRow["序号"];
            row.Cells["商家编码"].Value = DataRow["商家编码"];
            row.Cells["商品资料"].Value = DataRow["商品资料"];
            row.Cells["参考售价1"].Value = DataRow["参考售价1"];
            row.Cells["参考售价2"].Value = DataRow["参考售价2"];
            row.Cells["参考售价3"].Value = DataRow["参考售价3"];
            row.Cells["预警下限"].Value = DataRow["预警下限"];
            row.Cells["入库帐ID"].Value = DataRow["入库帐ID"];
            row.Cells["入库票ID"].Value = DataRow["入库票ID"];
            row.Cells["商品ID"].Value = DataRow["商品ID"];
            row.Cells["最低限价"].Value = DataRow["最低限价"];
            // The grid's 备注 column takes the line remark 帐备注, while the source column 备注 goes to
            // 商品备注 on the next lines, so the two names are crossed on purpose of the mapping.
            row.Cells["备注"].Value = DataRow["帐备注"];
            row.Cells["有效期"].Value = DataRow["有效期"];
            row.Cells["商品备注"].Value = DataRow["备注"];
            row.Cells["要保存吗"].Value = DataRow["要保存吗"];

            // The existing-goods lookup runs after all cells are filled, so it can read any of the
            // copied values.
            if (_WindowState != "采购入库确认入库")
            {
                Get_已存在商品(row, dt_商品资料缓存);
            }

            // Every loaded row gets this marker in 空白 after the lookup has run.
            row.Cells["空白"].Value = "★";
        }

        #endregion

        #region 方法>>
        /// <summary>
        /// 保存票据及票张
        /// </summary>
        /// <param name="oPiaoIn"></param>
        /// <param name="SaveState"></param>
        /// <returns></returns>
        public string Save_PiaoZhang_采购新商品入库(o_Piao_In oPiaoIn, string SaveState)
        {
            // The outcome is reported as a string, empty on success and the exception message on
            // any failure, so callers must test for "" rather than catch exceptions.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //新建保存>>
                if (SaveState == "保存单据")
                {
                    // A new ticket number is drawn from s_piao_in for the current date before the
                    // header is inserted.
                    oPiaoIn.票号 = Parameters.Biz_Common.SelectMaxNum("s_piao_in", Parameters.Biz_Common.CurrentDate());

                    int PiaoID = 0;
                    // Add returns the new header ID through the ref argument; it is copied into
                    // oPiaoIn so the rows below are stamped with it.
                    if (Parameters.biz_Piao_In.Add(oPiaoIn, ref PiaoID) == false) { throw new Exception("保存票张出错"); }
                    oPiaoIn.入库票ID = PiaoID;
                    // The busy lock is set only after the header exists, because it is keyed by
                    // the header ID.
                    if (Parameters.biz_BusyState.SetBusy_票(Parameters.My_System.BusyState_功能.供应商管理, oPiaoIn.入库票ID) == false) { throw new Exception("设置操作锁定状态失败"); }
                }
                //<<新建保存

                if (SaveState == "生成票据")
                {//检查是否被别的进销存串日了 嘿嘿>>
                    // Re-reads the stored header to see whether it is still a draft before its
                    // lines are overwritten.
                    o_Piao_In oPi = (o_Piao_In)Parameters.biz_Piao_In.Query_oByID(oPiaoIn.入库票ID.ToString());
                    if (oPi == null) { throw new Exception("获取单据时收到null错误"); }
                    // Any status other than 草稿 aborts the save, so a ticket removed or finished
                    // elsewhere is not written over.
                    if (oPi.票状态 != "草稿") { throw new Exception("保存出错，此单据已被别的收银员删除"); }
                    if (Parameters.biz_BusyState.SetBusy_票(Parameters.My_System.BusyState_功能.供应商管理, oPiaoIn.入库票ID) == false) { throw new Exception("上传操作锁定状态失败"); }
                }
                // A SaveState that matches neither branch goes straight to this point and saves
                // lines under the existing oPiaoIn.入库票ID.
                int i = 1;
                //先这边赋值
                foreach (DataGridViewRow dr in dgv_Main.Rows)
                {
                    // The uncommitted new row holds no data and is left out of numbering and
                    // saving.
                    if (dr.IsNewRow) continue;

                    // Renumbers from 1 in grid order; three data rows plus the new row get 序号 1, 2
                    // and 3.
                    dr.Cells["序号"].Value = i++;
                    dr.Cells["入库票ID"].Value = oPiaoIn.入库票ID;
                }

                // save_all_zhang reports its own errors as a non-empty string, which is turned
                // into an exception here so the catch below logs it.
                string re = save_all_zhang();
                if (re != "") { throw new Exception("保存的时候出现了以下错误：" + re); }
                this.Cursor = Cursors.Default;
                return "";
            }
            catch (Exception err)
            {
                // The message is written to the log and then handed back as the method's result.
                Frame.SaveLog.Write_Sql(err.Message);
                return err.Message;
            }
        }

        #endregion
    }
}
