/*
 * Partial form code that drives the customer-service button, a hidden test-form gesture, the
 * register and help buttons, and the product quick-search box. A click on the service button
 * starts bw_Main, whose DoWork calls InitQQLink to fill lst_QQ, either from an XML file under the
 * start path or from a web-service list. The shared isLoadOK flag stops reloading and picks the
 * button image once the worker completes. The search box upper-cases its text and opens a modal
 * search form on each nonblank change or on Enter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MainSpace
{
    public partial class Frm_AllButtons : Form
    {
        #region SetQQCustomerService

        /// <summary>
        /// Runs on the worker thread from bw_Main_DoWork; isLoadOK makes it a no-op after one
        /// success, so repeated clicks do not append the same entries to lst_QQ again.
        /// </summary>
        private void InitQQLink()
        {
            if (isLoadOK)
            {
                return;
            }
            string filePath;
            string str;
            filePath = Frame.global_Set.AppStartPath + Frame.csTools.LinkQQ;
            if (System.IO.File.Exists(filePath))
            {
                InitQQLink_代理商服务(filePath);
                return;
            }
            string error = "";
            // Registered installs query with this key and unregistered ones with an empty string.
            str = "客服电话";
            if (!Frame.global_Set.isRegistered)
            {
                str = "";
            }
            string qqs = Frame.WebService_API.MibeRix_GetQQs("" + str + "", ref error);
            // On a web-service error isLoadOK stays false, so the next click retries.
            if (error != "")
            {
                Frame.csTools.显示警告消息("", true);
                return;
            }
            // Entries are comma separated: "a,b" gives two items; an empty reply still gives one
            // empty item, so Count becomes 1.
            string[] results = qqs.Split(',');
            foreach (string result in results)
            {
                lst_QQ.Add(result);
            }
            isLoadOK = true;
        }

        /// <summary>
        /// Collects the inner text of every child of each root-level 客服电话 element into a local
        /// list, and sets isLoadOK as soon as one such element is found, even if it has no
        /// children.
        /// </summary>
        private void InitQQLink_代理商服务(string filePath)
        {
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(filePath);
            XmlElement xe = doc.DocumentElement;
            List<string> list = new List<string>();
            foreach (XmlNode xn in xe)
            {
                if (xn.Name == "客服电话")
                {
                    foreach (XmlNode xn2 in xn)
                    {
                        list.Add(xn2.InnerText);
                    }
                    this.isLoadOK = true;
                }
            }
        }

        private void btn_在线客服_LinkClicked(object sender, EventArgs e)
        {
            if (Frame.global_Set.IsOffline)
            {
                MessageBox.Show("未检测到在线客服信息，\r\n\r\n请重新点击该按钮，\r\n\r\n若还不成功，请到官网联系我们。", "客服通道", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!isLoadOK)
            {
                try
                {
                    // RunWorkerAsync throws if the worker is still busy; that is logged and the
                    // click continues.
                    bw_Main.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    Frame.SaveLog.Write_App(ex.ToString());
                }
            }
            // RunWorkerAsync returns at once, so this check sees whatever lst_QQ holds at this
            // moment, not the result of the load just started.
            if (lst_QQ.Count == 0)
            {
                MessageBox.Show("未检测到在线客服信息，\r\n\r\n请重新点击该按钮，\r\n\r\n若还不成功，请到官网联系我们。", "客服通道", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Frm_QQ客服 frm = new Frm_QQ客服();
            frm.list_qq = lst_QQ;
            frm.ShowDialog();
        }

        private void bw_Main_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bw_Main.ReportProgress(0, "正在加载快捷按钮...");

                InitQQLink();

                bw_Main.ReportProgress(100, "快捷按钮加载完毕...");
            }
            catch
            {
                Frame.csTools.显示警告消息("查询商品失败", true);
            }
        }

        /// <summary>
        /// Writes each progress report to the app log, for example "处理工作100%: 快捷按钮加载完毕...".
        /// </summary>
        void bw_Main_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] str = new object[4];
            str[0] = "处理工作";
            str[1] = e.ProgressPercentage;
            str[2] = "%: ";
            str[3] = e.UserState.ToString();
            Frame.SaveLog.Write_App(string.Concat(str));
        }

        /// <summary>
        /// Raised after DoWork returns, so isLoadOK here reflects the finished load attempt.
        /// </summary>
        private void bw_Main_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.btn_在线客服.Image =
                    isLoadOK ? MainSpace.Properties.Resources.客服在线 : MainSpace.Properties.Resources.客服离线;
            }
            catch
            {
                Frame.csTools.显示警告消息("客户端启动异常", true);
            }
        }

        private void btn_在线客服_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast to ButtonX, so these handlers must be attached only to that
            // button type.
            Frame.csTools.RM.SetStyleChanged((DevComponents.DotNetBar.ButtonX)sender, btn_在线客服_Style_MouseEnter);
        }
        private void btn_在线客服_MouseLeave(object sender, EventArgs e)
        {
            Frame.csTools.RM.SetStyleChanged((DevComponents.DotNetBar.ButtonX)sender, btn_在线客服_Style_Normal);

        }
        #endregion

        #region 跳转注册界面
        private void panel_Intr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A hidden gesture: it opens the form only when the service button has focus and the
            // right button is double-clicked within 10 pixels of the panel's left edge.
            if (btn_在线客服.Focused && e.Button == MouseButtons.Right && e.X < 10)
            {
                Form frm_ts = (Form)Frame.CommandBase.GetCalss("ItemsSetting.dll", "ItemsSetting.Frm_TestAction");
                frm_ts.ShowDialog(FrmMain);
                frm_ts.Dispose();
            }
        }
        #endregion

        #region 跳转注册界面
        private void btn_注册_Click(object sender, EventArgs e)
        {
            if (Frame.global_Set.IsOffline) return;
            FrmMain.FrmReg.ShowDialog();
        }
        #endregion

        #region 显示本单元帮助显示窗口

        private void btn_Help_Click(object sender, EventArgs e)
        {
            // The overlay is shown modally, so the balloon appears only after it closes; disabling
            // the balloon afterwards stops it from popping up again.
            Form frm_help = new Frm_透明窗口控件();
            frm_help.ShowDialog();
            balloon_Help.ShowBalloon(btn_Help);
            balloon_Help.Enabled = false;
        }

        #endregion

        #region 商品速查

        private void txt_查询商品信息_TextChanged(object sender, EventArgs e)
        {
            show_商品速查();
        }

        private void show_商品速查()
        {
            // Reassigning Text moves the caret, so the next line puts it back at the end; typing
            // "ab" shows "AB" with the caret after B.
            txt_查询商品信息.Text = txt_查询商品信息.Text.ToUpper();
            txt_查询商品信息.SelectionStart = txt_查询商品信息.Text.Length;
            if (txt_查询商品信息.Text.Trim() != "")
            {
                // A fresh search form is made for each nonblank change, and a newly made form is
                // normally not yet visible, so it is shown modally.
                _FrmQ查询商品信息 = new FrmQ_查询商品信息();
                _FrmQ查询商品信息.txt_编码.Text = txt_查询商品信息.Text;
                if (_FrmQ查询商品信息.Visible == false)
                {
                    _FrmQ查询商品信息.ShowDialog();
                }
            }
            return;
        }

        private void txt_查询商品信息_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                show_商品速查();
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is not consumed: after clearing or focusing the box it still reaches base
            // processing.
            if (keyData == Keys.Escape)
            {
                if (txt_查询商品信息.Focused)
                {
                    this.txt_查询商品信息.Text = "";
                    this.txt_查询商品信息.SelectionStart = 999;
                }
                else
                {
                    this.txt_查询商品信息.Focus();
                }
            }
            // Space is swallowed by returning true, so it closes any open search form and is never
            // typed into a control on this form.
            if (keyData == Keys.Space)
            {
                if (_FrmQ查询商品信息 != null)
                {
                    _FrmQ查询商品信息.Close();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region TextBox
        private void txt_查询商品信息_MouseEnter(object sender, EventArgs e)
        {
            this.txt_查询商品信息.Border.BorderColor = Color.FromArgb(101, 147, 207);
        }

        private void txt_查询商品信息_MouseLeave(object sender, EventArgs e)
        {
            this.txt_查询商品信息.Border.BorderColor = Color.FromArgb(71, 104, 162);
        }

        #endregion
    }
}
