/*
 * A modal dialog that takes a mobile payment authorization code, typed into one text box, and
 * stores it in the public field _str_支付授权码 for the caller once it passes a length check. Showing
 * the dialog puts focus in the box, and pressing Enter there runs the same check as clicking OK.
 */
using System;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data.OleDb;
using Parameters;
namespace Finance
{
    public partial class FrmD_移动支付授权码 : FrmBaseDialog
    {
        public FrmD_移动支付授权码()
        {
            InitializeComponent();
               
            //自定义变量初始化

            _str_支付授权码 = "";

        }

        
        #region FrmBaseDialog事件响应函数
           
        private void FrmD_付款码_Load(object sender, EventArgs e)
        {
        }
        private void FrmD_付款码_Shown(object sender, EventArgs e)
        {
            txt_微信条码.Focus();
        }

        /// <summary>
        /// Stays empty unless OK accepted a code, so closing the dialog any other way leaves it
        /// empty.
        /// </summary>
        public string _str_支付授权码 = "";
        
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            String text = txt_微信条码.Text.Trim();// 去除字符串的空格
            
            if (text != "")
            {
                // Only a trimmed length of exactly 18 is accepted; 17 or 19 characters show the
                // error.
                if (text.Length == 18)
                {
                    _str_支付授权码 = txt_微信条码.Text;
                    Close();
                }
                else
                {
                    // Setting DialogResult back to None keeps a modal dialog open so the code can
                    // be entered again.
                    this.DialogResult = DialogResult.None;
                    MessageBox.Show("付款码错误！");
                }

                return;
            }

            else
            {
                this.DialogResult = DialogResult.None;
                MessageBox.Show("请支付");
            }
        }
       

        //窗口中键盘处理
        private void txt_微信条码_KeyDown(object sender, KeyEventArgs e)
   {
               
       if (e.KeyCode == Keys.Enter)
       {
           // Sends Enter through btn_Ok_Click, so the same checks apply.
           btn_Ok.PerformClick();
       }
   }

        #endregion FrmBaseDialog事件响应函数

    }
}
