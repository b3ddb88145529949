/*
 * Windows Forms dialog that sends a merchant order number, amount and scanned code to
 * Frame.API_WxPay.Run, then shows the returned transaction id or the result text. Loading the form
 * fills in a new order number first. Captions and control names come from GetLocalizedText by
 * integer id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WxZhiFu
{
    public partial class Frm_微信支付 : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btn_支付;
        private Label label8;
        private TextBox txt_支付码;
        private Label label9;
        private TextBox txt_付款金额;
        private Label label10;
        private TextBox txt_微信单号;
        private Label label1;
        private TextBox txt_商户订单号;
        private Button btn_生成商户订单号;

        public Frm_微信支付()
        {
            InitializeInstance(this);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btn_支付 = new Button();
            label8 = new Label();
            txt_支付码 = new TextBox();
            label9 = new Label();
            txt_付款金额 = new TextBox();
            label10 = new Label();
            txt_微信单号 = new TextBox();
            label1 = new Label();
            txt_商户订单号 = new TextBox();
            btn_生成商户订单号 = new Button();
            SuspendLayout();

            btn_支付.Location = new Point(155, 128);
            btn_支付.Name = GetLocalizedText(5686);
            btn_支付.Size = new Size(86, 23);
            btn_支付.TabIndex = 3;
            btn_支付.Text = GetLocalizedText(5702);
            btn_支付.UseVisualStyleBackColor = true;
            btn_支付.Click += new EventHandler(btn_支付_Click);

            label8.AutoSize = true;
            label8.Location = new Point(111, 99);
            label8.Name = GetLocalizedText(5710);
            label8.Size = new Size(41, 12);
            label8.TabIndex = 0;
            label8.Text = GetLocalizedText(5726);

            txt_支付码.Location = new Point(155, 96);
            txt_支付码.Name = GetLocalizedText(5736);
            txt_支付码.Size = new Size(319, 21);
            txt_支付码.TabIndex = 1;

            label9.AutoSize = true;
            label9.Location = new Point(99, 72);
            label9.Name = GetLocalizedText(24);
            label9.Size = new Size(53, 12);
            label9.TabIndex = 0;
            label9.Text = GetLocalizedText(5754);

            txt_付款金额.Location = new Point(155, 69);
            txt_付款金额.Name = GetLocalizedText(5766);
            txt_付款金额.Size = new Size(319, 21);
            txt_付款金额.TabIndex = 1;
            txt_付款金额.Text = GetLocalizedText(5786);

            label10.AutoSize = true;
            label10.Location = new Point(77, 160);
            label10.Name = GetLocalizedText(84);
            label10.Size = new Size(77, 12);
            label10.TabIndex = 0;
            label10.Text = GetLocalizedText(5798);

            txt_微信单号.Location = new Point(155, 157);
            txt_微信单号.Name = GetLocalizedText(5814);
            txt_微信单号.Size = new Size(319, 21);
            txt_微信单号.TabIndex = 1;

            label1.AutoSize = true;
            label1.Location = new Point(87, 45);
            label1.Name = GetLocalizedText(138);
            label1.Size = new Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = GetLocalizedText(154);

            txt_商户订单号.Location = new Point(155, 42);
            txt_商户订单号.Name = GetLocalizedText(168);
            txt_商户订单号.Size = new Size(319, 21);
            txt_商户订单号.TabIndex = 1;

            btn_生成商户订单号.Location = new Point(480, 40);
            btn_生成商户订单号.Name = GetLocalizedText(5834);
            btn_生成商户订单号.Size = new Size(103, 23);
            btn_生成商户订单号.TabIndex = 3;
            btn_生成商户订单号.Text = GetLocalizedText(5860);
            btn_生成商户订单号.UseVisualStyleBackColor = true;
            btn_生成商户订单号.Click += new EventHandler(btn_生成商户订单号_Click);

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 194);
            Controls.Add(btn_生成商户订单号);
            Controls.Add(btn_支付);
            Controls.Add(txt_付款金额);
            Controls.Add(label9);
            Controls.Add(txt_商户订单号);
            Controls.Add(txt_微信单号);
            Controls.Add(label1);
            Controls.Add(txt_支付码);
            Controls.Add(label10);
            Controls.Add(label8);
            Name = GetLocalizedText(5878);
            Text = GetLocalizedText(5898);
            Load += new EventHandler(Frm_微信支付_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void Frm_微信支付_Load(object sender, EventArgs e)
        {
            // Runs btn_生成商户订单号_Click, so the order number is filled before first use.
            btn_生成商户订单号.PerformClick();
        }

        private void btn_支付_Click(object sender, EventArgs e)
        {
            Frame.API_WxPay api = new Frame.API_WxPay(Frm_Main._AppID, Frm_Main._MCHID, Frm_Main.PaymentKey, Frm_Main._SUBMCHID);
            string authCode = txt_支付码.Text;
            // Non-numeric text throws here, before Run is called.
            decimal amount = decimal.Parse(txt_付款金额.Text);
            string orderNo = txt_商户订单号.Text;
            string transactionId = "";
            // Run writes the transaction id through ref; success means the result contains a
            // localized marker string.
            string result = api.Run(amount, authCode, orderNo, GetLocalizedText(5910) + orderNo, ref transactionId);
            if (result.Contains(GetLocalizedText(5924)))
            {
                txt_微信单号.Text = transactionId;
                return;
            }
            txt_微信单号.Text = "";
            MessageBox.Show(result);
        }

        private void btn_生成商户订单号_Click(object sender, EventArgs e)
        {
            // Current time in a localized format, a localized separator, then a random 1 to 9999
            // (Next excludes 10000).
            txt_商户订单号.Text = DateTime.Now.ToString(GetLocalizedText(424)) + GetLocalizedText(456) + new Random().Next(1, 10000).ToString();
        }

        private static string GetLocalizedText(int id)
        {
            return (string)LocalizedStrings.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }
    }
}
