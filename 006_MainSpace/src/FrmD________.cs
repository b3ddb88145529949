/*
 * Test dialog that sends an order number, amount and mobile payment authorization code to
 * Frame.biz_移动支付.do_支付宝支付. It stays open until that call returns an empty error string.
 */
using System;
using System.Windows.Forms;

using Frame;

namespace MainSpace
{
    public partial class FrmD_测试支付宝支付 : FrmBaseDialog
    {

        public FrmD_测试支付宝支付()
        {
            InitializeComponent();
        }

        private void FrmD_微信支付参数_Load(object sender, EventArgs e)
        {
            // Prefills an order number of the form yyyyMMdd-N, where N is random from 1 to 9999,
            // so each opening usually gets a fresh number.
            txt_订单唯一编号.Text = DateTime.Now.ToString("yyyyMMdd") + "-" + new Random().Next(1, 10000);
        }

        private void FrmD_测试支付宝支付_Shown(object sender, EventArgs e)
        {
            txt_手机支付授权码.Focus();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // A code of only whitespace is rejected, and setting DialogResult to None keeps the
            // dialog open for another try.
            if (txt_手机支付授权码.Text.Trim() == "")
            {
                MessageBox.Show("手机支付授权码不能为空");
                DialogResult = DialogResult.None;
                txt_手机支付授权码.Focus();
                return;
            }

            string out_trade_no = "";
            string errMsg = Frame.biz_移动支付.do_支付宝支付(txt_订单唯一编号.Text, decimal.Parse(txt_付款金额.Text), txt_手机支付授权码.Text, ref out_trade_no);
            // An empty string from the payment call means success; any other text is the error
            // message to show.
            if (errMsg != "")
            {
                MessageBox.Show(errMsg);
                DialogResult = DialogResult.None;
                txt_手机支付授权码.Focus();
                return;
            }

            MessageBox.Show("支付成功");
            DialogResult = DialogResult.OK;
        }

    }
}
