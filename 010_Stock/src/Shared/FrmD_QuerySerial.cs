using System;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>Shows the serials of a line (_str_序列号), read only.</summary>
    public class FrmD_QuerySerial : FrmD_SerialBase
    {
        public string _str_序列号 = "";

        public FrmD_QuerySerial()
        {
            txt_输入.Visible = false;
            btn_Cancel.Visible = false;
            lb_提示.Text = "序列号";
            this.Load += delegate { foreach (string x in Split(_str_序列号)) lst_序列号.Items.Add(x, true); lst_序列号.Enabled = false; };
            btn_Ok.Click += delegate { DialogResult = DialogResult.OK; };
        }
    }
}
