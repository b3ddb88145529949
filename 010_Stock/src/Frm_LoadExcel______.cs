/*
 * Holds the state and controls of a WinForms form, derived from FrmBaseFrame, for bringing new
 * goods into stock from an Excel sheet. It declares the import result array, the stock
 * initialization mode and the dialog helpers, and releases its component container on dispose. Its
 * fields name a file path box, a worksheet combo box, a two-tab control with previous and next
 * buttons, and a goods grid.
 */
using System.Windows.Forms;
using Frame;
using Common;
using Parameters;
using System.Data.OleDb;
namespace Stock
{
    /// <summary>
    /// Excel表格导入
    /// </summary>
    public partial class Frm_LoadExcel_新商品入库 : FrmBaseFrame
    {
        /// <summary>
        /// Starts as an empty array rather than null, so code reading it can take Length or loop
        /// over it without a null check even before any import runs.
        /// </summary>
        public Parameters.o_Zhang_InNew[] _oZhangInNews = new Parameters.o_Zhang_InNew[] { };
        /// <summary>
        /// Public and preset to 结存功能, so a caller can change the mode after constructing the form
        /// and before showing it.
        /// </summary>
        public Parameters.Enum_库存初始化方式 _enum_库存初始化方式 = Enum_库存初始化方式.结存功能;

        /// <summary>
        /// 窗口清理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the explicit Dispose path (disposing true), and only
            // if a container was created; the finalizer path skips managed objects.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed whatever the value of disposing.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Starts null, so any use must create it or check it first.
        /// </summary>
        Common.FrmD_SelectGoodsType _FrmD_SelectType = null;
        Frm_进度条 _frm_进度条;
        #region 组件初始化
        /// <summary>
        /// Container for non-control components; it is released by Dispose above when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_选择Excel文件位置;
        private DevComponents.DotNetBar.ButtonX btn_导入数据;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_ExcelWorkSheet;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_Excel文件路径;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX btn_上一步;
        private DevComponents.DotNetBar.ButtonX btn_下一步;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_第一步;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_第二步;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_查看模板;
        private System.Windows.Forms.Label lb_提示;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btn_选择分类;
        private DevComponents.DotNetBar.ButtonX btn_全不选;
        private DevComponents.DotNetBar.ButtonX btn_全选;
        /// <summary>
        /// The grid column fields from here down are named by their column text, one per imported
        /// goods attribute.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 有效期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 预警下限;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最低限价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.CheckBox chk_启用商品分类管理;     
        #endregion
    }
}
