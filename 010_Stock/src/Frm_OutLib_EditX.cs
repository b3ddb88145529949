/*
 * Holds the state and controls of an editing form derived from FrmBaseSizeFrame: a State_Piao
 * record, five Mod_ objects, an o_数据层 instance, loading and permission flags, and the designer's
 * controls and grid columns. Its lifecycle hooks are events with explicit add and remove
 * accessors, so their handlers live in private delegate fields rather than compiler-generated
 * ones. Both constructors build the state, models and data layer before InitializeComponent. The
 * two-argument constructor then stores the ticket ID and Enum_State in _state, which lets a caller
 * choose which ticket and mode the form opens with.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Frame;
using Common;


namespace Stock
{
    public partial class Frm_OutLib_EditX : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Both constructors set this to the fixed text "销售方式". Because the field is public, a
        /// caller can replace it after construction.
        /// </summary>
        public string _type_销售方式;//从登记窗口获得的参数

        #region 窗口使用的全局变量
        //新的数据层，用来显示用
        public OutLib.State_Piao _state;
        /// <summary>
        /// The five Mod_ objects are created anew in every constructor, so each form instance has
        /// its own set and shares none with other open forms.
        /// </summary>
        public OutLib.Mod_顾客 mod_顾客;
        public OutLib.Mod_销售票 mod_销售票;
        public OutLib.Mod_销售明细 mod_销售明细;
        public OutLib.Mod_按钮菜单 mod_按钮菜单;
        public OutLib.Mod_系统 mod_系统 ;

        //数据层存储变量
        public OutLib.o_数据层 _o数据层;

        //公共数据改变标记
        public Parameters.My_System.BusyState_功能 _myBusyState;

        #endregion

        #region 自定义公共变量

        public bool _is_正在读取数据 = false;       //当窗口正在调用读取数据库的时候，一些界面操作将引发事件处理，但不应该做
                                                    //应该等窗口从数据库读取数据完成后，事件才起作用

        public bool _isHave_修改销售价权;

        #endregion

        #region 自定义事件

        /// <summary>
        /// The accessors use += and -=, which combine delegates. Adding the same handler twice
        /// makes it run twice, and a single remove drops only one occurrence.
        /// </summary>
        public event de_初始化_一次就够_EventHandler ev_初始化_一次就够
        {
            // Combining onto a null field yields just the new handler. Removing the last handler
            // sets the field back to null, so any code that invokes m must check for null first.
            add { m += value; }
            remove { m -= value; }
        }

        /// <summary>
        /// Same pattern as above: subscribers are kept in the private field n.
        /// </summary>
        public event de_初始化_窗口恢复默认状态_EventHandler ev_初始化_窗口恢复默认状态
        {
            add { n += value; }
            remove { n -= value; }
        }

        /// <summary>
        /// Subscribers are kept in q.
        /// </summary>
        public event de_从数据层显示数据_EventHandler ev_从数据层显示数据
        {
            add { q += value; }
            remove { q -= value; }
        }

        /// <summary>
        /// Subscribers are kept in r.
        /// </summary>
        public event de_进入只读状态_EventHandler ev_进入只读状态
        {
            add { r += value; }
            remove { r -= value; }
        }

        /// <summary>
        /// A handler can veto the save by throwing; its message is shown and the check fails.
        /// </summary>
        public event de_保存前检测界面错误_EventHandler ev_保存前检测界面错误
        {
            // Subscribers are kept in s. With several subscribers, they run in the order they were
            // added when the delegate is invoked.
            add { s += value; }
            remove { s -= value; }
        }

        // Handlers behind the events; ev_保存数据 and ev_读数据到数据层 are declared in Frm_OutLib_EditX.2.cs.
        private de_初始化_一次就够_EventHandler m;
        private de_初始化_窗口恢复默认状态_EventHandler n;
        private de_从数据层显示数据_EventHandler q;
        private de_进入只读状态_EventHandler r;
        private de_保存前检测界面错误_EventHandler s;
        private de_保存数据_EventHandler t;
        private de_读数据到数据层_EventHandler u;

        /// <summary>
        /// Starts false. No constructor shown changes it.
        /// </summary>
        private bool _Is窗口初始化时读数据错误 = false;

        /// <summary>
        /// Starts at 0, the index of the grid's first row.
        /// </summary>
        private int _iCurrentEditRowIndex = 0;

        #endregion

        /// <summary>
        /// Starts null, so any code that uses this window must check for null or create it first.
        /// </summary>
        private FrmD_商品图片 _FrmD_商品图片 = null;

        #region 界面控件

        /// <summary>
        /// The designer's container for components that need disposal, such as the context menus
        /// and the balloon tip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls declared internal can be reached by other types in the same assembly. The
        /// private ones can be reached only inside this class.
        /// </summary>
        internal System.Windows.Forms.DataGridView dgv_Main;
        internal System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        internal DevComponents.DotNetBar.ButtonX btn_删除单据;
        internal DevComponents.DotNetBar.ButtonX btn_销售收款;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        internal Common.MyComboBox cb_业务员;
        internal Frame.MyControls.LableLine txt_顾客;
        internal DevComponents.DotNetBar.ButtonX btn_顾客;
        internal DevComponents.DotNetBar.Controls.TextBoxX txt_顾客IME;
        internal Frame.MyControls.LableLine txt_销售金额;
        internal Frame.MyControls.LableLine txt_数量;
        internal Frame.MyControls.LableLine txt_品种;
        internal DevComponents.DotNetBar.ButtonX btn_选择商品;
        internal Frame.MyControls.LableLine txt_票号;
        internal DevComponents.DotNetBar.ButtonX btn_打印销售单;
        internal System.Windows.Forms.Panel panel_PicTop;
        internal Frame.MyControls.LableLine txt_业务员;
        internal DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        internal DevComponents.DotNetBar.ButtonX btn_回收站;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip_回收站;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        internal Common.MyComboBox cb_备注;
        internal Frame.MyControls.LableLine txt_备注;
        internal Frame.MyControls.LableLine txt_日期;
        internal DevComponents.DotNetBar.BalloonTip balloonTip_顾客;
        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_赠品;
        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_非赠品;
        internal DevComponents.DotNetBar.ButtonX btn_商品菜单;
        internal Common.btn_SmallDoc btn_小资料;
        internal Frame.TextNumBox txt_单据号;
        private System.Windows.Forms.Label label9;
        internal Frame.MyControls.LableLine lb_单据号;
        internal Frame.MyControls.dgvToolButton dgvToolButton_用户自定义列宽;
        internal System.Windows.Forms.Panel panel_NewPiao;
        private System.Windows.Forms.PictureBox pic_Right;
        private System.Windows.Forms.PictureBox pic_Left;
        internal System.Windows.Forms.Panel panel_PicBottom;
        private System.Windows.Forms.PictureBox pic_Bottom;
        private System.Windows.Forms.PictureBox pic_RightBottom;
        private System.Windows.Forms.PictureBox pic_LeftBottom;
        internal System.Windows.Forms.Label lb_PiaoTitle;
        private System.Windows.Forms.PictureBox pic_Top;
        private System.Windows.Forms.PictureBox pic_RightTop;
        private System.Windows.Forms.PictureBox pic_LeftTop;
        internal Frame.MyControls.dgvToolButton dgvToolButton_表格设置;
        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_序列号;
        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_显示图片;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_售价;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_参考售价;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_普通限价;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_最低限价;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_选择销售价格;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_参考价2;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_参考价3;
        internal DevComponents.DotNetBar.ButtonX btn_调单;
        internal DevComponents.DotNetBar.ButtonX btn_新单;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip_商品菜单;
        internal DevComponents.DotNetBar.ButtonX btn_用序列号选商品;
        private System.Windows.Forms.Label label10;
        internal Common.MyComboBox cb_仓库;
        internal Frame.MyControls.LableLine txt_仓库;
        internal DevComponents.DotNetBar.ButtonX btn_更多功能;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip_更多功能;
        internal System.Windows.Forms.ToolStripMenuItem btnI_统一设定价格;
        internal System.Windows.Forms.ToolStripMenuItem btnI_订单未采购商品;
        internal System.Windows.Forms.ToolStripMenuItem btnI_从Excel导入;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_上移;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_下移;
        private System.Windows.Forms.Panel ImgPanel_Center;
        private System.Windows.Forms.Panel panel_NewMain;
        private System.Windows.Forms.Panel panel_PicCaption;
        private Frame.MyControls.LableLine lableLine2;
        private Frame.MyControls.LableLine lableLine1;
        internal System.Windows.Forms.ToolStripMenuItem btnI_标识未完成销售订单的商品;
        internal System.Windows.Forms.ToolStripMenuItem MenuItem_特价;
        /// <summary>
        /// One field per column of dgv_Main. They are private, so code outside this class reaches
        /// the columns only through dgv_Main.Columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 卖价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 折扣;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
        /// <summary>
        /// A button column, so every grid row gets its own clickable cell in this column.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn btn_删除行;
        /// <summary>
        /// Unlike the other menu items, this one is public, so code outside the assembly can reach
        /// it as well.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem btnI_反审核当前单据;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Like the other controls, this button is created and laid out in InitializeComponent.
        /// </summary>
        internal DevComponents.DotNetBar.ButtonX btn_业务员;

        #endregion

#region 构造函数

        /// <summary>
        /// 窗体初始化时的入口
        /// </summary>
        public Frm_OutLib_EditX()
        {
            // The state, models and data layer are created before InitializeComponent. If anything
            // fires while the controls are being built and reads these objects, it finds them
            // non-null.
            _state = new Stock.OutLib.State_Piao();
            // This default is applied before any caller can override the public field.
            _type_销售方式 = "销售方式";

            mod_顾客 = new OutLib.Mod_顾客();
            mod_销售票 = new Stock.OutLib.Mod_销售票();
            mod_销售明细 = new Stock.OutLib.Mod_销售明细();
            mod_按钮菜单 = new Stock.OutLib.Mod_按钮菜单();
            mod_系统 = new OutLib.Mod_系统();

            _o数据层 = new OutLib.o_数据层();

            // Builds the controls and grid columns declared above. Until it runs, every control
            // field is null.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体初始化时的入口
        /// </summary>
        public Frm_OutLib_EditX(Int32 PiaoID, Enum_State state)
        {
            // Repeats the parameterless constructor's setup step for step. A change to one
            // constructor must be copied to the other, or the two construction paths will differ.
            _state = new Stock.OutLib.State_Piao();
            _type_销售方式 = "销售方式";

            mod_顾客 = new OutLib.Mod_顾客();
            mod_销售票 = new Stock.OutLib.Mod_销售票();
            mod_销售明细 = new Stock.OutLib.Mod_销售明细();
            mod_按钮菜单 = new Stock.OutLib.Mod_按钮菜单();
            mod_系统 = new OutLib.Mod_系统();

            _o数据层 = new OutLib.o_数据层();

            // Runs before PiaoID and State are set, so during control creation _state still holds
            // its default values.
            InitializeComponent();

            // Recorded only after the controls exist. For example, new Frm_OutLib_EditX(15, s)
            // leaves _state.PiaoID equal to 15 and _state.State equal to s once the constructor
            // returns.
            _state.PiaoID = PiaoID;
            _state.State = state;
        }
#endregion

    }


}
