// The whole-slip notice Finance and Stock open as Common.FrmD_整单提示 (nothing defined it; taken from the working copy
// Stock's helper wrote): _str_提示 above the rows of _dt. With _is_询问 (the default) it asks: OK goes on, Cancel stops;
// otherwise it only informs (OK alone).
using System;
using System.Data;
using System.Windows.Forms;

namespace Common
{
    public class FrmD_整单提示 : Frame.FrmBaseDialog
    {
        public string _str_提示 = "";
        public DataTable _dt;
        public bool _is_询问 = true;

        private Label lb_提示;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_明细;

        public FrmD_整单提示()
        {
            InitializeComponent();
        }

        private void FrmD_整单提示_Load(object sender, EventArgs e)
        {
            lb_提示.Text = _str_提示;
            dgv_明细.DataSource = _dt;
            btn_Cancel.Visible = _is_询问;
        }

        private void InitializeComponent()
        {
            this.lb_提示 = new Label();
            this.dgv_明细 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SuspendLayout();
            this.lb_Caption.Text = "提示";
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.lb_提示.Name = "lb_提示";
            this.lb_提示.Dock = DockStyle.Top;
            this.lb_提示.Height = 40;
            this.lb_提示.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgv_明细.Name = "dgv_明细";
            this.dgv_明细.Dock = DockStyle.Fill;
            this.dgv_明细.ReadOnly = true;
            this.dgv_明细.AllowUserToAddRows = false;
            this.panel_Main.Controls.Add(this.lb_提示);
            this.panel_Main.Controls.Add(this.dgv_明细);
            this.dgv_明细.BringToFront();
            this.Load += new EventHandler(this.FrmD_整单提示_Load);
            this.Name = "FrmD_整单提示";
            this.ResumeLayout(false);
        }
    }
}
