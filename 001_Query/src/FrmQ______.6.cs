/*
 * Declares the state of a tabbed form's partial class: controls for three tabs, each pairing a
 * Common.DateInterval range picker with query buttons and either a chart viewer or a DataGridViewX
 * grid, plus comma-separated column name lists, display flags and a report object. Dispose
 * releases the designer's component container and then hands off to the base form.
 */
using Frame;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using grproLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
namespace Query
{
    public partial class FrmQ_费用曲线图 : FrmBaseFrame
    {
        /// <summary>
        /// Container for designer-created components; it stays null if none were added, which is
        /// why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AxgrproLib.AxGRDisplayViewer grid_view;
        private Common.DateInterval dtp_曲线图;
        private DevComponents.DotNetBar.ButtonX btn_查询_曲线图;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cb_显示数据值;
        private DevComponents.DotNetBar.ButtonX btn_打印_曲线图;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_金额显示;
        private DevComponents.DotNetBar.ButtonX btn_选择项目_曲线;
        /// <summary>
        /// Hosts three TabItem/TabControlPanel pairs, one per view: 曲线图, 资金流动表 and 资金使用统计, each
        /// with its own date interval and query button.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem_曲线图;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_资金流动表;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_查询_资金流动表;
        private Common.DateInterval dtp_资金流动表;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_资金流动表;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_资金使用统计;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btn_查询_资金使用统计;
        private DevComponents.DotNetBar.ButtonX btn_选择项目_资金使用统计;
        private Common.DateInterval dtp_资金使用统计;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_资金统计表;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private System.Windows.Forms.Label label4;
        private Frame.TextBoxLine txt_资金使用统计;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_分类统计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 资产类别;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 增减金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期末金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据状态;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private System.Windows.Forms.Label label5;
        private Frame.TextBoxLine txt_Sum资金流动表;

        /// <summary>
        /// Starts true, while _IsInitOk starts false because it has no initializer.
        /// </summary>
        bool _IsShowValue = true;
        bool _IsInitOk;
        /// <summary>
        /// 曲线图列名称
        /// </summary>
        public string _ColumnNames_曲线图 = "住宿费,公务接待费,公车(加油)费,公杂费";

        /// <summary>
        /// 资金使用统计列名称
        /// </summary>
        public string _ColumnNames_资金使用统计 = "支出预算合计,人员经费,公用经费,项目支出,离退休支出,归还借款支出,两会经费,政府性基金预算支出";

        /// <summary>
        /// Not created here, so it is null until assigned elsewhere in the class.
        /// </summary>
        private grproLib.GridppReport gReport;
        /// <summary>
        /// Starts at 0, and Is_万元 starts false.
        /// </summary>
        int mapType = 0;
        bool Is_万元 = false;

        /// <summary>
        /// Managed parts are released only when disposing is true, as on an explicit Dispose call;
        /// the base call runs in both cases so the base form always gets its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
