/*
 * Opens a panel button's form by matching the button's Tag to a given name and routing a click
 * through btnTmp_Click. The four-button handlers reuse this by passing their own Tag, and they
 * swap the button image on hover. Two background workers fetch data off the UI thread into the
 * shared fields str_标题, str_网址, dt_宣传日期 and _RentInfo, which their completion handlers then read.
 * One completion handler shows Frm_宣传 near the bottom-right corner, and the other adds a renewal
 * notice to the status label.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using Frame;
using RightManage;
using Common;


namespace MainSpace
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form, IInterAction
    {
        #region 公共方法和属性
        /// <summary>
        /// 窗体提供外部打开指定窗体
        /// </summary>
        /// <param name="strName">完整name，注意符号要全</param>
        public void open指定窗口(string strName)
        {
            // Set only when a button matches; it decides whether the not-found message appears.
            bool b_IsFind = false;

            System.Windows.Forms.MouseEventArgs mouseE = null;
            foreach (Control o in FrmButtons.panel_Main.Controls)
            {
                // The exact type check also skips subclasses of MyButton, so only plain MyButton
                // controls with a Tag are candidates.
                if (o.GetType() != typeof(MyButton))
                    continue;
                else if (((MyButton)o).Tag == null)
                    continue;


                // A synthetic left click is built because btnTmp_Click takes mouse event args.
                mouseE = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1);

                // Exact, case-sensitive match on the Tag text.
                if (((MyButton)o).Tag.ToString() == strName)
                {
                    this.btnTmp_Click(o, mouseE);
                    b_IsFind = true;
                    // Stops at the first match, so only one form opens even if Tags repeat.
                    break;
                }

            }
            // An empty name never shows the message.
            if (strName != "")
            {
                if (b_IsFind == false)
                    MessageBox.Show("未找到窗口【" + strName + "】");
            }
        }

        #endregion
        #region 私有方法
        //四个按钮
        private void btn_四个按钮_Click(object sender, EventArgs e)
        {
            if (((ButtonX)sender).Tag != null)
                open指定窗口(((ButtonX)sender).Tag.ToString());
        }
        //四个按钮
        private void btn_四个按钮_MouseEnter(object sender, EventArgs e)
        {
            ButtonX btn = ((ButtonX)sender);
            // Enlarges the image to 55x55; MouseLeave restores the resource image, not the
            // previous one.
            btn.Image = new Bitmap(btn.Image, 55, 55);
        }
        //四个按钮
        private void btn_四个按钮_MouseLeave(object sender, EventArgs e)
        {
            ButtonX btn = ((ButtonX)sender);
            btn.Image = Properties.Resources.button_菜单;
        }

        #endregion

        private void backgroundWorker_宣传_DoWork(object sender, DoWorkEventArgs e)
        {
            string str标题 = "";
            string str网址 = "";
            // Runs on a worker thread, so results go into fields for the completion handler.
            WebService_API.getXuanChuan(ref str标题, ref str网址, ref dt_宣传日期);
            str_标题 = str标题;
            str_网址 = str网址;
        }
        private void backgroundWorker_宣传_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (str_标题 == null || str_标题 == "")
                return;
            if (str_网址 == null || str_网址 == "")
                return;
            Frm_宣传 frm宣传 = new Frm_宣传();
            frm宣传.str_标题 = str_标题;
            frm宣传.str_网址 = str_网址;
            frm宣传.dt = dt_宣传日期;
            int y = this.Height - frm宣传.Height - 41;
            int x = this.Width - frm宣传.Width - 10;
            frm宣传.Location = new Point(x, y);
            frm宣传.Show();
        }

        #region 云服务
        private void backgroundWorker_云服务_DoWork(object sender, DoWorkEventArgs e)
        {
            // Otherwise _RentInfo keeps whatever value it already had.
            if (Frame.global_Set.str_IP获取方式 == Type_IP获取方式.我的IP.ToString())
                _RentInfo = Frame.global_Set.Get_WebRent(Frame.global_Set.str_新海账号);
        }
        private void backgroundWorker_云服务_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_RentInfo != null)
            {
                string str提示 = "请续费。服务器到期日：" + _RentInfo.服务结束时间.ToString("yyyy-MM-dd");
                labelItem_提示信息.Text = labelItem_提示信息.Text + str提示;

                DateTime dt = DateTime.Now;
                // Once today is later than one month before the end date, the label text is
                // replaced unless today is exactly that date, which drops the renewal notice.
                if (dt.Date > _RentInfo.服务结束时间.AddMonths(-1))
                {
                    DateTime dt2 = DateTime.Now;
                    if (dt2.Date != _RentInfo.服务结束时间.Date)
                        labelItem_提示信息.Text = "请调整系统时间";
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

    }
}
