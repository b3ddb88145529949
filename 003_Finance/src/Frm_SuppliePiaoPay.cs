/*
 * Declares a form's component container, two public fields and its private controls, which include
 * buttons, filter inputs, a tab control, labels, grids, grid columns, a context menu and a save
 * dialog. Dispose frees the container only when called with disposing true. It then always passes
 * the call on to the base form.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Parameters;

namespace Finance
{
    public partial class Frm_SuppliePiaoPay : FrmBaseSizeFrame
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed components are
            // left alone. The null check covers a form whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs on both paths, so the base form always releases its own resources, even
            // when there is no container.
            base.Dispose(disposing);
        }

        #region =============变量 定义==============
        /// <summary>
        /// 付款单位：用于本行删除的，提交时 付款单位为票的付款单位
        /// </summary>
        public o_Supplier _oSupplier = null;

        /// <summary>
        /// 是否已经收款
        /// </summary>
        public bool _Is_已经收款 = false;

        private ButtonX btn_付款;
        /// <summary>
        /// chk_日期 is a plain WinForms CheckBox and dtp_日期 is a Common.DateInterval, but nothing
        /// declared here links the two.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_日期;
        private Common.DateInterval dtp_日期;
        private ButtonX btn_查询票;
        private TextBoxX txt_票号;
        private ComboBoxEx cb_出库方式;
        private DevComponents.Editors.ComboItem 采购入库;
        private DevComponents.Editors.ComboItem 采购退货;
        /// <summary>
        /// tc_Pay sits alongside two TabItem and TabControlPanel pairs, tp_Piao with
        /// tabControlPanel1 and tp_Init with tabControlPanel2.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tc_Pay;
        private TabControlPanel tabControlPanel1;
        private TabItem tp_Piao;
        private TabControlPanel tabControlPanel2;
        private TabItem tp_Init;
        /// <summary>
        /// The four LableLine amount fields share the 期初 prefix with btn_对期初付款.
        /// </summary>
        private LableLine txt_期初优惠额;
        private LableLine txt_期初欠款额;
        private LableLine txt_期初已付额;
        private LableLine txt_期初应付额;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private ButtonX btn_对期初付款;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private DevComponents.Editors.ComboItem 全部;
        private PanelEx panelEx1;
        private Common.DateInterval dateInterval1;
        private DevComponents.DotNetBar.ButtonX btn_采购明细;
        private DataGridViewX dgv_PayFor;
        private ButtonX btn_销售明细菜单;
        private ContextMenuStrip menu_明细菜单;
        private ToolStripMenuItem 打印ToolStripMenuItem;
        private ToolStripMenuItem 导出明细ExcelToolStripMenuItem;
        private SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label label1;
        private dgvToolButton dgvToolButton2;
        private System.Windows.Forms.Label label3;
        private TextBoxLine txt_合计PayFor;
        private System.Windows.Forms.CheckBox chk_显示完全付款的票;
        private Check_All check_All1;
        /// <summary>
        /// Among these column fields, 选中 is the only DataGridViewCheckBoxColumn, and the rest are
        /// text columns.
        /// </summary>
        private DataGridViewTextBoxColumn 入库票ID;
        private DataGridViewCheckBoxColumn 选中;
        private DataGridViewTextBoxColumn 日期;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 单据号;
        private DataGridViewTextBoxColumn 入库金额;
        private DataGridViewTextBoxColumn 付款额;
        private DataGridViewTextBoxColumn 欠款额;
        private DataGridViewTextBoxColumn 优惠额;
        private DataGridViewTextBoxColumn 入库方式;
        private DataGridViewTextBoxColumn 付款方式;
        private DataGridViewTextBoxColumn 采购员;
        private DataGridViewTextBoxColumn 品种数;
        private DataGridViewTextBoxColumn 备注1;
        /// <summary>
        /// dgv_明细Excel is a plain DataGridView, unlike dgv_PayFor, which is a DataGridViewX.
        /// </summary>
        private DataGridView dgv_明细Excel;

        #endregion
    }
}
