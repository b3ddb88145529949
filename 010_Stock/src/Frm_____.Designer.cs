namespace Stock
{
    public partial class Frm_简易盘点 : Frame.FrmBaseFrame
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.TabStrip tab_Libs;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        public DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private Common.GoodsTree tree_Goods;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.CheckBox chk_只显示差异行;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar_盘点进度;
        private DevComponents.DotNetBar.ButtonX btn_打印;
        private DevComponents.DotNetBar.ButtonX btn_修正库存;
        private System.Windows.Forms.Label lb_进度条百分比;
        private System.Windows.Forms.Label lb_合计;
        private Frame.TextBoxLine txt_合计;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.LabelX lb_保存提示;
        private System.Windows.Forms.Label lb_alt_s;
        private System.Windows.Forms.Label lb_当前仓库名称;
        private Frame.MyControls.dgvToolButton btn_工具;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_查找条件;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private DevComponents.DotNetBar.ButtonX btn_盘点机导入;
        private System.Windows.Forms.CheckBox chk_只显示库存不为0的;
        private System.Windows.Forms.CheckBox chk_显示停用商品;
        private System.Windows.Forms.DataGridViewTextBoxColumn 盘点明细ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 盘点批ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参考售价3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 特价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 盘点数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 差异数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改标志;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位比率;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;

        private bool IsNeedSave;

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
    }
}
