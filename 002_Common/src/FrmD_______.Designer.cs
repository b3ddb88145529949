namespace Common
{
  public  partial class FrmD_批量添加商品
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        #endregion

        private DevComponents.DotNetBar.TabControl tab_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.Label lb_进价_入库;
        private Frame.TextNumBox txt_进价_入库;
        private System.Windows.Forms.Label lb_数量_入库;
        private Frame.TextNumBox txt_数量_入库;
        private System.Windows.Forms.Label lb_批号_入库;
        private Frame.TextNumBox txt_批号_入库;
        private DevComponents.DotNetBar.TabItem tabItem_采购入库;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private Frame.TextNumBox txt_数量_调库;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.TabItem tabItem_调库;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
   
        private System.Windows.Forms.Label label1;
        private Frame.TextNumBox txt_单价_出库;
        private System.Windows.Forms.Label label2;
        private Frame.TextNumBox txt_数量_出库;
        private DevComponents.DotNetBar.TabItem tabItem_销售出库;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem_订单;
        private System.Windows.Forms.Label label4;
        private Frame.TextNumBox txt_价格_订单;
        private System.Windows.Forms.Label label5;
        private Frame.TextNumBox txt_数量_订单;
        private System.Windows.Forms.RadioButton rb_赠品销售;
        private System.Windows.Forms.RadioButton rb_正常销售;
    }
}
