/*
 * Handles the server window's shell behaviour and its scheduled file cleanup. One switch locks or
 * unlocks the settings controls. The shutdown query is answered directly, and the tray icon and
 * tray menu bring the window back or exit the program. The log boxes keep scrolling to their
 * latest line, and the required-parameter checks return the first error message found. For
 * cleanup, the timer tick and the manual button both call DeleteFiles, which either only counts
 * matching files or deletes them and then removes directories left without files.
 */
using System.IO;
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace service_Manage
{
    public partial class Frm_Server : Form
    {
        #region 成员
        /// <summary>
        /// Passing true leaves only the modify-settings button enabled and disables every other
        /// listed control; passing false does the reverse.
        /// </summary>
        private void set_窗口只读(bool is_只读)
        {
            this.btn_修改设置.Enabled = is_只读; 
            this.btn_用户安全密码.Enabled = !is_只读; 
            this.btn_清空消息列表_云备份.Enabled = !is_只读; 
            this.btn_清空消息列表_动态IP.Enabled = !is_只读; 
            this.btn_云备份管理.Enabled = !is_只读; 
            this.btn_新海账号设置.Enabled = !is_只读; 
            this.btn_卡号设置.Enabled = !is_只读; 
            this.btn_数据库连接.Enabled = !is_只读; 
            this.btn_启动or暂停_云备份.Enabled = !is_只读; 
            this.btn_启动or暂停_动态IP.Enabled = !is_只读; 
            this.menu_菜单.Enabled = !is_只读; 
            this.chk_开机启动.Enabled = !is_只读; 
        }
        #endregion

        #region 窗口右上角按钮相关事件
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            const int WM_QUERYENDSESSION = 0x0011;

            // Only the session-end query is answered here, with 1 and without calling the base
            // handler; every other message goes to the base Form handler.
            switch (m.Msg)
            {
                case WM_QUERYENDSESSION://系统关机、注销
                    m.Result = (IntPtr)1;
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        // 清空消息列表_云备份
        private void btn_清空消息列表_云备份_Click(object sender, EventArgs e)
        {
            this.txt_日志_云备份.Clear();
        }
        // 清空消息列表_动态IP
        private void btn_清空消息列表_动态IP_Click(object sender, EventArgs e)
        {
            this.txt_日志_动态IP.Clear();
        }
        #endregion

        #region 托盘图标相关事件
        // 托盘图标鼠标单击事件
        private void NotifyIcon_托盘_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click restores the window; other buttons return without doing anything.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Show_窗口(true);
        }
        // 托盘图标鼠标双击事件
        private void NotifyIcon_托盘_DoubleClick(object sender, EventArgs e)
        {
            Show_窗口(true);
        }
        // 托盘菜单“打开窗口”
        private void mItem_打开窗口_Click(object sender, EventArgs e)
        {
            Show_窗口(true);
        }
        // 托盘菜单“退出”
        private void mItem_退出_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it is already true while the close sequence runs.
            _IsExit = true;
            this.Close();
        }
        //显示窗口
        private void Show_窗口(bool isShow)
        {
            // The state is reset to Normal on both branches, so a minimized form comes back
            // restored rather than minimized.
            this.WindowState = FormWindowState.Normal;
            if (isShow)
            {
                this.Show();
                this.Activate();
            }
            else
            {
                this.Hide();
            }
        }
        #endregion

        #region 检查“工作账号填写”、“新海账号填写”
        // 服务启动前，先检查必填项
        /// <summary>
        /// 检查【动态IP_云备份】所需参数
        /// </summary>
        private string Check_检查多种必填参数()
        {
            // An empty string means every check passed. The cloud-backup check runs only when the
            // dynamic-IP check returned empty, so at most one message comes back.
            string tip = Check_检查必填参数_动态IP();
            if (tip == "")
            {
                tip = Class_云备份参数管理.Check_检查必备参数_云备份();
            }
            return tip;
        }

        /// <summary>
        /// 检查【动态IP】所需参数
        /// </summary>
        private string Check_检查必填参数_动态IP()
        {
            string tip = "";
            // When the dynamic-IP service is off, nothing is checked and the empty string is
            // returned.
            if (global_Set.Is_启用服务_动态IP)
            {
                tip = Check_新海账号填写(global_Set.str_新海账号, global_Set.str_新海密码);
            }
            return tip;
        }
        #endregion

        #region 日志_动态IP
        #region txt_日志_动态IP 【动态IP】日志：
        private void txt_日志_动态IP_TextChanged(object sender, EventArgs e)
        {
            // Putting the caret at the end and scrolling to it keeps the newest appended line in
            // view.
            this.txt_日志_动态IP.Select(this.txt_日志_动态IP.Text.Length, 0);
            this.txt_日志_动态IP.ScrollToCaret();
        }
        #endregion
        #endregion

        #region 日志_云备份
        #region txt_日志_云备份 【云备份】日志：
        private void txt_日志_云备份_TextChanged(object sender, EventArgs e)
        {
            this.txt_日志_云备份.Select(this.txt_日志_云备份.Text.Length, 0);
            this.txt_日志_云备份.ScrollToCaret();
        }
        #endregion

        #endregion

        #region 定时删除文件
        #region 定时删除

        /// <summary>
        /// 定时删除事件计数器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_定时删除文件_Tick(object sender, EventArgs e)
        {
            // The three limits are read from the numeric boxes on every tick, before the mode and
            // checkbox guards are applied.
            int saveDays = Convert.ToInt32(this.num_SaveDays.Value);//保留天数
            int delDays = Convert.ToInt32(this.num_delDays.Value);//删除天数
            int saveSize = Convert.ToInt32(this.num_SaveSize.Value);//保留空间大小单位MB
            //仅租用服务器模式执行定时删除
            if (!global_Set.is_租用服务器模式)
            {
                return;
            }
            if (!this.chk_定时删除.Checked)
            {
                return;
            }
            DateTime nowTime = DateTime.Now;
            // A run starts on any tick whose hour and minute match the time picker. The record box
            // is cleared first, so it only holds the latest run.
            if ((nowTime.Hour == this.dtp_删除时间.Value.Hour) && (DateTime.Now.Minute == this.dtp_删除时间.Value.Minute))
            {
                this.txt_定时删除记录.Clear();
                this.timer_定时删除文件.Stop();
                DeleteFiles(this.txt_删除路径.Text, saveDays, delDays, saveSize, this.txt_定时删除记录, false);
                this.timer_定时删除文件.Start();
            }
        }

        #region 定时删除

        private void chk_定时删除_CheckedChanged(object sender, EventArgs e)
        {
            // While scheduled deletion is on, the manual button and the path box are disabled, so
            // the path cannot change between timed runs.
            this.btn_手工删除.Enabled = this.txt_删除路径.Enabled = !this.chk_定时删除.Checked;
            if (this.chk_定时删除.Checked)
            {
                this.timer_定时删除文件.Enabled = true;
                this.timer_定时删除文件.Start();
            }
            else
            {
                this.timer_定时删除文件.Stop();
                this.timer_定时删除文件.Enabled = false;
            }
        }

        #endregion

        #region 手工删除

        private void btn_手工删除_Click(object sender, EventArgs e)
        {
            try
            {
                string path = this.txt_删除路径.Text;
                int delDays = Convert.ToInt32(this.num_delDays.Value);
                int saveDays = Convert.ToInt32(this.num_SaveDays.Value);
                int saveSize = Convert.ToInt32(this.num_SaveSize.Value);
                // The first pass only counts the files, for the confirmation prompt. The second
                // pass repeats the same rules and deletes, so files that changed in between can
                // make the real number differ.
                int count = DeleteFiles(path, saveDays, delDays, saveSize, this.txt_定时删除记录, true);
                if (MessageBox.Show("此操作将删除[" + count.ToString() + "]个过期文件与多余文件，请确认。", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
                DeleteFiles(path, saveDays, delDays, saveSize, this.txt_定时删除记录, false);

            }
            catch (Exception ex)
            {
                MessageBox.Show(" 启动定时器发生错误!" + ex.ToString());
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path">删除路径</param>
        /// <param name="saveDays">保留天数</param>
        /// <param name="delDays">删除天数</param>
        /// <param name="saveSize">保留文件大小（MB）</param>
        /// <param name="txt_显示">显示位置控件</param>
        /// <param name="isCount">是否只统计不删除</param>
        /// <returns></returns>
        private int DeleteFiles(string path, int saveDays, int delDays, int saveSize, System.Windows.Forms.TextBox txt_显示,bool isCount)
        {
            int delCount = 0;
            int i = 0;
            DateTime currt;
            int curr;
            // Ages are measured from today's midnight, not from the current time.
            currt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // 864000000000 ticks is one day (10,000,000 ticks per second times 86,400 seconds).
            // The day number modulo 3 gives 0, 1 or 2, a value that rotates daily.
            curr = (int)(currt.Ticks / 864000000000);/*设定日期定位几天删除*/
            curr = curr % 3;
            try
            {
                // The path box may hold several comma-separated folders, and each one is scanned
                // with all its subfolders.
                string[] paths = path.Split(',');
                foreach (string item in paths)
                {
                    DirectoryInfo root = new DirectoryInfo(item);
                    FileInfo[] fileItem = root.GetFiles("*.*", SearchOption.AllDirectories);
                    foreach (FileInfo subFile in fileItem)
                    {
                        TimeSpan d3 = currt - subFile.LastWriteTime;
                        // The cast truncates the age to whole days. A file written three days
                        // before midnight at 08:00 is 2.67 days old and counts as 2.
                        i = (int)d3.TotalDays;
                        //保留天数内的文件不删除
                        if (i <= saveDays)
                        {
                            continue;
                        }
                        //未超过删除天数时，只删除超过保留大小且不在定位日期的文件
                        if (i <= delDays)
                        {
                            if (subFile.Length <= (saveSize * 1024 * 1024))
                            {
                                continue;
                            }
                            if (i % 3 == curr)
                            {
                                continue;
                            }
                        }
                        // The counter goes up before the count-only check, so both modes return
                        // the same tally for the same files.
                        delCount++;
                        if (isCount)
                        {
                            continue;
                        }
                        txt_显示.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t 文件：" + subFile.Name + "【 " + subFile.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") + "  】\r\n");
                        subFile.Delete();
                    }
                    // Count-only mode never removes directories.
                    if (isCount)
                    {
                        continue;
                    }
                    //删除空目录
                    DirectoryInfo[] dir = root.GetDirectories("*.*", SearchOption.AllDirectories);
                    for (int j = 0; j < dir.Length; j++)
                    {
                        FileInfo[] files = dir[j].GetFiles();
                        if (files.Length >= 1)
                        {
                            continue;
                        }
                        dir[j].Delete();
                        txt_显示.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t 目录：" + dir[j].Name + "\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                txt_显示.AppendText("\t 定位文件删除发生错误：" + ex.ToString());
            }
            if (false == isCount)
            {
                txt_显示.AppendText(delCount.ToString() + " 个文件已删除\r\n");
            }
            return delCount;
        }

        /// <summary>
        /// 关闭定时删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_关闭定时删除_Click(object sender, EventArgs e)
        {
            // Closing is refused while scheduled deletion is on, and again while a path is filled
            // in. Only with both cleared and the prompt confirmed are the tab removed and the
            // timer stopped.
            if (this.chk_定时删除.Checked)
            {
                MessageBox.Show("开启定时删除，为保证服务器正常运行，此功能目前不允许关闭");
                return;
            }
            //检查路径是否为空
            if (this.txt_删除路径.Text != "")
            {
                MessageBox.Show("检查是否定时删除文件");
                return;
            }
            //提示是否需要修改，
            if (MessageBox.Show("是否要关闭指定目录删除功能。", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            //关闭选项
            this.tabControl_Main.TabPages.Remove(this.tab_定时删除文件);
            timer_定时删除文件.Stop();
        }


        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放受管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, never
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
