/*
 * Declares the fields of a WinForms editing form derived from FrmBaseSizeFrame, and its Dispose
 * override. The fields cover a DataGridView with its text and button columns, a bottom panel of
 * DotNetBar buttons, LableLine fields and labels, a split container, edge and corner PictureBoxes,
 * and two context menus. Alongside the controls are state fields: two o_Lib references, an
 * o_Piao_To, several bool flags, a row index and collections of grid rows. Dispose releases the
 * components container when managed resources are being freed, then defers to the base form.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Frame;
using Frame.MyControls;
using Parameters;
namespace Stock
{
    public partial class Frm_ToLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// Container for non-visual components; it can stay null, which is why Dispose checks it
        /// before use.
        /// </summary>
        private IContainer components;
        private DataGridView dgv_Main;
        private Panel panel_Bottom;
        private Label label5;
        private ButtonX btn_删除单据;
        private ButtonX btn_打印调库单;
        private ButtonX btn_审核;
        private Label lb_金额;
        private Label label7;
        private Label label6;
        private LableLine txt_调库金额;
        private LableLine txt_数量;
        private LableLine txt_品种;
        private ButtonX btn_选择商品;
        private LableLine lb_到仓库;
        private LableLine lb_从仓库;
        private Panel panel2;
        private Panel ImgPanel_Center;
        private Panel panel_PicTop;
        private DateTimeInput dtp_日期;
        private LableLine txt_票号;
        private Label label10;
        private Label label11;
        private Panel panel10;
        private Panel panel7;
        private Panel panel14;
        private Label lb_备注;
        private Panel panel13;
        private Label lb_PiaoTitle;
        private LableLine lableLine4;
        private LableLine lableLine5;
        private ButtonX btn_回收站;
        private ContextMenuStrip contextMenuStrip_回收站;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private MyComboBox cb_备注;
        private LableLine txt_备注;
        private LableLine lb_日期;
        private SplitContainer splitC_Main;
        private btn_SmallDoc btn_小资料;
        private ButtonX btn_商品菜单;
        private ContextMenuStrip contextMenuStrip_商品菜单;
        private ToolStripMenuItem ToolStripMenuItem_序列号;
        private ToolStripMenuItem ToolStripMenuItem_显示图片;
        private PictureBox pic_LeftTop;
        private PictureBox pic_RightTop;
        private PictureBox pic_Top;
        private PictureBox pic_Left;
        private PictureBox pic_Right;
        private PictureBox pic_LeftBottom;
        private PictureBox pic_RightBottom;
        private PictureBox pic_Bottom;
        private dgvToolButton dgvToolButton_表格设置;
        private DataGridViewTextBoxColumn 拼音码;
        private DataGridViewTextBoxColumn 帐供应商ID;
        private DataGridViewTextBoxColumn 调库票ID;
        private DataGridViewTextBoxColumn 调库帐ID;
        private DataGridViewTextBoxColumn 商品ID;
        private DataGridViewTextBoxColumn 仓库ID;
        private DataGridViewTextBoxColumn 商家编码;
        private DataGridViewTextBoxColumn 品名;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 进价;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewTextBoxColumn 副数量;
        private DataGridViewTextBoxColumn 副单位;
        private DataGridViewTextBoxColumn 批号;
        private DataGridViewTextBoxColumn 仓库;
        private DataGridViewTextBoxColumn 时间;
        private DataGridViewTextBoxColumn 序号;
        private DataGridViewTextBoxColumn 序列号;
        private DataGridViewTextBoxColumn 品牌;
        private DataGridViewTextBoxColumn 条码;
        private DataGridViewTextBoxColumn 商品备注;
        private DataGridViewTextBoxColumn 要保存吗;
        private DataGridViewTextBoxColumn 空白;
        /// <summary>
        /// The grid's only button column; every other column field is a DataGridViewTextBoxColumn.
        /// </summary>
        private DataGridViewButtonColumn btn_删除行;
        /// <summary>
        /// Public so other classes can set it; it is a string rather than the FormWindowState enum,
        /// and it starts as null.
        /// </summary>
        public string _WindowState;
        public string _PiaoToID;
        /// <summary>
        /// Public, so callers can assign both o_Lib objects directly; each starts as null.
        /// </summary>
        public o_Lib _oLibFrom;
        public o_Lib _oLibTo;
        private o_Piao_To _oPiaoTo;
        private bool _isDel;
        private bool _IsHave_进价利润查看权;
        private bool _IsHave_日期修改权;
        private bool _IsHave_单据审核权;
        private bool _IsInitOk;
        /// <summary>
        /// Starts at 0, which is also a valid row index, so this value alone does not show that no
        /// row is being edited.
        /// </summary>
        private int _iCurrentEditRowIndex;
        /// <summary>
        /// Starts null, so the list must be created before rows are added to it.
        /// </summary>
        private List<DataGridViewRow> lst_回收项;
        private FrmD_商品图片 _FrmD_商品图片;
        /// <summary>
        /// Non-generic ArrayList, so items are stored as object and need a cast when read back.
        /// </summary>
        private ArrayList deleted_帐;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call (disposing is true), not
            // from a finalizer, and only if the container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs even when components is null, so the base form always frees its own resources.
            base.Dispose(disposing);
        }
    }
}
