// The "auto-fill amount" dialog that FrmD_CustomerPay and FrmD_SupplierPay open (defined nowhere): the total to
// spread over the slips (_payMoney) and the way to spread it (_payType, EY_PayType.现金 = 0 or the other way, 1).
using System;
using System.Windows.Forms;
using Frame;

namespace Finance
{
    public enum EY_PayType
    {
        现金 = 0
    }

    /// <summary>
    /// Callers set _payMoney and _payType, show the dialog and read both back after OK, so the two
    /// fields carry values in and out.
    /// </summary>
    public class FrmD_自动填金额 : FrmBaseDialog
    {
        public decimal _payMoney;
        public int _payType;

        private Label lb_金额;
        private TextNumBox txt_金额;
        private CheckBox chk_现金;

        public FrmD_自动填金额()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lb_金额 = new Label();
            this.txt_金额 = new TextNumBox();
            this.chk_现金 = new CheckBox();
            FlowLayoutPanel bar = new FlowLayoutPanel();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.lb_金额.Name = "lb_金额"; this.lb_金额.Text = "付款额"; this.lb_金额.AutoSize = true; this.lb_金额.Margin = new Padding(3, 7, 3, 3);
            this.txt_金额.Name = "txt_金额"; this.txt_金额.Width = 140; this.txt_金额.InputType = TextNumBox.enumInputType.小数;
            this.chk_现金.Name = "chk_现金"; this.chk_现金.Text = "现金"; this.chk_现金.AutoSize = true; this.chk_现金.Margin = new Padding(3, 7, 3, 3);
            bar.Dock = DockStyle.Top; bar.AutoSize = true; bar.Padding = new Padding(12);
            bar.Controls.AddRange(new Control[] { this.lb_金额, this.txt_金额, this.chk_现金 });
            this.panel_Main.Controls.Add(bar);
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += this.btn_Ok_Click;
            this.Load += this.FrmD_自动填金额_Load;
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Name = "FrmD_自动填金额";
            this.Text = "自动填金额";
            this.lb_Caption.Text = "自动填金额";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FrmD_自动填金额_Load(object sender, EventArgs e)
        {
            // A zero amount shows an empty box rather than "0.00".
            txt_金额.Text = _payMoney == 0 ? "" : _payMoney.ToString("0.00");
            chk_现金.Checked = _payType == (int)EY_PayType.现金;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            _payMoney = DataType.strToDecimal(txt_金额.Text);
            // Checked maps to 现金 (0) and unchecked maps to 1. Any other incoming _payType leaves
            // the box unchecked, so it comes back as 1 unless the user changes it.
            _payType = chk_现金.Checked ? (int)EY_PayType.现金 : 1;
            this.DialogResult = DialogResult.OK;
        }
    }
}
