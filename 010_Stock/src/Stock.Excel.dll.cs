/*
 * Declares part of a Windows Forms form class derived from Frame.FrmBaseSizeFrame. It holds the
 * fields for its child controls (a grid with its columns, buttons, combo boxes, labels, panels,
 * picture boxes and menu items) and fields for per-form state. It also holds a Dispose override
 * that releases the component container before handing off to the base class.
 */
namespace Stock
{
public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
{
	/// <summary>
	/// Container for components tied to the form's lifetime; the Dispose override below releases
	/// it, and everything added to it, when the form is disposed.
	/// </summary>
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Main grid; the column fields declared further down are typed for a DataGridView.
	/// </summary>
	private System.Windows.Forms.DataGridView dgv_Main;
	private System.Windows.Forms.Panel panel_Bottom;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label2;
	/// <summary>
	/// Buttons, labels, combo boxes and menu items come from several libraries: Windows Forms,
	/// DevComponents.DotNetBar, and the Common and Frame namespaces.
	/// </summary>
	private DevComponents.DotNetBar.ButtonX btn_删除单据;
	private DevComponents.DotNetBar.ButtonX btn_销售收款;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label6;
	private Common.MyComboBox cb_业务员;
	private Frame.MyControls.LableLine txt_顾客;
	private DevComponents.DotNetBar.ButtonX btn_顾客;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_顾客IME;
	private Frame.MyControls.LableLine txt_销售金额;
	private Frame.MyControls.LableLine txt_数量;
	private Frame.MyControls.LableLine txt_品种;
	private DevComponents.DotNetBar.ButtonX btn_选择商品;
	private Frame.MyControls.LableLine txt_票号;
	private DevComponents.DotNetBar.ButtonX btn_打印销售单;
	private System.Windows.Forms.Panel panel_PicTop;
	private Frame.MyControls.LableLine txt_业务员;
	private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
	private System.Windows.Forms.Panel ImgPanel_Center;
	private DevComponents.DotNetBar.ButtonX btn_回收站;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip_回收站;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
	private Common.MyComboBox cb_备注;
	private Frame.MyControls.LableLine txt_备注;
	private Frame.MyControls.LableLine txt_日期;
	private DevComponents.DotNetBar.BalloonTip balloonTip_顾客;
	private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_赠品;
	private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_非赠品;
	private DevComponents.DotNetBar.ButtonX btn_商品菜单;
	private Common.btn_SmallDoc btn_小资料;
	private Frame.TextNumBox txt_单据号;
	private System.Windows.Forms.Label label9;
	private Frame.MyControls.LableLine lb_单据号;
	private System.Windows.Forms.Panel panel_NewPiao;
	private System.Windows.Forms.Panel panel_NewMain;
	private System.Windows.Forms.PictureBox pic_Right;
	private System.Windows.Forms.PictureBox pic_Left;
	private System.Windows.Forms.Panel panel_PicBottom;
	private System.Windows.Forms.PictureBox pic_Bottom;
	private System.Windows.Forms.PictureBox pic_RightBottom;
	private System.Windows.Forms.PictureBox pic_LeftBottom;
	private System.Windows.Forms.Panel panel_PicCaption;
	private System.Windows.Forms.Label lb_PiaoTitle;
	private Frame.MyControls.LableLine lableLine2;
	private Frame.MyControls.LableLine lableLine1;
	private System.Windows.Forms.PictureBox pic_Top;
	private System.Windows.Forms.PictureBox pic_RightTop;
	private System.Windows.Forms.PictureBox pic_LeftTop;
	private Frame.MyControls.dgvToolButton dgvToolButton_表格设置;
	private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_序列号;
	private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_显示图片;
	private DevComponents.DotNetBar.ButtonX btn_订单无批次单品;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_售价;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_参考售价;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_特价;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_普通限价;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_最低限价;
	private DevComponents.DotNetBar.ButtonX btn_按统一单价类型销售;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_选择销售价格;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_参考价2;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_参考价3;
	private DevComponents.DotNetBar.ButtonX btn_调单;
	private DevComponents.DotNetBar.ButtonX btn_新单;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip_商品菜单;
	private DevComponents.DotNetBar.ButtonX btn_用序列号选商品;
	private DevComponents.DotNetBar.ButtonX btn_从Excel导入;
	private System.Windows.Forms.Label label10;
	private Common.MyComboBox cb_仓库;
	private Frame.MyControls.LableLine txt_仓库;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_上移;
	private System.Windows.Forms.ToolStripMenuItem MenuItem_下移;
	private DevComponents.DotNetBar.ButtonX btn_标识订单未完成;
	/// <summary>
	/// Grid column fields follow; the order of these declarations has no effect on the order in
	/// which the grid shows its columns.
	/// </summary>
	private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
	private System.Windows.Forms.DataGridViewTextBoxColumn 销售帐ID;
	private System.Windows.Forms.DataGridViewTextBoxColumn 销售票ID;
	private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
	private System.Windows.Forms.DataGridViewTextBoxColumn 仓库ID;
	private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
	private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
	private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
	private System.Windows.Forms.DataGridViewTextBoxColumn 帐供应商ID;
	private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
	private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
	private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
	private System.Windows.Forms.DataGridViewTextBoxColumn 卖价;
	private System.Windows.Forms.DataGridViewTextBoxColumn 折扣;
	private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
	private System.Windows.Forms.DataGridViewTextBoxColumn 副数量;
	private System.Windows.Forms.DataGridViewTextBoxColumn 副单位;
	private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
	private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
	private System.Windows.Forms.DataGridViewTextBoxColumn 序列号;
	private System.Windows.Forms.DataGridViewTextBoxColumn 仓库;
	private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
	private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
	private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
	private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
	private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
	private System.Windows.Forms.DataGridViewTextBoxColumn 最低限价;
	private System.Windows.Forms.DataGridViewTextBoxColumn 普通限价;
	private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
	private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
	private System.Windows.Forms.DataGridViewTextBoxColumn 赠品标志;
	private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
	private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
	private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
	/// <summary>
	/// The only button column among the grid column fields; all the others are text box columns.
	/// </summary>
	private System.Windows.Forms.DataGridViewButtonColumn btn_删除行;
	private System.Windows.Forms.DataGridViewTextBoxColumn 要保存吗;
	private System.Windows.Forms.DataGridViewTextBoxColumn 不计算库存;
	private DevComponents.DotNetBar.ButtonX btn_业务员;
	/// <summary>
	/// This and the next three fields are public, so any code holding a reference to the form can
	/// read or overwrite them directly with no checks.
	/// </summary>
	public string _strOutLibType;
	public State_PiaoOut _state_PiaoOut;
	/// <summary>
	/// Both public bool flags start as false until something sets them.
	/// </summary>
	public bool _is_直接新单_关闭动画;
	public bool _is_直接调单_关闭动画;
	/// <summary>
	/// These Parameters object references are null until assigned; code reading them must not
	/// assume they are set.
	/// </summary>
	private Parameters.o_Piao_Out _oPiaoOut;
	private Parameters.o_Customer _oCustomer;
	private Parameters.o_CustomerType _oCustomerType;
	/// <summary>
	/// Private bool fields start as false, so this flag and the seven after it read false until
	/// assigned.
	/// </summary>
	private bool isDGV折扣输入;
	private bool _IsHave_低于进价销售权;
	private bool _IsHave_修改销售价权;
	private bool _IsHave_赠品销售权;
	private bool _IsHave_进价利润查看权;
	private bool _IsHave_日期修改权;
	private bool _IsHave_低于普通限价销售权;
	private bool _IsHave_单据审核权;
	/// <summary>
	/// Typed by an enum-like member nested in Parameters.My_System; it starts at that type's
	/// default value.
	/// </summary>
	private Parameters.My_System.BusyState_功能 _myBusyState;
	/// <summary>
	/// Starts as false until something sets it.
	/// </summary>
	private bool _Is加载票时发生异常;
	/// <summary>
	/// Starts at 0, which is also the index of the first grid row.
	/// </summary>
	private int _iCurrentEditRowIndex;
	/// <summary>
	/// Declared without an initializer, so the list is null until it is constructed.
	/// </summary>
	private System.Collections.Generic.List<System.Windows.Forms.DataGridViewRow> _lst_回收项;
	/// <summary>
	/// A reference to another form, null until assigned; the Dispose override below does not
	/// dispose it directly.
	/// </summary>
	private Common.FrmD_商品图片 _FrmD_商品图片;
	/// <summary>
	/// Non-generic ArrayList fields store items as object, so readers must cast, and a wrong cast
	/// fails at runtime; both lists are null until created.
	/// </summary>
	private System.Collections.ArrayList deleted_帐;
	private System.Collections.ArrayList list_用户操作;
	/// <summary>
	/// Standard dispose pattern: disposing is true for an explicit Dispose call and false when
	/// called from finalization.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Managed objects are released only when disposing is true, because they may already be
		// finalized otherwise; the null check covers a form whose container was never created.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		// Runs in both the disposing and non-disposing cases, so the base form always gets to
		// release its own resources and window handle.
		base.Dispose(disposing);
	}
}
}
