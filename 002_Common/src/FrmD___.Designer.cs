using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Frame;
namespace Common
{
    partial class FrmD_合并 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Frame.MyControls.LableLine txt_合并后数量;
        private MyComboBox cb_选择上级商品;
        private MyComboBox cb_单位_上级商品;
        private System.Windows.Forms.Label lb_合并后数量说明;
        private Frame.TextNumBox txt_拆分比例;
        private Frame.TextNumBox txt_合并数量;
        private Frame.TextNumBox txt_售价_上级商品;
        private Frame.TextNumBox txt_规格_上级商品;
        private Frame.MyControls.LableLine lb_售价_上级商品;
        private System.Windows.Forms.Label lb_合并数量;
        private GroupPanel groupPanel_当前商品;
        private Frame.MyControls.LableLine lb_售价_当前商品;
        private Frame.MyControls.LableLine lb_单位_当前商品;
        private Frame.MyControls.LableLine lb_规格_当前商品;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lb_品名_当前商品;
        private Frame.MyControls.LableLine lb_单位_上级商品;
        private Frame.MyControls.LableLine lb_规格_上级商品;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lb_换算说明_上级商品;
        private System.Windows.Forms.Label label22;
        private btn_SmallDoc btn_编辑单位_下级商品;
        private PanelEx panel_设置转换规则;
        private Frame.MyControls.LableLine txt_数量_当前商品;
        private MyComboBox cb_仓库_当前商品;
        private Frame.MyControls.LableLine txt_仓库_当前商品;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private GroupPanel groupPanel_上级商品;
        private LabelX labelX1;
        private System.Windows.Forms.Label lb_说明_选择上级商品;
        private Frame.MyControls.LableLine lb_拆分比例;
        private ButtonX btn_编辑上级商品;
        private System.Windows.Forms.Label lb_当前商品_单位;
        private System.Windows.Forms.CheckBox chk_指定批次;

        public Parameters.o_Goods _oGoods_当前商品;
        public Parameters.o_Lib _oLib;
        public Parameters.o_NowLib nowLib;
        private Parameters.o_GoodsBili _oGoodsBili;
        private Parameters.o_Goods _oGoods_上级商品;
        private bool _IsHave_进价利润查看权;

        public FrmD_合并()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
