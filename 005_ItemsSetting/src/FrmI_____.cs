/*
 * Declares the control fields of a form derived from FrmBaseFrame: a tab control holding a
 * DataGridViewX grid and a ListView, button panels, four radio buttons and an initialization flag.
 * The fields are only declared in this part; nothing here creates them, lays them out or attaches
 * handlers, so they stay null until other code assigns them. Dispose releases the shared
 * components container before passing disposal on to the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Frame;

namespace ItemsSetting
{
    public partial class FrmI_员工管理 : FrmBaseFrame
    {
        /// <summary>
        /// Holds non-control components tied to the form's lifetime; it may remain null, which
        /// Dispose checks.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_图形;
        private DevComponents.DotNetBar.ButtonX btn_表格;
        private ImageList imageListMain;
        private DevComponents.DotNetBar.PanelEx panel_按钮栏;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        /// <summary>
        /// Grid columns: thirteen in all, ten holding text and three holding checkboxes.
        /// </summary>
        private DataGridViewTextBoxColumn 员工ID;
        private DataGridViewTextBoxColumn 姓名;
        private DataGridViewTextBoxColumn 性别;
        private DataGridViewTextBoxColumn 职务;
        private DataGridViewTextBoxColumn 提成比例;
        private DataGridViewTextBoxColumn 联系电话;
        private DataGridViewTextBoxColumn 住址;
        private DataGridViewCheckBoxColumn 采购管理权;
        private DataGridViewCheckBoxColumn 销售管理权;
        private DataGridViewCheckBoxColumn 库存管理权;
        private DataGridViewTextBoxColumn 身份证号;
        private DataGridViewTextBoxColumn 出生日期;
        private DataGridViewTextBoxColumn 备注;
        private Label label1;
        private Frame.TextBoxLine txt_合计;
        private DevComponents.DotNetBar.TabItem tabItem_表格;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private ListView lstv_员工;
        /// <summary>
        /// Seven headers for the ListView's columns.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private DevComponents.DotNetBar.TabItem tabItem_图形;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bt_新增;
        private DevComponents.DotNetBar.ButtonX bt_复制新增;
        private DevComponents.DotNetBar.ButtonX bt_修改;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        /// <summary>
        /// RadioButtons that share a parent container are mutually exclusive in WinForms, so at
        /// most one of these is checked at a time.
        /// </summary>
        private RadioButton rb_库管员;
        private RadioButton rb_业务员;
        private RadioButton rb_采购员;
        private RadioButton rb_All;

        /// <summary>
        /// Starts as false because it is a bool field that is never initialized here.
        /// </summary>
        private bool _IsInitOk;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on explicit disposal, because during finalization
            // they may already be gone; the null check covers a form that never created the
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases, so the base form always gets to release its own resources.
            base.Dispose(disposing);
        }
    }
}
