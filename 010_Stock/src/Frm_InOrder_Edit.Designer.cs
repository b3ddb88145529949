using Common;
namespace Stock
{
    partial class Frm_InOrder_Edit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_回收站;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel ImgPanel_Center;
        private System.Windows.Forms.Panel panel_PicTop;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel ImgPanel_Left2;
        private System.Windows.Forms.Panel ImgPanel_Left1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel ImgPanel_Right2;
        private System.Windows.Forms.Panel ImgPanel_Right1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel ImgPanel_Bottom;
        private System.Windows.Forms.Panel ImgPanel_LeftBottom;
        private System.Windows.Forms.Panel ImgPanel_RightBottom;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel ImgPanel_Top;
        private System.Windows.Forms.Label lb_PiaoTitle;
        private Frame.MyControls.LableLine lableLine2;
        private Frame.MyControls.LableLine lableLine1;
        private System.Windows.Forms.Panel ImgPanel_LeftTop;
        private System.Windows.Forms.Panel ImgPanel_RightTop;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_供应商IME;
        private System.Windows.Forms.Label label4;
        private Frame.MyControls.LableLine txt_票号;
        private System.Windows.Forms.Label lb_经办人;
        private Frame.MyControls.LableLine txt_供应商;
        private System.Windows.Forms.Label lb_供应商;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_供应商;
        private System.Windows.Forms.Label label2;
        private Common.MyComboBox cb_仓库;
        private Common.MyComboBox cb_经办人;
        private Frame.MyControls.LableLine txt_经办人;
        private Frame.MyControls.LableLine txt_仓库;
        private DevComponents.DotNetBar.ButtonX btn_回收站;
        private DevComponents.DotNetBar.ButtonX btn_删除单据;
        private DevComponents.DotNetBar.ButtonX btn_打印入库单;
        private DevComponents.DotNetBar.ButtonX btn_审核入库;
        private DevComponents.DotNetBar.ButtonX btn_选择商品;
        private Frame.MyControls.LableLine txt_金额;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Frame.MyControls.LableLine txt_数量;
        private System.Windows.Forms.Label lb_金额;
        private Frame.MyControls.LableLine txt_品种;
        private System.Windows.Forms.Label label3;
        private Common.MyComboBox cb_备注;
        private Frame.MyControls.LableLine txt_备注;
        private Frame.MyControls.LableLine txt_日期;
        private DevComponents.DotNetBar.BalloonTip balloonTip_供应商;
        private Common.btn_SmallDoc btn_小资料;
        private Frame.MyControls.dgvToolButton dgvToolButton_表格设置;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_交货日期;
        private Frame.MyControls.LableLine txt_交货日期;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgv_Main;
        private Frame.TextNumBox txt_单据号;
        private System.Windows.Forms.Label lb_单据号标示;
        private Frame.MyControls.LableLine lb_单据号;
        private DevComponents.DotNetBar.ButtonX btn_供应商预付款;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单帐ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单票ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 未入库数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 空白;
        private System.Windows.Forms.DataGridViewButtonColumn btn_删除行;
        private System.Windows.Forms.DataGridViewTextBoxColumn 要保存吗;
    }
}
