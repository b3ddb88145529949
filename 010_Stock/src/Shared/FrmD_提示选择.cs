using System;
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// A yes/no question (written from its callers; no part defined it): shows _strInfo; the OK button reads
    /// _btnOk_text when set; DialogResult is OK or Cancel.
    /// </summary>
    public class FrmD_提示选择 : Form
    {
        public string _strInfo = "";
        public string _btnOk_text = "";

        private readonly Label lb_Info = new Label();
        private readonly Button btn_Ok = new Button();
        private readonly Button btn_Cancel = new Button();

        public FrmD_提示选择()
        {
            this.Text = "提示";
            this.ClientSize = new Size(360, 140);
            this.StartPosition = FormStartPosition.CenterParent;
            lb_Info.SetBounds(12, 12, 336, 80);
            btn_Ok.Text = "确定";
            btn_Ok.DialogResult = DialogResult.OK;
            btn_Ok.SetBounds(160, 100, 88, 28);
            btn_Cancel.Text = "取消";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.SetBounds(260, 100, 88, 28);
            this.Controls.AddRange(new Control[] { lb_Info, btn_Ok, btn_Cancel });
            this.AcceptButton = btn_Ok;
            this.CancelButton = btn_Cancel;
            this.Load += new EventHandler(FrmD_提示选择_Load);
        }

        private void FrmD_提示选择_Load(object sender, EventArgs e)
        {
            lb_Info.Text = _strInfo;
            if (_btnOk_text != "") btn_Ok.Text = _btnOk_text;
        }
    }
}
