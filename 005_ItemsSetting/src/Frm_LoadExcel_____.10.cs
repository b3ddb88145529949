/*
 * Declares the controls of a two-tab form for loading customer records from an Excel workbook,
 * along with its Dispose override. The first tab holds the file-path box, its browse button and a
 * worksheet selector. The second holds a grid with one text column per customer field and a total
 * box, and previous/next buttons move between the tabs. The fields _ds, _dt_XmlDataTable,
 * _osCustomerTree and _frm_进度条 start as null and are state shared with the rest of the partial
 * class.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using RightManage;
using System.Data;
using Common;
using Frame;
using Parameters;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
    {
        #region 变量
        /// <summary>
        /// 进度条
        /// </summary>
        private Frame.Frm_进度条 _frm_进度条 = null;

        /// <summary>
        /// 第二页列表数据源
        /// </summary>
        private DataTable _dt_XmlDataTable = null;

        /// <summary>
        /// 顾客资料列表对象
        /// </summary>
        os_CustomerTree _osCustomerTree = null;

        /// <summary>
        /// 存放当前工作表
        /// </summary>
        DataSet _ds = null;
        #endregion

        #region 控件
        /// <summary>
        /// Designer-owned container for components; it can stay null, which is why Dispose checks
        /// it before calling into it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Step one controls: the browse button, the path text box and the worksheet combo together
        /// choose which sheet of the workbook is read.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btn_选择Excel文件位置;
        private DevComponents.DotNetBar.ButtonX btn_导入数据;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_ExcelWorkSheet;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_Excel文件路径;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Previous and next buttons switch between tabItem_第一步 and tabItem_第二步 on tabControl1.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btn_上一步;
        private DevComponents.DotNetBar.ButtonX btn_下一步;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_第一步;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_第二步;
        private DevComponents.DotNetBar.LabelX labelX4;
        private Frame.TextBoxLine txt_合计;
        private System.Windows.Forms.Label lb_合计;
        /// <summary>
        /// Preview grid for step two; the text columns declared below give it one column per
        /// customer field, from customer name through category number.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private System.Windows.Forms.CheckBox chk_自动添加顾客类型;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btn_查看模板;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 选定价格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 积分;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初应收额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初预收额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 所属区域;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否允许欠款;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否正式会员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认业务员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已停用;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 生日;
        private System.Windows.Forms.DataGridViewTextBoxColumn 开户日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 证件号码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 传真;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话2;
        private System.Windows.Forms.DataGridViewTextBoxColumn QQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类编号;
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose (disposing true); on a
            // finalizer call they may already have been collected, so they are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called unconditionally and last, so FrmBaseFrame and the Form base still release
            // their own resources even when components is null.
            base.Dispose(disposing);
        }
    }
}
