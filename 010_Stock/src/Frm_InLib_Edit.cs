/*
 * Declares the controls and working state of a Windows Forms editing form derived from
 * Frame.FrmBaseSizeFrame. The controls include a main DataGridView with its column fields, combo
 * boxes, label-line fields, buttons, context menus and picture boxes. The remaining fields hold
 * document identifiers, permission flags, busy and initialization flags, the row being edited and
 * a list of rows. The Dispose override releases the designer's component container before handing
 * off to the base form's disposal.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Finance;
using Frame;
using Parameters;//参数类
using RightManage;
using Common;
namespace Stock
{
    public partial class Frm_InLib_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when managed
        /// disposal is requested and it has actually been created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_回收站;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private DevComponents.DotNetBar.ButtonX btn_回收站;
        private DevComponents.DotNetBar.ButtonX btn_删除单据;
        private DevComponents.DotNetBar.ButtonX btn_打印入库单;
        private DevComponents.DotNetBar.ButtonX btn_审核入库;
        private DevComponents.DotNetBar.BalloonTip balloonTip_供应商;
        private Frame.MyControls.dgvToolButton dgvToolButton_表格设置;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_商品菜单;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_序列号;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_显示图片;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel ImgPanel_Center;
        private DevComponents.DotNetBar.ButtonX btn_选择商品;
        /// <summary>
        /// Main grid of the form; the column fields declared further down belong to it.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_Main;
        private System.Windows.Forms.Panel panel_PicTop;
        private Frame.TextNumBox txt_单据号;
        private System.Windows.Forms.Label lb_单据号标示;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        private System.Windows.Forms.Label label4;
        private Frame.MyControls.LableLine txt_票号;
        private Frame.MyControls.LableLine txt_日期;
        private System.Windows.Forms.Label lb_采购员;
        private Frame.MyControls.LableLine lb_单据号;
        private Frame.MyControls.LableLine txt_供应商;
        private System.Windows.Forms.Label lb_供应商;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_供应商;
        private System.Windows.Forms.Label label2;
        private Common.MyComboBox cb_仓库;
        private Common.MyComboBox cb_采购员;
        private Frame.MyControls.LableLine txt_采购员;
        private Frame.MyControls.LableLine txt_仓库;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_供应商IME;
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
        private DevComponents.DotNetBar.ButtonX btn_新单;
        private DevComponents.DotNetBar.ButtonX btn_调单;
        private DevComponents.DotNetBar.ButtonX btn_打印价签;
        private DevComponents.DotNetBar.ButtonX btn_从Excel导入;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_按金额计算单价;
        private System.Windows.Forms.ToolStripMenuItem 上移ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下移ToolStripMenuItem;
        /// <summary>
        /// Declared internal rather than private, so code elsewhere in the same assembly can reach
        /// this button and the menu below it, unlike the other controls here.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX btn_更多功能;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip_更多功能;
        private System.Windows.Forms.ToolStripMenuItem btnI_反审核当前单据;
        /// <summary>
        /// The grid column fields from here to 要保存吗 number twenty-six: twenty-five text box columns
        /// and one button column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
        /// <summary>
        /// The only button column among the grid columns; each row shows it as a clickable cell
        /// rather than editable text.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn btn_删除行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 要保存吗;

        /// <summary>
        /// An untyped ArrayList, so its elements come back as object and must be cast to their real
        /// type when read.
        /// </summary>
        System.Collections.ArrayList deleted_帐;
        /// <summary>
        /// 票类型
        /// </summary>
        public string _PiaoType;
        /// <summary>
        /// 更改当前票状态的参数  
        /// </summary>
        public string _WindowState;
        /// <summary>
        /// 加载票的元素
        /// </summary>
        public string _PiaoInID;
        /// <summary>
        /// 标示进了直接开新单的操作后，一些初始化被执行过，如单据索引
        /// </summary>
        public bool _is_进行了直接开新单操作;
        /// <summary>
        /// 当前票操作对象
        /// </summary>
        o_Piao_In _oPiaoIn;
        /// <summary>
        /// Held at form level alongside the document object, so both stay available across the
        /// form's event handlers.
        /// </summary>
        o_Supplier _oSupplier;
        /// <summary>
        /// A bool field with no initializer, so it starts as false.
        /// </summary>
        private bool _isDel;
        /// <summary>
        /// 标示进货价是否可以查看权限
        /// </summary>
        private bool _IsHave_进价利润查看权;
        /// <summary>
        /// Like the permission flag above it, this and the next flag start as false until set, so a
        /// permission check made before they are set finds no right granted.
        /// </summary>
        private bool _IsHave_日期修改权;
        private bool _IsHave_单据审核权;
        /// <summary>
        /// Starts false, so any check of it made before it is set treats the form as not yet
        /// initialized.
        /// </summary>
        private bool _Is_InitOk=false;//标示是否初始化完成

        //这两个参数是为了管理界面忙性质进程的标示而创建的，逐渐应该会普遍使用到每个界面中
        Parameters.My_System.BusyState_功能 _myBusyState;
        /// <summary>
        /// Starts false and is only true after it has been set, so a check made before any load
        /// reads it as no failure.
        /// </summary>
        bool _Is加载票时发生异常;//当加载票发生异常后，这个为真
        
        /// <summary>
        /// An int field that reads 0 until assigned, and 0 is also the index of the grid's first
        /// row.
        /// </summary>
        int _iCurrentEditRowIndex;//记录当前行，以备离开时检查品种
        /// <summary>
        /// Has no initializer, so it is null until a list is assigned to it.
        /// </summary>
        private List<DataGridViewRow> lst_回收项;
        /// <summary>
        /// Holds a reference to a picture dialog so the same instance can be reached again instead
        /// of only a local copy.
        /// </summary>
        private Common.FrmD_商品图片 _FrmD_商品图片;

        /// <summary>
        /// The disposing argument is true when called through Dispose() and false when called from
        /// a finalizer; managed components are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose designer never created the container, so there is
            // nothing to dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, including when the container was skipped, so the base form
            // always releases its own resources after this class's cleanup.
            base.Dispose(disposing);
        }
    }
}
