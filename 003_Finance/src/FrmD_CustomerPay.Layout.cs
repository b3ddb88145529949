// Layout of FrmD_CustomerPay: its designer code (InitializeComponent) is missing from the sources; this one builds the
// controls the form declares, places them plainly in the base form's panel_Main and joins the handlers its
// pieces define to their controls' events.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Finance
{
    public partial class FrmD_CustomerPay
    {
        // The grid columns the payment pieces name through these constants.
        private const string CO_JinE = "销售金额", CO_YiFuJinE = "收款额", CO_SheJiJinE = "欠款额", CO_XuanJi = "优惠额", CO_ID = "销售票ID", CO_pH = "票号";

        /// <summary>
        /// grid1 fills its four columns row by row in caption/field pairs. dgv_票 is added before
        /// grid1, so grid1 docks at the top first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new Label();
            this.lb_名称 = new Label();
            this.txt_付款人 = new TextNumBox();
            this.txt_备注 = new TextNumBox();
            this.txt_收款人 = new TextNumBox();
            this.lb_应收付额 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label11 = new Label();
            this.label8 = new Label();
            this.cb_付款方式 = new Common.MyComboBox();
            this.lb_收付款 = new Label();
            this.label10 = new Label();
            this.dtp_日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_名称 = new Frame.MyControls.LableLine();
            this.txt_金额 = new Frame.MyControls.LableLine();
            this.txt_欠款额 = new Frame.MyControls.LableLine();
            this.txt_优惠额 = new Frame.MyControls.LableLine();
            this.txt_实际付款 = new Frame.MyControls.LableLine();
            this.dgv_票 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chk_收付款后打印 = new CheckBox();
            this.label1 = new Label();
            this.btn_银行设置 = new DevComponents.DotNetBar.ButtonX();
            this.txt_预付金额 = new Frame.MyControls.LableLine();
            this.lb_预付金额 = new Label();
            this.btn_自动填金额 = new DevComponents.DotNetBar.ButtonX();
            this.销售票ID = new DataGridViewTextBoxColumn();
            this.顾客ID = new DataGridViewTextBoxColumn();
            this.日期 = new DataGridViewTextBoxColumn();
            this.票号 = new DataGridViewTextBoxColumn();
            this.品种数 = new DataGridViewTextBoxColumn();
            this.销售金额 = new DataGridViewTextBoxColumn();
            this.欠款额 = new DataGridViewTextBoxColumn();
            this.收款额 = new DataGridViewTextBoxColumn();
            this.优惠额 = new DataGridViewTextBoxColumn();
            this.成本金额 = new DataGridViewTextBoxColumn();
            this.利润 = new DataGridViewTextBoxColumn();
            this.销售方式 = new DataGridViewTextBoxColumn();
            this.付款方式 = new DataGridViewTextBoxColumn();
            this.业务员 = new DataGridViewTextBoxColumn();
            this.操作员 = new DataGridViewTextBoxColumn();
            this.收款员 = new DataGridViewTextBoxColumn();
            this.备注1 = new DataGridViewTextBoxColumn();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.label2.Name = "label2"; this.label2.Text = "收款人"; this.label2.AutoSize = true; this.label2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lb_名称.Name = "lb_名称"; this.lb_名称.Text = "顾客"; this.lb_名称.AutoSize = true; this.lb_名称.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.txt_付款人.Name = "txt_付款人"; this.txt_付款人.Width = 140;
            this.txt_备注.Name = "txt_备注"; this.txt_备注.Width = 140;
            this.txt_收款人.Name = "txt_收款人"; this.txt_收款人.Width = 140;
            this.lb_应收付额.Name = "lb_应收付额"; this.lb_应收付额.Text = "应收金额"; this.lb_应收付额.AutoSize = true; this.lb_应收付额.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label7.Name = "label7"; this.label7.Text = "优惠额"; this.label7.AutoSize = true; this.label7.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label6.Name = "label6"; this.label6.Text = "欠款额"; this.label6.AutoSize = true; this.label6.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label11.Name = "label11"; this.label11.Text = "备注"; this.label11.AutoSize = true; this.label11.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label8.Name = "label8"; this.label8.Text = "付款方式"; this.label8.AutoSize = true; this.label8.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.cb_付款方式.Name = "cb_付款方式"; this.cb_付款方式.Width = 140;
            this.lb_收付款.Name = "lb_收付款"; this.lb_收付款.Text = "实收金额"; this.lb_收付款.AutoSize = true; this.lb_收付款.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label10.Name = "label10"; this.label10.Text = "日期"; this.label10.AutoSize = true; this.label10.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.dtp_日期.Name = "dtp_日期"; this.dtp_日期.Width = 140;
            this.txt_名称.Name = "txt_名称"; this.txt_名称.Width = 140; this.txt_名称.AutoSize = false; this.txt_名称.Height = 23;
            this.txt_金额.Name = "txt_金额"; this.txt_金额.Width = 140; this.txt_金额.AutoSize = false; this.txt_金额.Height = 23;
            this.txt_欠款额.Name = "txt_欠款额"; this.txt_欠款额.Width = 140; this.txt_欠款额.AutoSize = false; this.txt_欠款额.Height = 23;
            this.txt_优惠额.Name = "txt_优惠额"; this.txt_优惠额.Width = 140; this.txt_优惠额.AutoSize = false; this.txt_优惠额.Height = 23;
            this.txt_实际付款.Name = "txt_实际付款"; this.txt_实际付款.Width = 140; this.txt_实际付款.AutoSize = false; this.txt_实际付款.Height = 23;
            this.dgv_票.Name = "dgv_票";
            this.chk_收付款后打印.Name = "chk_收付款后打印"; this.chk_收付款后打印.Text = "收款后打印"; this.chk_收付款后打印.AutoSize = true; this.chk_收付款后打印.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label1.Name = "label1"; this.label1.Text = "付款人"; this.label1.AutoSize = true; this.label1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_银行设置.Name = "btn_银行设置"; this.btn_银行设置.Text = "银行设置"; this.btn_银行设置.AutoSize = true;
            this.txt_预付金额.Name = "txt_预付金额"; this.txt_预付金额.Width = 140; this.txt_预付金额.AutoSize = false; this.txt_预付金额.Height = 23;
            this.lb_预付金额.Name = "lb_预付金额"; this.lb_预付金额.Text = "预收款"; this.lb_预付金额.AutoSize = true; this.lb_预付金额.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_自动填金额.Name = "btn_自动填金额"; this.btn_自动填金额.Text = "自动填金额"; this.btn_自动填金额.AutoSize = true;
            this.销售票ID.Name = "销售票ID"; this.销售票ID.HeaderText = "销售票ID"; this.销售票ID.DataPropertyName = "销售票ID"; this.销售票ID.Visible = false; this.销售票ID.ReadOnly = true;
            this.顾客ID.Name = "顾客ID"; this.顾客ID.HeaderText = "顾客ID"; this.顾客ID.DataPropertyName = "顾客ID"; this.顾客ID.Visible = false; this.顾客ID.ReadOnly = true;
            this.日期.Name = "日期"; this.日期.HeaderText = "日期"; this.日期.DataPropertyName = "日期"; this.日期.ReadOnly = true;
            this.票号.Name = "票号"; this.票号.HeaderText = "票号"; this.票号.DataPropertyName = "票号"; this.票号.ReadOnly = true;
            this.品种数.Name = "品种数"; this.品种数.HeaderText = "品种数"; this.品种数.DataPropertyName = "品种数"; this.品种数.ReadOnly = true;
            this.销售金额.Name = "销售金额"; this.销售金额.HeaderText = "销售金额"; this.销售金额.DataPropertyName = "销售金额"; this.销售金额.ReadOnly = true;
            this.欠款额.Name = "欠款额"; this.欠款额.HeaderText = "欠款额"; this.欠款额.DataPropertyName = "欠款额"; this.欠款额.ReadOnly = true;
            this.收款额.Name = "收款额"; this.收款额.HeaderText = "收款额"; this.收款额.DataPropertyName = "收款额"; this.收款额.ReadOnly = false;
            this.优惠额.Name = "优惠额"; this.优惠额.HeaderText = "优惠额"; this.优惠额.DataPropertyName = "优惠额"; this.优惠额.ReadOnly = false;
            this.成本金额.Name = "成本金额"; this.成本金额.HeaderText = "成本金额"; this.成本金额.DataPropertyName = "成本金额"; this.成本金额.ReadOnly = true;
            this.利润.Name = "利润"; this.利润.HeaderText = "利润"; this.利润.DataPropertyName = "利润"; this.利润.ReadOnly = true;
            this.销售方式.Name = "销售方式"; this.销售方式.HeaderText = "销售方式"; this.销售方式.DataPropertyName = "销售方式"; this.销售方式.ReadOnly = true;
            this.付款方式.Name = "付款方式"; this.付款方式.HeaderText = "付款方式"; this.付款方式.DataPropertyName = "付款方式"; this.付款方式.ReadOnly = true;
            this.业务员.Name = "业务员"; this.业务员.HeaderText = "业务员"; this.业务员.DataPropertyName = "业务员"; this.业务员.ReadOnly = true;
            this.操作员.Name = "操作员"; this.操作员.HeaderText = "操作员"; this.操作员.DataPropertyName = "操作员"; this.操作员.ReadOnly = true;
            this.收款员.Name = "收款员"; this.收款员.HeaderText = "收款员"; this.收款员.DataPropertyName = "收款员"; this.收款员.ReadOnly = true;
            this.备注1.Name = "备注1"; this.备注1.HeaderText = "备注"; this.备注1.DataPropertyName = "备注"; this.备注1.ReadOnly = true;
            this.dgv_票.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.销售票ID, this.顾客ID, this.日期, this.票号, this.品种数, this.销售金额, this.欠款额, this.收款额, this.优惠额, this.成本金额, this.利润, this.销售方式, this.付款方式, this.业务员, this.操作员, this.收款员, this.备注1 });
            this.dgv_票.AllowUserToAddRows = false; this.dgv_票.AutoGenerateColumns = false; this.dgv_票.RowHeadersWidth = 25;
            this.dgv_票.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.TableLayoutPanel grid1 = new System.Windows.Forms.TableLayoutPanel();
            grid1.Dock = System.Windows.Forms.DockStyle.Top; grid1.AutoSize = true; grid1.ColumnCount = 4; grid1.Padding = new System.Windows.Forms.Padding(6);
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.lb_名称, this.txt_名称, this.lb_应收付额, this.txt_金额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label6, this.txt_欠款额, this.label7, this.txt_优惠额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.lb_收付款, this.txt_实际付款, this.label8, this.cb_付款方式 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label10, this.dtp_日期, this.lb_预付金额, this.txt_预付金额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txt_付款人, this.label2, this.txt_收款人 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label11, this.txt_备注, this.btn_银行设置, this.btn_自动填金额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.chk_收付款后打印 });
            this.panel_Main.Controls.Add(this.dgv_票);
            this.panel_Main.Controls.Add(grid1);
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dtp_日期.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.cb_付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lb_预付金额.Visible = this.txt_预付金额.Visible = false;
            this.Load += this.FrmD_CustomerPay_Load;
            this.btn_Ok.Click += this.btn_Ok_Click;
            this.txt_备注.KeyDown += this.txt_备注_KeyDown;
            this.dgv_票.CellValueChanged += this.dgv_票_CellValueChanged;
            this.dgv_票.CellValidated += this.dgv_票_CellValidated;
            this.dgv_票.Enter += this.dgv_票_Enter;
            this.btn_银行设置.Click += this.btn_银行设置_Click;
            this.cb_付款方式.SelectedIndexChanged += this.cb_付款方式_SelectedIndexChanged;
            this.btn_自动填金额.Click += this.btn_自动填金额_Click;
            this.chk_收付款后打印.CheckedChanged += this.chk_收付款后打印_CheckedChanged;
            this.dgv_票.EditingControlShowing += this.dgv_票_EditingControlShowing;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Name = "FrmD_CustomerPay";
            this.Text = "客户收款";
            this.lb_Caption.Text = "客户收款";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
