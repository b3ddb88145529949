/*
 * Declares the control fields and the disposal logic of FrmQ_网店销售查询, a FrmBaseFrame subclass that
 * is split across partial class files. The fields point to DotNetBar grids, tabs, combo boxes and
 * text boxes, Common.DateInterval and Common.MagicQuery controls, and plain
 * DataGridViewTextBoxColumn objects. None of them is created here, so each stays null until it is
 * assigned. Dispose releases the shared components container before passing control to the base
 * form, and two boolean flags at the end of the class start out false.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Common;
using RightManage;

namespace Query
{
    /// <summary>
    /// 销售查询
    /// </summary>
    public partial class FrmQ_网店销售查询 : FrmBaseFrame
    {
        /// <summary>
        /// Holds components that must be disposed with the form. It can stay null, which is why
        /// Dispose checks it before calling Dispose on it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Frame.MyControls.dgvToolButton dgvToolButton_销售单;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_票;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_票合计;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_明细;
        private Frame.MyControls.dgvToolButton dgvToolButton_销售明细;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_全部明细;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_明细合计;
        /// <summary>
        /// In DotNetBar, a TabItem is a tab header and a TabControlPanel is the page area under a
        /// header, so tab_Main, the two panels and tp_票/tp_明细 are pieces of one tab control.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tab_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tp_票;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tp_明细;
        private Common.DateInterval dtp_日期1;
        private System.Windows.Forms.Label label2;
        private Common.DateInterval dtp_日期_采购明细;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_拼音码_销售明细;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_拼音码;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_按赠品查询;
        private System.Windows.Forms.Label label13;
        private Common.MagicQuery Query_销售明细;
        private Common.MagicQuery Query_销售单;
        private DevComponents.DotNetBar.ButtonX btn_序列号;
        /// <summary>
        /// Columns with the _销售单明细 and _帐 suffixes are separate objects from the unsuffixed columns
        /// of the same name further down. A DataGridViewColumn can belong to only one DataGridView
        /// at a time, so a grid that shows the same data needs its own column instances.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 卖价_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副数量_帐;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位_帐;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码_帐;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期_销售单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐备注_销售单明细;
        /// <summary>
        /// Each ComboItem gets its own field, so code can refer to one exact item object rather
        /// than only to its text or its index in the list.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_票状态;
        private DevComponents.Editors.ComboItem cbi_已收款;
        private DevComponents.Editors.ComboItem cbi_草稿;
        private DevComponents.Editors.ComboItem cbi_全部;
        private System.Windows.Forms.Label label4;
        private DevComponents.Editors.ComboItem cbi_已审核;
        private DevComponents.Editors.ComboItem cbi_已完成;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_票明细状态;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// This run of columns, from 销售票ID_销售单 to 时间_销售单, is a column set of its own. Suffixes such
        /// as _销售单 keep these field names from clashing with the same words used below, because
        /// every field in a class needs a distinct name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售票ID_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客名称_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客所属区域;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品种数_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款额_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 欠款额_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠后利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收银_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务员_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款员_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售方式_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款说明;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 关联订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注_销售单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 时间_销售单;
        /// <summary>
        /// The second run, from 商品ID to 时间, follows the same naming rule. Entries such as 成本金额_明细,
        /// 顾客所属区域_明细 and 顾客地址1 carry a suffix or digit because the bare names are already taken by
        /// fields in the run above.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 卖价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客所属区域_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客类型_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客分类_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客地址1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据号_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收银;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 时间;

        /// <summary>
        /// Standard dispose pattern: disposing is true when the call comes from Dispose() and false
        /// when it comes from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, because during
            // finalization they may already have been finalized themselves. The null check covers
            // a form whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base form always gets the chance to release its own
            // resources, whatever disposing is and whether components exists.
            base.Dispose(disposing);
        }
       
        /// <summary>
        /// Starts false, so any check on this flag reads false until code assigns true.
        /// </summary>
        private bool _IsHave_进价利润查看权 = false;
        /// <summary>
        /// Also starts false. Its spelling, _ISHave with a capital S, differs from the field above
        /// and must be matched exactly wherever it is used.
        /// </summary>
        private bool _ISHave_全仓库查询权 = false;
    }
}
