// The read-only serial list Query and Stock open as Common.FrmD_QuerySerial (nothing defined it): the serials of a
// stock row or slip line in _str_序列号 (separated by commas or blanks), one a line.
using System;
using System.Windows.Forms;

namespace Common
{
    public class FrmD_QuerySerial : Frame.FrmBaseDialog
    {
        public string _str_序列号 = "";

        private ListBox lst_序列号;

        public FrmD_QuerySerial()
        {
            InitializeComponent();
        }

        private void FrmD_QuerySerial_Load(object sender, EventArgs e)
        {
            lst_序列号.Items.AddRange((_str_序列号 ?? "").Split(new[] { ',', '，', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            btn_Cancel.Visible = false;
        }

        private void InitializeComponent()
        {
            this.lst_序列号 = new ListBox();
            this.SuspendLayout();
            this.lb_Caption.Text = "序列号";
            this.ClientSize = new System.Drawing.Size(320, 400);
            this.lst_序列号.Name = "lst_序列号";
            this.lst_序列号.Dock = DockStyle.Fill;
            this.panel_Main.Controls.Add(this.lst_序列号);
            this.lst_序列号.BringToFront();
            this.Load += new EventHandler(this.FrmD_QuerySerial_Load);
            this.Name = "FrmD_QuerySerial";
            this.ResumeLayout(false);
        }
    }
}
