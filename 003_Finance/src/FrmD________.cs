/*
 * Declares the controls and state of a payment dialog derived from Frame.FrmBaseDialog, and
 * releases its component container when disposed. The private fields hold the receivable/payable
 * category, the supplier or customer, the amount and a Parameters.Rule_公共付款 instance. The public
 * fields _日期, _str_备注, _stru_返回参数 and _IsPrint can be read by code outside the class, so results
 * can be taken from the dialog.
 */
using System;
using System.Windows.Forms;
using Frame;
using Common;
using Parameters;

namespace Finance
{
    public partial class FrmD_公共付款对话框 :  Frame.FrmBaseDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lb_收付款日期;
        private System.Windows.Forms.Label lb_收付款对象;
        private Frame.TextNumBox txt_付款人;
        private Frame.TextNumBox txt_备注;
        private Frame.TextNumBox txt_收款人;
        private System.Windows.Forms.Label lb_应收付金额;
        private System.Windows.Forms.Label lb_付款人;
        private System.Windows.Forms.Label lb_付款方式;
        private System.Windows.Forms.Label lb_备注;
        private System.Windows.Forms.Label lb_收款人;
        private System.Windows.Forms.Label lb_实际收付金额;
        private Frame.TextNumBox txt_实际收付金额;
        private System.Windows.Forms.Label lb_欠款金额;
        /// <summary>
        /// This field, the next two and txt_收付款日期 are LableLine controls rather than TextNumBox
        /// inputs, despite their txt_ prefix.
        /// </summary>
        private Frame.MyControls.LableLine txt_收付款对象;
        private Frame.MyControls.LableLine txt_应收付金额;
        private Frame.MyControls.LableLine txt_欠款金额;
        private System.Windows.Forms.CheckBox chk_收付款后打印;
        private Frame.MyControls.LableLine txt_收付款日期;
        private DevComponents.DotNetBar.ButtonX btn_银行设置;
        private System.Windows.Forms.Label lb_以往欠款额;
        private DevComponents.DotNetBar.ButtonX btn_优惠;
        private Frame.MyControls.LableLine txt_显示预付款;
        private System.Windows.Forms.Label lb_显示预付款;
        private Common.MyComboBox cb_付款方式;
        private Frame.TextNumBox txt_输入优惠额;
        private System.Windows.Forms.Label lb_输入优惠额;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;

        #region 初始化
        /// <summary>
        /// 应收付类别
        /// </summary>
        private enumFinanceRec _recType;
        /// <summary>
        /// 供应商
        /// </summary>
        private o_Supplier _oSupplier;
        /// <summary>
        /// 客户
        /// </summary>
        private o_Customer _oCustomer;
        /// <summary>
        /// Kept as decimal so money amounts stay exact in base ten and do not pick up binary
        /// floating-point rounding.
        /// </summary>
        private decimal _JinE_应收付;
        /// <summary>
        /// 付款业务规则
        /// </summary>
        private Parameters.Rule_公共付款 _rule;


        /// <summary>
        /// 输出日期
        /// </summary>
        public DateTime _日期;
        /// <summary>
        /// 输出备注
        /// </summary>
       public string _str_备注;
        /// <summary>
        /// 输出的参数结果集
        /// </summary>
       public stru_付款参数集 _stru_返回参数;
       /// <summary>
       /// 收付款后是否打印
       /// </summary>
       public bool _IsPrint;
        #endregion // ---------End 初始化-------

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call; on the finalizer
            // path disposing is false and they are skipped. The null check covers the case where
            // components was never assigned beyond its null initializer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on both paths so FrmBaseDialog and the underlying form still release their
            // own resources.
            base.Dispose(disposing);
        }
    }
}
