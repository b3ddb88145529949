using System;
using System.Drawing;
using System.Windows.Forms;

namespace Finance
{
    public partial class FrmD_PiaoDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_明细 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.品名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.条码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品牌 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓库名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_明细)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Text = "关闭";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Visible = false;
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(824, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(824, 40);
            this.lb_Caption.Text = "发票明细";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.dgv_明细);
            this.panel_Main.Size = new System.Drawing.Size(824, 235);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.dgv_明细, 0);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 191);
            this.panel_Bottom.Size = new System.Drawing.Size(824, 44);
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(734, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(583, 0);
            // 
            // dgv_明细
            // 
            this.dgv_明细.AllowUserToAddRows = false;
            this.dgv_明细.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_明细.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_明细.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_明细.RowHeadersWidth = 25;
            this.dgv_明细.ReadOnly = true;
            this.dgv_明细.Columns.AddRange(new DataGridViewColumn[] { 品名, 规格, 单位, 条码, 数量, 单价, 金额, 批号, 品牌, 仓库名称, 时间 });
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgv_明细.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Control;
            dataGridViewCellStyle5.Font = new Font("宋体", 10.5F);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.dgv_明细.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_明细.GridColor = Color.FromArgb(208, 215, 229);
            this.dgv_明细.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_明细.Dock = DockStyle.Fill;
            this.dgv_明细.MultiSelect = false;
            this.dgv_明细.Location = new System.Drawing.Point(0, 0);
            this.dgv_明细.Name = "dgv_明细";
            this.dgv_明细.RowTemplate.Height = 23;
            this.dgv_明细.Size = new System.Drawing.Size(824, 191);
            this.dgv_明细.TabIndex = 6;
            // 
            // 品名
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.品名.DefaultCellStyle = dataGridViewCellStyle11;
            this.品名.ReadOnly = true;
            this.品名.Width = 165;
            this.品名.DataPropertyName = "品名";
            this.品名.HeaderText = @"品名";
            this.品名.Name = "品名";
            // 
            // 规格
            // 
            this.规格.ReadOnly = true;
            this.规格.Width = 70;
            this.规格.DataPropertyName = "规格";
            this.规格.HeaderText = @"规格";
            this.规格.Name = "规格";
            // 
            // 单位
            // 
            this.单位.ReadOnly = true;
            this.单位.Width = 42;
            this.单位.DataPropertyName = "单位";
            this.单位.HeaderText = @"单位";
            this.单位.Name = "单位";
            // 
            // 条码
            // 
            this.条码.ReadOnly = true;
            this.条码.DataPropertyName = "条码";
            this.条码.HeaderText = @"条码";
            this.条码.Name = "条码";
            // 
            // 数量
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N4";
            dataGridViewCellStyle6.NullValue = null;
            this.数量.DefaultCellStyle = dataGridViewCellStyle6;
            this.数量.ReadOnly = true;
            this.数量.Width = 42;
            this.数量.DataPropertyName = "数量";
            this.数量.HeaderText = @"数量";
            this.数量.Name = "数量";
            // 
            // 单价
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N4";
            this.单价.DefaultCellStyle = dataGridViewCellStyle7;
            this.单价.ReadOnly = true;
            this.单价.Width = 75;
            this.单价.DataPropertyName = "单价";
            this.单价.HeaderText = @"单价";
            this.单价.Name = "单价";
            // 
            // 金额
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.金额.DefaultCellStyle = dataGridViewCellStyle8;
            this.金额.ReadOnly = true;
            this.金额.Width = 75;
            this.金额.DataPropertyName = "金额";
            this.金额.HeaderText = @"金额";
            this.金额.Name = "金额";
            // 
            // 批号
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.批号.DefaultCellStyle = dataGridViewCellStyle10;
            this.批号.ReadOnly = true;
            this.批号.Width = 85;
            this.批号.DataPropertyName = "批号";
            this.批号.HeaderText = @"批号";
            this.批号.Name = "批号";
            // 
            // 品牌
            // 
            this.品牌.ReadOnly = true;
            this.品牌.Width = 110;
            this.品牌.DataPropertyName = "品牌";
            this.品牌.HeaderText = @"品牌";
            this.品牌.Name = "品牌";
            // 
            // 仓库名称
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.仓库名称.DefaultCellStyle = dataGridViewCellStyle3;
            this.仓库名称.ReadOnly = true;
            this.仓库名称.Width = 70;
            this.仓库名称.DataPropertyName = "仓库名称";
            this.仓库名称.HeaderText = @"仓库名称";
            this.仓库名称.Name = "仓库名称";
            // 
            // 时间
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "yyyy-MM-dd";
            this.时间.DefaultCellStyle = dataGridViewCellStyle2;
            this.时间.ReadOnly = true;
            this.时间.Width = 65;
            this.时间.DataPropertyName = "时间";
            this.时间.HeaderText = @"时间";
            this.时间.Name = "时间";
            // 
            // FrmD_PiaoDetail
            // 
            this.ClientSize = new System.Drawing.Size(824, 275);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "FrmD_PiaoDetail";
            this.Text = "发票明细";
            this.Shown += new System.EventHandler(this.FrmD_PiaoDetail_Shown);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_明细)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 时间;

        public PiaoType _票类型;
        public string _票ID;
        public enum PiaoType { 采购票, 销售票 }
    }
}
