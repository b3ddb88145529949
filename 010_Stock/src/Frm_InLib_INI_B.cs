/*
 * Windows Forms logic for a stock-in document that loads the document's detail rows from the
 * database into the dgv_Main grid and writes them back. Saving runs in one database transaction:
 * in the add mode it inserts the header, takes the new ID and updates stock; in the modify mode it
 * updates the header. Both modes then renumber the grid rows, save each row flagged as changed and
 * mark the document saved. Any failed step throws inside the try block, so the transaction is
 * rolled back and the error text is returned instead of "".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using DevComponents.DotNetBar;

using System.Drawing.Drawing2D;
using Common;

namespace Stock
{
    /// <summary>
    /// 入库单处理窗体    
    /// </summary>
    public partial class Frm_InLib_INI_B : Frame.FrmBaseSizeFrame
    {
        #region      //0.控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Bottom;
        private DevComponents.DotNetBar.ButtonX btn_删除单据;
        private DevComponents.DotNetBar.ButtonX btn_打印入库单;
        private DevComponents.DotNetBar.ButtonX btn_审核入库;
        private Frame.MyControls.dgvToolButton dgvToolButton_表格设置;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_商品菜单;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_显示图片;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel ImgPanel_Center;
        private System.Windows.Forms.DataGridView dgv_Main;
        private System.Windows.Forms.Panel panel_PicTop;
        private Frame.TextNumBox txt_单据号;
        private System.Windows.Forms.Label lb_单据号标示;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        private System.Windows.Forms.Label label4;
        private Frame.MyControls.LableLine txt_票号;
        private Frame.MyControls.LableLine txt_日期;
        private Frame.MyControls.LableLine lb_单据号;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Common.MyComboBox cb_仓库;
        private Frame.MyControls.LableLine txt_仓库;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox pic_Left;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pic_Right;
        private System.Windows.Forms.Panel panel14;
        private Frame.MyControls.LableLine txt_金额;
        private DevComponents.DotNetBar.ButtonX btn_商品菜单;
        private Common.btn_SmallDoc btn_小资料;
        private Common.MyComboBox cb_备注;
        private System.Windows.Forms.PictureBox pic_RightBottom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pic_LeftBottom;
        private Frame.MyControls.LableLine txt_备注;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private Frame.MyControls.LableLine txt_数量;
        private Frame.MyControls.LableLine txt_品种;
        private System.Windows.Forms.Label lb_金额;
        private System.Windows.Forms.PictureBox pic_Bottom;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lb_PiaoTitle;
        private Frame.MyControls.LableLine lableLine2;
        private Frame.MyControls.LableLine lableLine1;
        private System.Windows.Forms.PictureBox pic_RightTop;
        private System.Windows.Forms.PictureBox pic_LeftTop;
        private System.Windows.Forms.PictureBox pic_Top;
        private DevComponents.DotNetBar.ButtonX btn_打印价签;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_按金额计算单价;
        private System.Windows.Forms.ToolStripMenuItem 上移ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下移ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库帐ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
        private System.Windows.Forms.DataGridViewButtonColumn btn_删除行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 要保存吗;
        #endregion //0.控件

        #region      //1.变量和属性
        public string _WindowState = ""; //点击单据行时的状态(begin为没有打开，start为已打开)
        public string _PiaoInID = "";//当前票ID号（表的自动编写ID），""表示新增，非""则修改
        /// <summary>
        /// Save_PiaoZhang_采购入库 works on the object passed to it, while the stock update inside it
        /// reads the ID from this field, so the two must refer to the same document.
        /// </summary>
        private Parameters.o_Piao_In _oPiaoIn;//内存中保存的入库对象
        private bool _isDel = false;//是否删除,self_删除保存时，不提示必保存的项目  Has_del_piao 有删除单据时，不提示是否退出      

        private bool _IsHave_进价利润查看权 = false;//利润查看权
        private bool _IsHave_日期修改权 = false;//日期修改权

        private bool _IsHave_单据审核权 = false;/*是否有单据审核权限*/

        private bool _Is_InitOk = false;/*界面是否初始化完毕*/
        private string _PiaoType = "采购入库";/*入库票类型*/

        /// <summary>
        /// 当前功能的繁忙状态(加载、修改、浏览)
        /// </summary>
        private Parameters.My_System.BusyState_功能 _myBusyState;/*系统当前状态*/
        /// <summary>
        /// Row index kept for the context-menu commands, such as moving rows up or down, so they
        /// act on the row last edited.
        /// </summary>
        private int _iCurrentEditRowIndex;/*当前编辑行(用于高级菜单)*/
        private Common.FrmD_商品图片 _FrmD_商品图片;
        #endregion //1.变量

        #region   //2.主窗体控制

        /// <summary>
        /// 从数据库里读入明细帐
        /// </summary>/
        private void Read_Zhang_To_Dgv(int inPiaoID)
        {
            // QueryZhang returns an object that is cast to DataSet and filtered by the document ID
            // turned into a string.
            DataSet myDs = (DataSet)QueryZhang(new Parameters.db_Zhang_In(), inPiaoID.ToString());//获得DataSet
            // When the query gives null or a DataSet with no tables, the method returns before the
            // grid is cleared, so the rows already shown stay in place.
            if (myDs == null) { return; }
            if ((myDs.Tables.Count < 1)) { return; }

            // The grid is cleared only after data is confirmed, so a reload replaces rows rather
            // than appending duplicates.
            dgv_Main.Rows.Clear();

            for (int i = 0; i < myDs.Tables[0].Rows.Count; i++)
            {
                // Rows are appended in the order the first table returns them, so grid order
                // follows query order.
                Add_NewRow(myDs.Tables[0].Rows[i]);
            }
        }
        /// <summary>
        /// 添加新行至最后名细行
        /// </summary> 
        private void Add_NewRow(DataRow DataRow_)
        {
            // Rows.Add() returns the index of the appended empty row, which is then filled cell by
            // cell.
            int i = dgv_Main.Rows.Add();
            DataGridViewRow myRow = dgv_Main.Rows[i];//获得新行

            // Most cells copy the DataRow column of the same name, so the grid and the query
            // result must share these column names or the indexer throws; the cell at
            // GetString(2176) instead reads column GetString(8782).
            myRow.Cells[GetString(2932)].Value = DataRow_[GetString(2932)];
            myRow.Cells[GetString(8732)].Value = DataRow_[GetString(8732)];//商品ID
            myRow.Cells[GetString(8722)].Value = DataRow_[GetString(8722)];//商家编码
            myRow.Cells[GetString(2896)].Value = DataRow_[GetString(2896)];//品名
            myRow.Cells[GetString(2968)].Value = DataRow_[GetString(2968)];//分类
            myRow.Cells[GetString(28826)].Value = DataRow_[GetString(28826)];
            myRow.Cells[GetString(8856)].Value = DataRow_[GetString(8856)];//数量
            myRow.Cells[GetString(8742)].Value = DataRow_[GetString(8742)];//单位
            myRow.Cells[GetString(2874)].Value = DataRow_[GetString(2874)];//进价        

            myRow.Cells[GetString(8770)].Value = DataRow_[GetString(8770)];//金额        

            myRow.Cells[GetString(8848)].Value = DataRow_[GetString(8848)];
            myRow.Cells[GetString(2176)].Value = DataRow_[GetString(8782)];//副单位
            myRow.Cells[GetString(28812)].Value = DataRow_[GetString(28812)];//品牌
            myRow.Cells[GetString(2914)].Value = DataRow_[GetString(2914)];//条码
            myRow.Cells[GetString(5354)].Value = DataRow_[GetString(5354)];//商品备注      
            myRow.Cells[GetString(8714)].Value = DataRow_[GetString(8714)];//备注
            myRow.Cells[GetString(8622)].Value = DataRow_[GetString(8622)];//空白
            myRow.Cells[GetString(2950)].Value = DataRow_[GetString(2950)];
            // Every loaded row gets the GetString(3010) state, which the save loop treats as
            // unchanged unless renumbering alters the row.
            myRow.Cells[GetString(8908)].Value = GetString(3010);

        }
        /// <summary>
        /// 对象内存中的入库单据写入数据库
        /// </summary>
        public string Save_PiaoZhang_采购入库(Parameters.o_Piao_In oPiaoIn, string SaveState)
        {
            // BeginTransaction is called before the try block, so only failures after it reach the
            // rollback in the catch.
            BeginTransaction(GetDbHelper());
            try
            {
                // SaveState picks the branch by matching GetString(2762) (insert path) or
                // GetString(2692) (update path); any other value skips both and goes straight to
                // renumbering and row saving.
                if (SaveState == GetString(2762))
                {
                    // The trader is set on the object before Add so the inserted header already
                    // carries it.
                    SetTrader(oPiaoIn, FormatText(GetString(16998), GetUserName()));//交易员
                    int myInPiaoID = 0;//入库票ID);

                    //1.写入采购入库单票
                    if (Parameters.biz_Piao_In.Add(oPiaoIn, ref myInPiaoID) == false) { throw new Exception(GetString(14662)); }//如果没有成功保存，则退出
                    // biz_Piao_In.Add fills myInPiaoID by ref, and storing it in the object gives
                    // the renumbering and save-state steps the new document ID.
                    SetPiaoID(oPiaoIn, myInPiaoID);//单据编号


                    //2.修改库存
                    if (UpdateStock(_myBusyState, GetPiaoID(_oPiaoIn)) == false) { throw new Exception(GetString(16420)); }
                }


                //修改采购入库单票;
                if (SaveState == GetString(2692))
                {
                    if (UpdatePiaoIn(oPiaoIn) == false) { throw new Exception(GetString(14704)); }
                }

                //3.重排序号
                int i = 1;
                // Rows are numbered from 1 in grid order, skipping the editor's new row.
                foreach (DataGridViewRow myRow in dgv_Main.Rows)
                {
                    if (myRow.IsNewRow) { continue; }
                    // Each real row gets the document ID before any skip check, so rows left
                    // unsaved still carry the new ID in the grid.
                    myRow.Cells[GetString(28826)].Value = GetPiaoID(oPiaoIn);
                    // A row with a DBNull sequence still uses up a number: with rows [1, null, 5],
                    // i goes 1, 2, 3 and the third row becomes 3.
                    if (myRow.Cells[GetString(8848)].Value == System.DBNull.Value) { i++; continue; }//空行
                    // With stored sequences 1 and 3, the first row matches i=1 and is left alone;
                    // the second does not match i=2, so it is set to 2 and falls through to the
                    // state check.
                    if (Convert.ToInt32(myRow.Cells[GetString(8848)].Value) == i) { i++; continue; }//相同，则不更新
                    else { myRow.Cells[GetString(8848)].Value = i++; }//不相同，则更新
                    // Only a renumbered row whose state is GetString(3010) is switched to
                    // GetString(2692) so save_all_zhang picks it up; other states are kept as they
                    // are.
                    if (myRow.Cells[GetString(8908)].Value == null) { continue; }
                    if (false == (myRow.Cells[GetString(8908)].Value.ToString() == GetString(3010))) { continue; }
                    myRow.Cells[GetString(8908)].Value = GetString(2692);
                }

                //4.修改或增加明细行
                string outputs = save_all_zhang();
                // A non-empty result is thrown so the whole document, header included, is rolled
                // back.
                if (outputs != "") { throw new Exception(JoinText(GetString(27474), outputs)); }//如果有错则退出

                //5.将入库单据的保存状态改为已保存
                string Re_ = (string)UpdateSaveState(new Parameters.db_Piao_In(), GetPiaoID(oPiaoIn));
                if (Re_ != "") { throw new Exception(Re_); }
                // Commit is the only path that returns "", so callers treat an empty string as
                // success.
                CommitTransaction(GetDbHelper());
                return "";
            }
            catch (Exception ex)
            {
                // The exception is passed along with the rollback call, and its message becomes
                // the return value.
                RollbackTransaction(GetDbHelper(), ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// 保存明细帐
        /// </summary>/        
        private string save_all_zhang()
        {
            try
            {
                // Rows are saved one at a time in grid order; the first error stops the loop.
                foreach (DataGridViewRow myRow in dgv_Main.Rows)
                {
                    if (myRow.IsNewRow) { continue; }
                    // The state cell is read as text, so only rows whose text equals
                    // GetString(2692) go on to be saved.
                    string stateStr = getCellText(myRow.Cells[GetString(8908)]);
                    if (stateStr != GetString(2692)) { continue; }//未修改，则不操作
                    string Re_;
                    if (stateStr == GetString(3010)) { continue; }
                    else { Re_ = saveRow(myRow, GetString(2692)); }//正常则继续                   
                    // The row error is prefixed and thrown so that the catch turns it into the
                    // returned message.
                    if (Re_ != "") { throw new Exception(JoinText(GetString(28884), Re_)); }//如果有错则退出
                }
                return "";
            }
            catch (Exception ex)
            {
                // Errors are returned as text, not thrown, and the caller rethrows any non-empty
                // text to roll back the transaction.
                return ex.Message;
            }
        }

        #endregion //2.主窗体控制
    }
}
