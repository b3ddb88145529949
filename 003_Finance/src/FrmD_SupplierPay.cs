/*
 * Declares the controls and state fields of a partial dialog class derived from
 * Frame.FrmBaseDialog, and releases its component container when disposed. The controls include
 * labels, text boxes, a combo box, a date input, a data grid, a check box and two buttons, plus
 * twelve grid text column fields. Several state fields are public, so code outside the class can
 * read or set them directly.
 */
using System.Windows.Forms;
using Parameters;
using Frame;
using Common;

namespace Finance
{
    public partial class FrmD_SupplierPay :  Frame.FrmBaseDialog
    {
        /// <summary>
        /// Holds components that need disposing; Dispose checks it for null, so it may never be
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_名称;
        private Frame.TextNumBox txt_付款人;
        private Frame.TextNumBox txt_备注;
        private Frame.TextNumBox txt_收款人;
        private System.Windows.Forms.Label lb_应付额;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private Common.MyComboBox cb_付款方式;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lb_付款;
        private System.Windows.Forms.Label label10;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        private Frame.MyControls.LableLine txt_名称;
        private Frame.MyControls.LableLine txt_金额;
        private Frame.MyControls.LableLine txt_欠款额;
        private Frame.MyControls.LableLine txt_优惠额;
        private Frame.MyControls.LableLine txt_实际付款;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private System.Windows.Forms.CheckBox chk_收付款后打印;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_银行设置;
        private Frame.MyControls.LableLine txt_显示预付款;
        private System.Windows.Forms.Label lb_显示预付款;
        private DevComponents.DotNetBar.ButtonX btn_自动填金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品种数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 欠款额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购员;


        /// <summary>
        /// Public fields with no property wrapper, so any caller can read or overwrite them at any
        /// time.
        /// </summary>
        public Parameters.o_Supplier _oSupplier;
        public string _strPiaoIDs;
        public decimal _JinE_总应付金额;
        private decimal _JinE_最大优惠;
        public bool _IsPrint;
        public Parameters.stru_付款参数集 stru_付款信息;
        private int _ID_经营分类;

        /// <summary>
        /// Both start at zero before anything assigns them.
        /// </summary>
        private int _payType = 0;
        private decimal _payMoney = 0.0m;


        #region 释放资源
        /// <summary>
        /// Stops the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, not from a finalizer, so managed
            // components are released only then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path, so the base dialog frees its own resources even when components
            // is null.
            base.Dispose( disposing );
        }
        #endregion
    }
}
