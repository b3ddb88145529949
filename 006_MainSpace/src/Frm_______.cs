/*
 * Lets the user enter a card number and password, looks up mobile payment parameters through a web
 * service, and shows the wx and ali sub-merchant IDs. On load, the stored card number and
 * decrypted password fill the inputs, and refresh_移动支付参数 reads global_Set.payment. The update
 * button fetches parameters and copies them into global_Set.payment. It then saves them, saves the
 * credentials if they changed, reloads the payment settings and redraws. Each test button, shown
 * only when its channel is enabled, opens its own modal test dialog.
 */
using System;
using System.Windows.Forms;
using Frame;

namespace MainSpace
{
    public partial class Frm_移动支付设置 : FrmBaseDialog
    {
        public Frm_移动支付设置()
        {
            InitializeComponent();
        }
                        
        /// <summary>
        /// 窗体Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmD_移动支付参数设置_Load(object sender, EventArgs e)
        {
            this.txt_卡号.Text = global_Set.str_用户卡号;
            // The password is held encrypted in global_Set, so it is decrypted for display and
            // re-encrypted with the same SymmetryCrypt class before saving.
            this.txt_密码.Text = new SymmetryCrypt().DecryptString(global_Set.str_用户密码);
            
            this.refresh_移动支付参数();            
        }
        
        /// <summary>
        /// 刷新移动支付参数显示
        /// </summary>
        void refresh_移动支付参数()
        {
            //显示微信支付参数
            this.txt_wx子商户账号.Text = global_Set.payment.wx_子商户商户号;
            // The enabled flag comes from the service's stop flag, so a stop value of 0 shows this
            // test button and any other value hides it.
            if (global_Set.payment.wx_启用微信支付)
            {
                this.btn_测试微信支付.Visible = true;
            }
            else
            {
                this.btn_测试微信支付.Visible = false;
            }
            
            //显示支付宝支付参数
            this.txt_ali子商户PID.Text = global_Set.payment.ali_子商户PID;
            if (global_Set.payment.ali_启用支付宝支付)
            {
                this.btn_测试支付宝支付.Visible = true;
            }
            else
            {
                this.btn_测试支付宝支付.Visible = false;
            }
        }
                
        /// <summary>
        /// 【更新支付设置】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_更新支付设置_Click(object sender, EventArgs e)
        {
            // Both inputs must be non-empty before any remote call is made; a blank field ends the
            // click with only a message.
            if (this.txt_卡号.Text == "")
            {
                MessageBox.Show("卡号为空，请填写!");
                return;
            }

            if (this.txt_密码.Text == "")
            {
                MessageBox.Show("密码为空，请填写!");
                return;
            }

            // An empty return means success; any other text is an error shown as-is, and the
            // stored card number and password are then left untouched.
            string str_Msg = this.do_外网查询移动支付参数_并更新到数据库(this.txt_卡号.Text, this.txt_密码.Text);
            if (str_Msg != "")
            {
                MessageBox.Show(str_Msg);
                return;
            }

            string str_加密密码 = new SymmetryCrypt().EncryptString(this.txt_密码.Text);
            // The comparison uses the encrypted form, because global_Set keeps only the encrypted
            // password; unchanged credentials skip the server-settings save.
            if (global_Set.str_用户卡号 != this.txt_卡号.Text || global_Set.str_用户密码 != str_加密密码)
            {
                global_Set.str_用户卡号 = this.txt_卡号.Text;
                global_Set.str_用户密码 = str_加密密码;
                if (!global_Set.SaveAll_ServerSetting())
                {
                    MessageBox.Show("卡号密码无法存储到数据库!");
                    return;
                }
            }

            // The payment settings are reloaded after saving, so the display shows the reloaded
            // values rather than only what the service returned.
            if (global_Set.LoadAll_PayMent(null))
            {
                this.refresh_移动支付参数();
                MessageBox.Show("查询移动支付参数成功!");
            }
            else
            {
                MessageBox.Show("读取移动支付参数失败!");
            }
        }
        
        /// <summary>
        /// 外网查询移动支付参数 并更新到数据库        
        /// </summary>
        /// <returns></returns>
        string do_外网查询移动支付参数_并更新到数据库(string str_卡号, string  str_密码)
        {
            // The service writes any error text into this variable through the ref parameter, so
            // non-empty text after the call means failure.
            string  strMsg = "";
            
            com.norvovan.www.Service1 service=new com.norvovan.www.Service1 ();
            com.norvovan.www.o_PaySetAll oPaySetAll = service.Get_PaySet(str_卡号, str_密码, ref strMsg);
            if (strMsg != "")
            {
                return strMsg;
            }
            
            // A null result with no message is still reported as a failure, so nothing is copied
            // or saved.
            if (null == oPaySetAll)
            {
                return "未查询到移动支付参数!";
            }

            // Developer-level values come from oPublic and merchant-level values come from
            // oPaySet.
            global_Set.payment.wx_开发者AppID=oPaySetAll.oPublic.wx应用AppID;
            global_Set.payment.wx_开发者商户号=oPaySetAll.oPublic.wx商户号;
            global_Set.payment.wx_开发者支付秘钥 =oPaySetAll.oPublic.wx商户支付秘钥;
            global_Set.payment.wx_启用微信支付=(oPaySetAll.oPaySet.wx已停用 == 0);
            global_Set.payment.wx_子商户商户号 =oPaySetAll.oPaySet.wx子商户账号;
            
            global_Set.payment.ali_开发者AppID =oPaySetAll.oPublic.ali开发者AppID ;
            global_Set.payment.ali_开发者PID =oPaySetAll.oPublic.ali系统商PID;
            global_Set.payment.ali_开发者私钥 =oPaySetAll.oPublic.ali开发者私钥;
            global_Set.payment.ali_启用支付宝支付 =(oPaySetAll.oPaySet.ali已停用 == 0);
            global_Set.payment.ali_应用授权令牌=oPaySetAll.oPaySet.aliAppAuthToken;
            global_Set.payment.ali_支付宝公钥=oPaySetAll.oPublic.ali支付宝公钥;
            global_Set.payment.ali_子商户PID=oPaySetAll.oPaySet.ali子商户PID;
            
            // Saving runs only after every field is assigned; on failure the global values already
            // hold the new data.
            if (!global_Set.SaveAll_PayMent())
            {
                return "参数无法存储到数据库!";
            }
            
            return "";
        }
        
        #region 测试接口
        /// <summary>
        /// 【测试支付宝支付】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_测试支付宝支付_Click(object sender, EventArgs e)
        {
            FrmD_测试支付宝支付 frm  = new FrmD_测试支付宝支付();
            frm.ShowDialog();
        }
        
        /// <summary>
        /// 【测试微信支付】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_测试微信支付_Click(object sender, EventArgs e)
        {
            FrmD_测试微信支付 frm  = new FrmD_测试微信支付();
            frm.ShowDialog();
             
        }
        
        #endregion
    }
}
