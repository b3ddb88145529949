/*
 * Declares the controls and working state of a form derived from FrmBaseFrame, and overrides
 * Dispose to release its component container. The fields come in two parallel sets of the same
 * shape, the second marked by a trailing 2. Each set has a panel, a label, a button, a text box, a
 * progress bar, data grids and their columns, plus an index, two DataTables and a bool flag.
 */
using Frame;
using System.Data;
using System.Windows.Forms;

namespace Finance
{
    public partial class FrmQ_查询异常应收 : FrmBaseFrame
    {
        /// <summary>
        /// Holds the components registered with it. Dispose releases it only when it is non-null,
        /// so a form that never filled it still disposes without error.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx pl_进度条;
        private DevComponents.DotNetBar.LabelX lb_检索位置;
        private Button btn_控制进度条;
        private Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_顾客ID;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_往来;
        private DataGridViewTextBoxColumn 单位ID;
        private DataGridViewTextBoxColumn 日期_往来记录;
        private DataGridViewTextBoxColumn 原因;
        private DataGridViewTextBoxColumn 期初应收;
        private DataGridViewTextBoxColumn 销售金额;
        private DataGridViewTextBoxColumn 付款方式_往来记录;
        private DataGridViewTextBoxColumn 付款金额;
        private DataGridViewTextBoxColumn 优惠;
        private DataGridViewTextBoxColumn 结余金额;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_应收差异;
        private DataGridViewTextBoxColumn 顾客ID;
        private DataGridViewTextBoxColumn 顾客名称;
        private DataGridViewTextBoxColumn 条码;
        private DataGridViewTextBoxColumn 应收额;
        private DataGridViewTextBoxColumn 统计应收额;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_往来2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_应收差异2;
        private DevComponents.DotNetBar.PanelEx pl_进度条2;
        private DevComponents.DotNetBar.LabelX lb_检索位置2;
        private Button btn_控制进度条2;
        private Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_顾客ID2;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar2;
        private DataGridViewTextBoxColumn 顾客ID2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Button btn_票检查;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 欠款额;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;

        /// <summary>
        /// These four fields form the first state set, and the four ending in 2 mirror them.
        /// Nothing here initializes them, so they start as 0, null, null and false until other code
        /// assigns them.
        /// </summary>
        private int _当前数组下标;
        private DataTable _dt_顾客应收;
        private DataTable _dt_应收差异;
        private bool _bl_执行;
        private int _当前数组下标2;
        private DataTable _dt_顾客应收2;
        private DataTable _dt_应收差异2;
        private bool _bl_执行2;

        /// <summary>
        /// 关闭窗体时 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose call, not on the finalizer path,
            // where the container may already be gone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // This always runs, so the base form's own cleanup happens whether or not the
            // container existed.
            base.Dispose(disposing);
        }
    }
}
