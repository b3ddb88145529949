/*
 * Shows a borderless, topmost popup with a clickable title. Clicking the title opens the stored
 * address and closes the popup. The close button saves dt into the shared local settings before
 * closing. Otherwise the timer closes the popup on its own. The caller must set str_标题, str_网址 and
 * dt before showing the form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using Frame;
using DevComponents.DotNetBar;
using System.Drawing;

namespace MainSpace
{
    public partial class Frm_宣传 : Form
    {
        public string str_标题;
        public string str_网址;
        /// <summary>
        /// Stored only when the close button is used; closing by the link or the timer leaves the
        /// setting unchanged.
        /// </summary>
        public DateTime dt;
        public Frm_宣传()
        {
            InitializeComponent();
        }

        private void Frm_Test_Shown(object sender, EventArgs e)
        {
            this.TopLevel = true;

            this.BackColor = Color.FromArgb(236, 239, 241);
            this.btn_关闭.ForeColor = Color.FromArgb(84, 110, 122);

            // The designer sets a 20000 ms interval, so the popup closes itself after 20 seconds.
            timer1.Start();

            this.lb_标题.Text = str_标题;
        }
        //打开连接
        private void lb_标题_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(str_网址);

            //关闭窗体
            this.Close();
        }

        private void Frm_Test_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(84, 110, 122), 1, ButtonBorderStyle.Solid,
                          Color.FromArgb(84, 110, 122), 1, ButtonBorderStyle.Solid,
                          Color.FromArgb(84, 110, 122), 1, ButtonBorderStyle.Solid,
                          Color.FromArgb(84, 110, 122), 1, ButtonBorderStyle.Solid);
        }

       
        private void btn_关闭_Click(object sender, EventArgs e)
        {
            // The value must be assigned before SaveAll_LocalSetting, or the old value is written.
            Frame.global_Set.dt_宣传信息不显示 = dt;

            Frame.global_Set.SaveAll_LocalSetting();
            //关闭窗体
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

       
    }
}
