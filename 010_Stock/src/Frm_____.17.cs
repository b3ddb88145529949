/*
 * Declares the controls of a Windows Forms window derived from FrmBaseFrame and releases its
 * component container when the window is disposed. The controls include a DotNetBar tab control
 * with two tab pages, several DotNetBar buttons, Frame.DataGridViewEx grids with individually
 * declared text columns, date, text and check box inputs, two radio buttons, and nested panels
 * around a split container. All are instance fields, so any other part of this partial class can
 * reach them by name. The only behaviour here is the Dispose override, which frees the container
 * before handing off to the base form.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using Frame.MyControls;
using DevComponents.DotNetBar.Controls;

namespace Stock
{
    public partial class Frm_工艺管理 : FrmBaseFrame
    {
        /// <summary>
        /// Container for components tied to the form's lifetime. Dispose releases it, and the null
        /// check there allows for a form where it was never assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control from DevComponents.DotNetBar. Each TabControlPanel field below is paired
        /// with the TabItem declared after it, giving two tab pages in total.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tab_模板;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tab_记录;
        private DevComponents.DotNetBar.ButtonX btn_删除模板;
        private DevComponents.DotNetBar.ButtonX btn_修改模板;
        private DevComponents.DotNetBar.ButtonX btn_加工;
        private DevComponents.DotNetBar.ButtonX btn_新增模板;
        private Frame.MyControls.dgvToolButton dgvToolButton_单窗口;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_合计;
        private System.Windows.Forms.CheckBox chk_显示停用工艺;
        private Common.DateInterval dtp_日期;
        private DevComponents.DotNetBar.ButtonX btn_查找;
        private System.Windows.Forms.Label label2;
        private Frame.DataGridViewEx dgv_加工记录;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_加工记录合计;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_品名或拼音码;
        private System.Windows.Forms.Label label4;
        private Frame.DataGridViewEx dgv_main;
        /// <summary>
        /// Each grid column is a separate field, so code in the class can refer to a column
        /// directly instead of looking it up by a name string.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 工艺ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否停用;
        private DevComponents.DotNetBar.ButtonX btn_打印;
        private System.Windows.Forms.RadioButton radio_双窗口显示;
        private System.Windows.Forms.RadioButton radio_单窗口显示;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Panel panel_down;
        private Frame.DataGridViewEx dgv_加工前明细;
        private System.Windows.Forms.Panel panel_up;
        private System.Windows.Forms.Panel panel_显示方式;
        private System.Windows.Forms.Panel panel_right;
        private Frame.DataGridViewEx dgv_双窗口;
        private System.Windows.Forms.Panel panel_up_合计;
        private Frame.MyControls.dgvToolButton dgvToolButton_双窗口;
        private System.Windows.Forms.DataGridViewTextBoxColumn 工艺ID_双窗口;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称_双窗口;
        private System.Windows.Forms.DataGridViewTextBoxColumn 加工前数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 加工后数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 停用_双窗口;
        private System.Windows.Forms.DataGridViewTextBoxColumn 说明_双窗口;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Frame.DataGridViewEx dgv_加工后明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_加工前;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_加工前;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_加工前;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_加工前;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_加工后;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_加工后;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_加工后;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_加工后;
        private DevComponents.DotNetBar.ButtonX btn_复制新增;
        private System.Windows.Forms.Label lb_品名;
        private Frame.TextNumBox txt_品名;
        private DevComponents.DotNetBar.ButtonX btn_模板查询;
        private System.Windows.Forms.CheckBox chk_批量删除;
        private System.Windows.Forms.DataGridViewTextBoxColumn 转换票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 前仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商_查询原料;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 后仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商_查询产品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 说明;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员;
        /// <summary>
        /// Two-dimensional string array with no initializer, so it stays null until some code
        /// assigns it. Indexing it before then throws a NullReferenceException. It has no access
        /// modifier, so it defaults to private.
        /// </summary>
        string[,] Array_明细;

        /// <summary>
        /// The disposing argument is true when Dispose is called explicitly and false when the
        /// finalizer calls it. Managed objects such as the component container may only be touched
        /// in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions must hold. On the finalizer path, disposing is false and the
            // container is skipped. When components is null, nothing is disposed, and no exception
            // is thrown.
            if (disposing && components != null)
            {
                // Disposing the container also disposes every component that was added to it.
                components.Dispose();
            }
            // Runs on every path, including when the container was skipped. This lets FrmBaseFrame
            // and the underlying Form release their own resources, such as the window handle and
            // child controls. If this call were omitted or made conditional, those resources would
            // not be freed.
            base.Dispose(disposing);
        }
    }
}
