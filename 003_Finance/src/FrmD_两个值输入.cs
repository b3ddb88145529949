// The value-input dialog that FrmD_销售_Pay opens for its discount and its change-to-prepayment amounts (defined
// nowhere): a title, one captioned value (Value_名称) with its decimals, and the largest amount it may take.
using System;
using System.Windows.Forms;
using Frame;

namespace Finance
{
    /// <summary>
    /// Callers set the public fields before showing the dialog and read Value_名称 back after an OK
    /// result.
    /// </summary>
    public class FrmD_两个值输入 : FrmBaseDialog
    {
        public bool _isShow_名称;
        public string _Lb_Title = "";
        public string _Lb_名称 = "";
        public int _int_名称_小数位数;
        /// <summary>
        /// Zero means no limit. Otherwise absolute values are compared, so with 50 both 60 and -60
        /// are refused.
        /// </summary>
        public decimal _deci_最大金额;
        public string Value_名称 = "";

        private Label lb_名称;
        private TextNumBox txt_名称;

        public FrmD_两个值输入()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lb_名称 = new Label();
            this.txt_名称 = new TextNumBox();
            FlowLayoutPanel bar = new FlowLayoutPanel();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.lb_名称.Name = "lb_名称"; this.lb_名称.AutoSize = true; this.lb_名称.Margin = new Padding(3, 7, 3, 3);
            this.txt_名称.Name = "txt_名称"; this.txt_名称.Width = 160; this.txt_名称.InputType = TextNumBox.enumInputType.小数;
            this.txt_名称.AllowNegative = true;
            bar.Dock = DockStyle.Top; bar.AutoSize = true; bar.Padding = new Padding(12);
            bar.Controls.AddRange(new Control[] { this.lb_名称, this.txt_名称 });
            this.panel_Main.Controls.Add(bar);
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += this.btn_Ok_Click;
            this.Load += this.FrmD_两个值输入_Load;
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Name = "FrmD_两个值输入";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FrmD_两个值输入_Load(object sender, EventArgs e)
        {
            this.Text = this.lb_Caption.Text = _Lb_Title;
            lb_名称.Text = _Lb_名称;
            // _isShow_名称 defaults to false, so the caller must set it for the label and box to
            // appear.
            lb_名称.Visible = txt_名称.Visible = _isShow_名称;
            txt_名称.DecimalPlaces = _int_名称_小数位数;
            txt_名称.Text = Value_名称;
        }

        /// <summary>
        /// btn_Ok's DialogResult is None, so the dialog closes only when this handler sets OK
        /// itself. A refused value leaves the dialog open and Value_名称 unchanged.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            decimal value = DataType.strToDecimal(txt_名称.Text);
            if (_deci_最大金额 != 0 && Math.Abs(value) > Math.Abs(_deci_最大金额))
            {
                MessageBox.Show("不能大于" + _deci_最大金额.ToString("0.00"));
                return;
            }
            Value_名称 = txt_名称.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
