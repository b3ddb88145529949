// Written for the gap: the mobile-payment settings window opens FrmD_测试微信支付 (its WeChat test button) and no file had
// it. It is the WeChat twin of FrmD_测试支付宝支付: an order number, an amount and the customer's payment code, charged
// through Frame.biz_移动支付.do_微信支付.
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;

namespace MainSpace
{
    public class FrmD_测试微信支付 : FrmBaseDialog
    {
        private TextBox txt_订单唯一编号 = new TextBox();
        private TextBox txt_付款金额 = new TextBox();
        private TextBox txt_手机支付授权码 = new TextBox();

        public FrmD_测试微信支付()
        {
            string[] captions = { "订单号：", "付款金额：", "手机支付授权码：" };
            TextBox[] boxes = { txt_订单唯一编号, txt_付款金额, txt_手机支付授权码 };
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label { Text = captions[i], AutoSize = true, Location = new Point(60, 79 + i * 27) };
                boxes[i].Location = new Point(183, 75 + i * 27);
                boxes[i].Size = new Size(321, 23);
                panel_Main.Controls.Add(label);
                panel_Main.Controls.Add(boxes[i]);
            }
            txt_付款金额.Text = "0.01";
            lb_Caption.Text = "使用微信为以上商品支付钱款";
            ClientSize = new Size(611, 288);
            btn_Ok.Click += new EventHandler(btn_Ok_Click);
            Load += delegate { txt_订单唯一编号.Text = DateTime.Now.ToString("yyyyMMdd") + "-" + new Random().Next(1, 10000); };
            Shown += delegate { txt_手机支付授权码.Focus(); };
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (txt_手机支付授权码.Text.Trim() == "")
            {
                MessageBox.Show("手机支付授权码不能为空");
                DialogResult = DialogResult.None;
                txt_手机支付授权码.Focus();
                return;
            }
            string out_trade_no = "";
            string errMsg = biz_移动支付.do_微信支付(txt_订单唯一编号.Text, decimal.Parse(txt_付款金额.Text), txt_手机支付授权码.Text, ref out_trade_no);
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
