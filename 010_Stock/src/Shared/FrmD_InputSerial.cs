using System;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>Typing serials in (receiving): Enter adds the typed serial; OK returns the list in _str_序列号s.</summary>
    public class FrmD_InputSerial : FrmD_SerialBase
    {
        public string _str_序列号s = "";

        public FrmD_InputSerial()
        {
            lb_提示.Text = "输入序列号后回车";
            txt_输入.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode != Keys.Enter || txt_输入.Text.Trim() == "") return;
                if (!lst_序列号.Items.Contains(txt_输入.Text.Trim())) lst_序列号.Items.Add(txt_输入.Text.Trim(), true);
                txt_输入.Clear();
                e.SuppressKeyPress = true;
            };
            this.Load += delegate { foreach (string x in Split(_str_序列号s)) lst_序列号.Items.Add(x, true); };
            btn_Ok.Click += delegate { _str_序列号s = Join(lst_序列号.CheckedItems); DialogResult = DialogResult.OK; };
        }
    }
}
