// Layout of FrmD_SupplierPay: its designer code (InitializeComponent) is missing from the sources; this one builds the
// controls the form declares, places them plainly in the base form's panel_Main and joins the handlers its
// pieces define to their controls' events.
using System.Windows.Forms;
using Parameters;
using Frame;
using Common;

namespace Finance
{
    public partial class FrmD_SupplierPay
    {
        /// <summary>
        /// Same layout as the customer form, but the grid is dgv_Main joined to the dgv_票 handlers,
        /// and the print checkbox and grid editing control get no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_名称 = new System.Windows.Forms.Label();
            this.txt_付款人 = new Frame.TextNumBox();
            this.txt_备注 = new Frame.TextNumBox();
            this.txt_收款人 = new Frame.TextNumBox();
            this.lb_应付额 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_付款方式 = new Common.MyComboBox();
            this.lb_付款 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dtp_日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_名称 = new Frame.MyControls.LableLine();
            this.txt_金额 = new Frame.MyControls.LableLine();
            this.txt_欠款额 = new Frame.MyControls.LableLine();
            this.txt_优惠额 = new Frame.MyControls.LableLine();
            this.txt_实际付款 = new Frame.MyControls.LableLine();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chk_收付款后打印 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_银行设置 = new DevComponents.DotNetBar.ButtonX();
            this.txt_显示预付款 = new Frame.MyControls.LableLine();
            this.lb_显示预付款 = new System.Windows.Forms.Label();
            this.btn_自动填金额 = new DevComponents.DotNetBar.ButtonX();
            this.入库票ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.票号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品种数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.欠款额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.付款额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.优惠额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库方式 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.付款方式 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.采购员 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.label2.Name = "label2"; this.label2.Text = "收款人"; this.label2.AutoSize = true; this.label2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lb_名称.Name = "lb_名称"; this.lb_名称.Text = "供应商"; this.lb_名称.AutoSize = true; this.lb_名称.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.txt_付款人.Name = "txt_付款人"; this.txt_付款人.Width = 140;
            this.txt_备注.Name = "txt_备注"; this.txt_备注.Width = 140;
            this.txt_收款人.Name = "txt_收款人"; this.txt_收款人.Width = 140;
            this.lb_应付额.Name = "lb_应付额"; this.lb_应付额.Text = "应付金额"; this.lb_应付额.AutoSize = true; this.lb_应付额.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label7.Name = "label7"; this.label7.Text = "优惠额"; this.label7.AutoSize = true; this.label7.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label6.Name = "label6"; this.label6.Text = "欠款额"; this.label6.AutoSize = true; this.label6.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label11.Name = "label11"; this.label11.Text = "备注"; this.label11.AutoSize = true; this.label11.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label8.Name = "label8"; this.label8.Text = "付款方式"; this.label8.AutoSize = true; this.label8.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.cb_付款方式.Name = "cb_付款方式"; this.cb_付款方式.Width = 140;
            this.lb_付款.Name = "lb_付款"; this.lb_付款.Text = "实付金额"; this.lb_付款.AutoSize = true; this.lb_付款.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label10.Name = "label10"; this.label10.Text = "日期"; this.label10.AutoSize = true; this.label10.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.dtp_日期.Name = "dtp_日期"; this.dtp_日期.Width = 140;
            this.txt_名称.Name = "txt_名称"; this.txt_名称.Width = 140; this.txt_名称.AutoSize = false; this.txt_名称.Height = 23;
            this.txt_金额.Name = "txt_金额"; this.txt_金额.Width = 140; this.txt_金额.AutoSize = false; this.txt_金额.Height = 23;
            this.txt_欠款额.Name = "txt_欠款额"; this.txt_欠款额.Width = 140; this.txt_欠款额.AutoSize = false; this.txt_欠款额.Height = 23;
            this.txt_优惠额.Name = "txt_优惠额"; this.txt_优惠额.Width = 140; this.txt_优惠额.AutoSize = false; this.txt_优惠额.Height = 23;
            this.txt_实际付款.Name = "txt_实际付款"; this.txt_实际付款.Width = 140; this.txt_实际付款.AutoSize = false; this.txt_实际付款.Height = 23;
            this.dgv_Main.Name = "dgv_Main";
            this.chk_收付款后打印.Name = "chk_收付款后打印"; this.chk_收付款后打印.Text = "付款后打印"; this.chk_收付款后打印.AutoSize = true; this.chk_收付款后打印.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.label1.Name = "label1"; this.label1.Text = "付款人"; this.label1.AutoSize = true; this.label1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_银行设置.Name = "btn_银行设置"; this.btn_银行设置.Text = "银行设置"; this.btn_银行设置.AutoSize = true;
            this.txt_显示预付款.Name = "txt_显示预付款"; this.txt_显示预付款.Width = 140; this.txt_显示预付款.AutoSize = false; this.txt_显示预付款.Height = 23;
            this.lb_显示预付款.Name = "lb_显示预付款"; this.lb_显示预付款.Text = "预付款"; this.lb_显示预付款.AutoSize = true; this.lb_显示预付款.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_自动填金额.Name = "btn_自动填金额"; this.btn_自动填金额.Text = "自动填金额"; this.btn_自动填金额.AutoSize = true;
            this.入库票ID.Name = "入库票ID"; this.入库票ID.HeaderText = "入库票ID"; this.入库票ID.DataPropertyName = "入库票ID"; this.入库票ID.Visible = false; this.入库票ID.ReadOnly = true;
            this.日期.Name = "日期"; this.日期.HeaderText = "日期"; this.日期.DataPropertyName = "日期"; this.日期.ReadOnly = true;
            this.票号.Name = "票号"; this.票号.HeaderText = "票号"; this.票号.DataPropertyName = "票号"; this.票号.ReadOnly = true;
            this.名称.Name = "名称"; this.名称.HeaderText = "名称"; this.名称.DataPropertyName = "名称"; this.名称.ReadOnly = true;
            this.品种数.Name = "品种数"; this.品种数.HeaderText = "品种数"; this.品种数.DataPropertyName = "品种数"; this.品种数.ReadOnly = true;
            this.入库金额.Name = "入库金额"; this.入库金额.HeaderText = "入库金额"; this.入库金额.DataPropertyName = "入库金额"; this.入库金额.ReadOnly = true;
            this.欠款额.Name = "欠款额"; this.欠款额.HeaderText = "欠款额"; this.欠款额.DataPropertyName = "欠款额"; this.欠款额.ReadOnly = true;
            this.付款额.Name = "付款额"; this.付款额.HeaderText = "付款额"; this.付款额.DataPropertyName = "付款额"; this.付款额.ReadOnly = false;
            this.优惠额.Name = "优惠额"; this.优惠额.HeaderText = "优惠额"; this.优惠额.DataPropertyName = "优惠额"; this.优惠额.ReadOnly = false;
            this.入库方式.Name = "入库方式"; this.入库方式.HeaderText = "入库方式"; this.入库方式.DataPropertyName = "入库方式"; this.入库方式.ReadOnly = true;
            this.付款方式.Name = "付款方式"; this.付款方式.HeaderText = "付款方式"; this.付款方式.DataPropertyName = "付款方式"; this.付款方式.ReadOnly = true;
            this.采购员.Name = "采购员"; this.采购员.HeaderText = "采购员"; this.采购员.DataPropertyName = "采购员"; this.采购员.ReadOnly = true;
            this.dgv_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.入库票ID, this.日期, this.票号, this.名称, this.品种数, this.入库金额, this.欠款额, this.付款额, this.优惠额, this.入库方式, this.付款方式, this.采购员 });
            this.dgv_Main.AllowUserToAddRows = false; this.dgv_Main.AutoGenerateColumns = false; this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.TableLayoutPanel grid1 = new System.Windows.Forms.TableLayoutPanel();
            grid1.Dock = System.Windows.Forms.DockStyle.Top; grid1.AutoSize = true; grid1.ColumnCount = 4; grid1.Padding = new System.Windows.Forms.Padding(6);
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.lb_名称, this.txt_名称, this.lb_应付额, this.txt_金额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label6, this.txt_欠款额, this.label7, this.txt_优惠额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.lb_付款, this.txt_实际付款, this.label8, this.cb_付款方式 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label10, this.dtp_日期, this.lb_显示预付款, this.txt_显示预付款 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txt_付款人, this.label2, this.txt_收款人 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label11, this.txt_备注, this.btn_银行设置, this.btn_自动填金额 });
            grid1.Controls.AddRange(new System.Windows.Forms.Control[] { this.chk_收付款后打印 });
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(grid1);
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cb_付款方式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lb_显示预付款.Visible = this.txt_显示预付款.Visible = false;
            this.Load += this.FrmD_SupplierPay_Load;
            this.btn_Ok.Click += this.btn_Ok_Click;
            this.txt_备注.KeyDown += this.txt_备注_KeyDown;
            this.dgv_Main.CellValueChanged += this.dgv_票_CellValueChanged;
            this.dgv_Main.CellValidated += this.dgv_票_CellValidated;
            this.dgv_Main.Enter += this.dgv_票_Enter;
            this.btn_银行设置.Click += this.btn_银行设置_Click;
            this.cb_付款方式.SelectedIndexChanged += this.cb_付款方式_SelectedIndexChanged;
            this.btn_自动填金额.Click += this.btn_自动填金额_Click;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Name = "FrmD_SupplierPay";
            this.Text = "供应商付款";
            this.lb_Caption.Text = "供应商付款";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
