using System.Windows.Forms;
using Parameters;
using Frame;

namespace Common
{
    public partial class FrmD_InputSupplier : FrmBaseDialog
    {
        /// <summary>
        /// Holds designer-created components that are not controls. Controls are disposed through
        /// the form's Controls collection instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_Msg;
        private Frame.TextNumBox txt_拼音码;
        private System.Windows.Forms.Label lb_拼音码;
        private System.Windows.Forms.Label lb_名称;
        private Frame.TextNumBox txt_名称;
        private System.Windows.Forms.Label lb_地址;
        private Frame.TextNumBox txt_地址;
        private System.Windows.Forms.Label lb_联系人;
        private Frame.TextNumBox txt_联系人;
        private System.Windows.Forms.Label lb_联系电话;
        private Frame.TextNumBox txt_联系电话;
        private Frame.TextNumBox txt_供应商备注;
        private System.Windows.Forms.Label lb_供应商备注;
        private System.Windows.Forms.Label lb_应付额;
        private Frame.TextNumBox txt_应付额;
        private System.Windows.Forms.Label lb_期初应付额;
        private Frame.TextNumBox txt_期初应付额;
        private System.Windows.Forms.CheckBox chk_已停用;
        private System.Windows.Forms.CheckBox chk_默认供应商;
        private System.Windows.Forms.Label label1;
        private MyComboBox txt_供应商分类;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private btn_SmallDoc btn_小资料;
        private Frame.TextNumBox txt_税号;
        private Frame.TextNumBox txt_帐号;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_供应商资料;
        private DevComponents.DotNetBar.TabItem tabItem_供应商资料;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_附加信息;
        private DevComponents.DotNetBar.TabItem tabItem_附加信息;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private DevComponents.DotNetBar.ButtonX btn_新增;
        private System.Windows.Forms.DataGridViewTextBoxColumn 信息ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 信息;
        private System.Windows.Forms.Label lb_预付款;
        private Frame.TextNumBox txt_预付款;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.ButtonX btn_生成拼音码;
        private MyComboBox cb_默认付款方式;
        private System.Windows.Forms.Label label8;
        private Frame.TextNumBox txt_联系电话2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Frame.TextNumBox txt_采购折扣;
        private System.Windows.Forms.Label label11;
        private Frame.TextNumBox txt_期初预付额;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;

        /// <summary>
        /// These two fields are public, so code outside the dialog can read or set them directly.
        /// </summary>
        public string _strOperatorType;
        public o_Supplier _oSupplier;
        /// <summary>
        /// These fields are private and can only be reached from within this class.
        /// </summary>
        private string _strObjectName;
        private string ID_供应商;
        private System.Collections.Generic.List<o_SupplierAppend> ListSupplierAppend;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from the finalizer, where other managed
            // objects may already be finalized. So the container is released only on an explicit
            // Dispose. components stays null if the designer created no component that needs it.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths so the base form always releases its own resources, including the
            // window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
