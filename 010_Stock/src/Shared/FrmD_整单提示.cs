using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// Whole-slip notice (written from its callers; no part defined it): shows _str_提示 above the rows of _dt.
    /// With _is_询问 (the default) it asks: OK goes on, Cancel stops; otherwise it only informs (OK).
    /// </summary>
    public class FrmD_整单提示 : Form
    {
        public string _str_提示 = "";
        public DataTable _dt;
        public bool _is_询问 = true;

        private readonly Label lb_提示 = new Label();
        private readonly DataGridView dgv_明细 = new DataGridView();
        private readonly Button btn_Ok = new Button();
        private readonly Button btn_Cancel = new Button();

        public FrmD_整单提示()
        {
            this.Text = "提示";
            this.ClientSize = new Size(600, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            lb_提示.Dock = DockStyle.Top;
            lb_提示.Height = 48;
            dgv_明细.Dock = DockStyle.Fill;
            dgv_明细.ReadOnly = true;
            dgv_明细.AllowUserToAddRows = false;
            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            btn_Ok.Text = "确定";
            btn_Ok.DialogResult = DialogResult.OK;
            btn_Ok.SetBounds(400, 5, 88, 26);
            btn_Cancel.Text = "取消";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.SetBounds(500, 5, 88, 26);
            bottom.Controls.Add(btn_Ok);
            bottom.Controls.Add(btn_Cancel);
            this.Controls.Add(dgv_明细);
            this.Controls.Add(lb_提示);
            this.Controls.Add(bottom);
            this.AcceptButton = btn_Ok;
            this.CancelButton = btn_Cancel;
            this.Load += new EventHandler(FrmD_整单提示_Load);
        }

        private void FrmD_整单提示_Load(object sender, EventArgs e)
        {
            lb_提示.Text = _str_提示;
            dgv_明细.DataSource = _dt;
            btn_Cancel.Visible = _is_询问;
        }
    }
}
