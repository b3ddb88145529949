/*
 * Declares the controls of a partial Windows Forms form derived from FrmBaseFrame, and frees its
 * component container when the form is disposed. Most fields come in two matching sets, one named
 * with 资产 and one with 经营. Each set has a checkbox, a tree view and a grid in a split container, a
 * tool button, a total text box, a date interval and its own grid columns.
 */
using Common;
using Frame;
using Frame.MyControls;
using System.ComponentModel;
using System.Windows.Forms;


namespace Query
{
    public partial class FrmQ_费用登记查询 : FrmBaseFrame
    {
        /// <summary>
        /// Container for disposable components owned by the form; it may be null, which Dispose
        /// checks before using it.
        /// </summary>
        private IContainer components;
        private DevComponents.DotNetBar.TabItem tab_收付款统计;
        private DevComponents.DotNetBar.TabControl tabControl_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private CheckBox chk_显示作废项资产;
        private DevComponents.DotNetBar.LabelX labelX1;
        private SplitContainer splitContainer1;
        private TreeView tree_资产;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_资产;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private dgvToolButton dgvToolButton2;
        private TextBoxLine txt_资产合计;
        private Label label1;
        private DateInterval date_日期资产;
        private DevComponents.DotNetBar.TabItem tabItem_资产;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private CheckBox checkBox1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private SplitContainer splitContainer2;
        private TreeView tree_经营;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_经营;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private dgvToolButton dgvToolButton1;
        private TextBoxLine txt_经营合计;
        private Label label3;
        private DateInterval date_日期经营;
        private DevComponents.DotNetBar.TabItem tabItem_经营;
        private CheckBox chk_显示作废项经营;
        /// <summary>
        /// One MagicQuery per side, matching the 资产 and 经营 control sets.
        /// </summary>
        private MagicQuery Query_资产分类;
        private MagicQuery query_经营分类;
        private DataGridViewTextBoxColumn 资产费用记录ID;
        private DataGridViewTextBoxColumn 资产资产分类ID;
        private DataGridViewTextBoxColumn 资产经营分类ID;
        private DataGridViewTextBoxColumn 资产日期;
        private DataGridViewTextBoxColumn 资产备注;
        private DataGridViewTextBoxColumn 资产资产分类;
        private DataGridViewTextBoxColumn 资产经营分类;
        private DataGridViewTextBoxColumn 流转_资金;
        private DataGridViewTextBoxColumn 资产金额;
        private DataGridViewTextBoxColumn 资产余额;
        private DataGridViewTextBoxColumn 资产收入或支出;
        private DataGridViewTextBoxColumn 资产经办人;
        private DataGridViewTextBoxColumn 资产操作员;
        private DataGridViewTextBoxColumn 资产已作废;
        /// <summary>
        /// The only checkbox column in the 资产 grid column set; every other column field in that set
        /// is a text box column.
        /// </summary>
        private DataGridViewCheckBoxColumn 资产自动记录;
        private DataGridViewTextBoxColumn 经营费用记录ID;
        private DataGridViewTextBoxColumn 经营资产分类ID;
        private DataGridViewTextBoxColumn 经营经营分类ID;
        private DataGridViewTextBoxColumn 经营日期;
        private DataGridViewTextBoxColumn 经营备注;
        private DataGridViewTextBoxColumn 经营经营分类;
        private DataGridViewTextBoxColumn 经营资产分类;
        private DataGridViewTextBoxColumn 流转_经营;
        private DataGridViewTextBoxColumn 经营金额;
        private DataGridViewTextBoxColumn 经营经办人;
        private DataGridViewTextBoxColumn 经营操作员;
        private DataGridViewTextBoxColumn 经营已作废;
        /// <summary>
        /// As on the 资产 side, this is the one checkbox column among the 经营 columns.
        /// </summary>
        private DataGridViewCheckBoxColumn 经营自动记录;
        private DataGridViewTextBoxColumn 统计为费用;

        /// <summary>
        /// Follows the standard dispose pattern: managed components are released only when
        /// disposing is true, meaning an explicit Dispose call rather than finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, so the base form frees its own resources even when components is
            // null.
            base.Dispose(disposing);
        }

    }
}
