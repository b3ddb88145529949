using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// Common frame of the three serial-number dialogs (FrmD_InputSerial, FrmD_SelectSerial, FrmD_QuerySerial; no part
    /// defined them): a list of serials, OK and Cancel. Serials travel as one text, each between commas (",A1,A2,").
    /// </summary>
    public class FrmD_SerialBase : Form
    {
        protected readonly CheckedListBox lst_序列号 = new CheckedListBox();
        protected readonly TextBox txt_输入 = new TextBox();
        protected readonly Label lb_提示 = new Label();
        protected readonly Button btn_Ok = new Button(), btn_Cancel = new Button();

        public FrmD_SerialBase()
        {
            this.Text = "序列号";
            this.ClientSize = new Size(360, 380);
            this.StartPosition = FormStartPosition.CenterParent;
            lb_提示.SetBounds(10, 8, 340, 20);
            txt_输入.SetBounds(10, 30, 340, 24);
            lst_序列号.SetBounds(10, 60, 340, 270);
            lst_序列号.CheckOnClick = true;
            btn_Ok.Text = "确定";
            btn_Ok.SetBounds(170, 340, 85, 28);
            btn_Cancel.Text = "取消";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.SetBounds(265, 340, 85, 28);
            this.Controls.AddRange(new Control[] { lb_提示, txt_输入, lst_序列号, btn_Ok, btn_Cancel });
            this.CancelButton = btn_Cancel;
        }

        public static string[] Split(string s)
        {
            return (s ?? "").Split(new[] { ',', '，', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string Join(System.Collections.IEnumerable items)
        {
            string s = "";
            foreach (object o in items) s += "," + o;
            return s == "" ? "" : s + ",";
        }
    }
}
