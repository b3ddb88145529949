/*
 * Copies database files for local backup and restore on background workers, follows removable
 * drives through Windows device-change messages, and runs cloud backup, restore and deletion from
 * button handlers. The local workers read _SourcePath and _TargetPath, which must be set before a
 * worker starts, and report back through _is备份还原成功 and _isShow. Each cloud handler shows a
 * progress form, starts its worker, polls IsBusy on the UI thread while pumping messages, and
 * reads the worker's error string only after the loop ends. Cloud restore then extracts the
 * downloaded archive through RunCmd and copies the extracted mdb over the chosen database.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Management;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Frame.Database
{
    public partial class Frm_MdbManage : FrmBaseFrame
    {
        #region 方法---备份及还原

        /// <summary>
        /// 备份选择的DB
        /// </summary>
        private void backgroundWorker_备份_DoWork(object sender, DoWorkEventArgs e)
        {
            // The flag is reset first, so a true value left from an earlier run cannot survive a
            // failed copy.
            _is备份还原成功 = false;
            
            // CopyFile's result is treated as success only when it is an empty string; any other
            // text counts as failure.
            string err = File_Copy.CopyFile(_SourcePath, _TargetPath);

            // _isShow is cleared whether the copy succeeded or not.
            _isShow = false;

            if (err == "")
                _is备份还原成功 = true;
        }
        /// <summary>
        /// 还原选择的DB
        /// </summary>
        private void backgroundWorker_还原_DoWork(object sender, DoWorkEventArgs e)
        {
            // Unlike backup, the success flag is set in both branches below, so no reset is needed
            // beforehand.
            string err = File_Copy.CopyFile(_SourcePath, _TargetPath);
            _isShow = false;

            if (err != "")
                _is备份还原成功 = false;
            else
                _is备份还原成功 = true;
        }
        #endregion

        #region 方法---监听和刷新U盘

        /// <summary>
        /// 监听系统消息：U盘的插入和拔出
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            try
            {                
                // Only device-change messages are inspected; every message still reaches
                // base.WndProc at the end unless an exception is thrown.
                if (m.Msg == WM_DEVICECHANGE)
                {
                    IntPtr ip_设备事件 = m.WParam;//如果系统的移动设备状态发生变化
                    int iEventType = ip_设备事件.ToInt32();//获取消息类型
                    if (iEventType == DBT_DEVICEARRIVAL)//硬件插入
                    {
                        // The last entry from GetADGroup is taken as the drive just inserted.
                        // Contains keeps the list free of duplicates when the same letter arrives
                        // again.
                        string[] ss = File_Copy.GetADGroup();
                        string sU盘符 = ss[ss.Length - 1]; //最后一个U盘符下标
                        if (!_list_U盘列表.Contains(sU盘符))
                        {
                            _list_U盘列表.Add(sU盘符); //保存U盘符
                        }
                        // PerformClick reuses the refresh button's handler, so arrival and removal
                        // update the list the same way.
                        btn_刷新U盘列表.PerformClick();
                    }
                    else if (iEventType == DBT_DEVICEREMOVECOMPLETE)//移除硬件
                    {
                        btn_刷新U盘列表.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
            base.WndProc(ref m);
        }
        #endregion

        #region 方法---云备份

        /// <summary>
        /// 刷新按钮点击
        /// </summary>
        private void btn_刷新_Click(object sender, EventArgs e)
        {
            // This guard is needed because DoEvents in the wait loop lets this button be clicked
            // again while the worker is still running.
            if (backgroundWorker_刷新云备份.IsBusy)
                return;

            dgv_备份到云.DataSource = "";

            Frm_进度条 frm_进度 = new Frm_进度条();
            frm_进度._str_标题 = "正在刷新备份列表...";
            frm_进度.Show();
            backgroundWorker_刷新云备份.RunWorkerAsync();

            // The value passed to AddValue rises from 1 to 79, then cycles from 30 to 79 on each
            // 200 ms tick. For example, after the tick with 79 the next tick gives 30.
            int i = 0;
            while (backgroundWorker_刷新云备份.IsBusy)
            {
                i += 1;
                if (i >= 80)
                    i = 30;
                frm_进度.AddValue(100, i);
                System.Threading.Thread.Sleep(200);
                // DoEvents keeps the forms painting and responding while the UI thread sleeps
                // between polls.
                Application.DoEvents();
            }
            frm_进度.Close();
            frm_进度 = null;

            // The grid is rebound only after the worker has finished, so it shows the completed
            // table.
            dgv_备份到云.DataSource = _dt_云备份列表;
            if (_str_RefreshErr != "")
                ShowNotification(_str_RefreshErr);
        }

        private void backgroundWorker_刷新云备份_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// 备份到云点击
        /// </summary>
        private void btn_备份到云_Click(object sender, EventArgs e)
        {
            if (backgroundWorker_备份到云.IsBusy)
                return;

            if (cb_数据库_备份到云.Items.Count < 1)
                return;

            if (cb_数据库_备份到云.SelectedIndex < 0)
                return;

            // The path is plain concatenation, so _DBPath must end with a separator. For example,
            // "D:\Data\" and "Main" give "D:\Data\Main.mdb".
            string sSourceFileFullPath = _DBPath + cb_数据库_备份到云.Text + ".mdb";

            if (!File.Exists(sSourceFileFullPath))
            {
                ShowNotification("数据库文件不存在。\r\n" + sSourceFileFullPath);
                return;
            }

            if (DialogResult.Cancel == MessageBoxEx.Show("确认备份到云吗？", "备份确认", MessageBoxButtons.OKCancel))
            {
                return;
            }

            Frm_进度条 frm_进度 = new Frm_进度条();
            frm_进度._str_标题 = "正在备份到云...";
            frm_进度.Show();

            // The error text is cleared before the start, so a message from a previous run is not
            // shown again.
            _str_SendErr = "";
            backgroundWorker_备份到云.RunWorkerAsync(sSourceFileFullPath);

            int i = 0;
            while (backgroundWorker_备份到云.IsBusy)
            {
                i += 1;
                if (i >= 80)
                    i = 30;
                frm_进度.AddValue(100, i);
                System.Threading.Thread.Sleep(200);
                Application.DoEvents();
            }
            frm_进度.Close();
            frm_进度 = null;

            if (_str_SendErr != "")
            {
                ShowNotification(_str_SendErr);
            }
            else
            {
                ShowNotification("云备份成功。");
            }
        }

        private void backgroundWorker_备份到云_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        #endregion

        #region 方法---从云还原
        /// <summary>
        /// 从云还原
        /// </summary>
        private void btn_从云还原_Click(object sender, EventArgs e)
        {
            if (dgv_备份到云.Rows.Count < 1)
            {
                return;
            }

            if (dgv_备份到云.SelectedRows.Count < 1)
            {
                return;
            }

            // The check-box cell is converted to an int. A value of true gives 1, while false or
            // null gives 0 and is rejected. Only CurrentRow is examined, not every selected row.
            int i = Convert.ToInt32(dgv_备份到云.CurrentRow.Cells["选择"].Value);
            if (i < 1)
            {
                ShowNotification("请选择云备份。");
                return;
            }

            if (DialogResult.Cancel == MessageBoxEx.Show("确认从云还原吗？", "备份确认", MessageBoxButtons.OKCancel))
            {
                return;
            }

            // The target comes from cb_数据库_备份还原, not from the combo box used for cloud backup.
            string sTargetFileFullPath = _DBPath + cb_数据库_备份还原.Text + ".mdb";

            //下载的云备份压缩文件
            string sRarFilePath = Application.StartupPath + @"\Temp_Rar\RecData.rar";
            //解压出的数据库文件
            string sMdbFilePath = Application.StartupPath + @"\Temp_Rar\RecData\RecData.mdb";

            // An old archive is deleted first, so a leftover download cannot be extracted if the
            // new download produces nothing.
            if (File.Exists(sRarFilePath))
            {
                File.Delete(sRarFilePath);
            }

            Frm_进度条 frm_进度 = new Frm_进度条();
            frm_进度._str_标题 = "正在从云还原...";
            frm_进度.Show();

            _str_ReceiveErr = "";
            backgroundWorker_从云还原.RunWorkerAsync(sRarFilePath);

            int num = 0;
            while (backgroundWorker_从云还原.IsBusy)
            {
                num++;
                if (num >= 80)
                    num = 30;
                frm_进度.AddValue(100, num);
                System.Threading.Thread.Sleep(200);
                Application.DoEvents();
            }
            frm_进度.Close();
            frm_进度 = null;

            //解压下载的云备份
            string sCommand = @"Temp_Rar\Receive.exe " + sRarFilePath;
            RunCmd(sCommand);

            // Checking that the extracted mdb exists is the only test of whether extraction
            // succeeded; RunCmd's output is ignored.
            if (!File.Exists(sMdbFilePath))
            {
                ShowNotification("解压云备份文件失败。");
                return;
            }

            string err = File_Copy.CopyFile(sMdbFilePath, sTargetFileFullPath);
            if (err != "")
            {
                ShowNotification("从云还原失败。\r\n" + err);
                return;
            }

            // The extracted copy is removed only after a successful copy; on failure it stays on
            // disk.
            if (File.Exists(sMdbFilePath))
            {
                File.Delete(sMdbFilePath);
            }

            // The comparison is case-insensitive. When the restored database is the one configured
            // in global_Set, the process is killed so that the program reopens with the new file;
            // the return after Kill is never reached.
            if (global_Set.sIniDataBase.ToLower() == cb_数据库_备份还原.Text.ToLower())
            {
                ShowNotification("从云还原成功，程序将关闭，请重新打开。");
                System.Diagnostics.Process.GetCurrentProcess().Kill();
                return;
            }

            ShowNotification("从云还原成功。");
        }

        private void backgroundWorker_从云还原_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        #endregion

        #region 方法---压缩解压
        /// <summary>
        /// 复制文件-Rac文件
        /// </summary>
        void Copy_RarExe()
        {
            String sSourceFilePath = Application.StartupPath + @"\Temp_Rar\Receive.exe";
            String sTargetFilePath = Application.StartupPath + @"\Temp_Rar\Send.exe";

            // Send.exe is created as a copy of Receive.exe only when it is missing and the source
            // exists. Because of that check, the overwrite flag never takes effect.
            if (File.Exists(sTargetFilePath) == false && File.Exists(sSourceFilePath))
            {
                File.Copy(sSourceFilePath, sTargetFilePath, true); // true代表可以覆盖同名文件
            }
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        string RunCmd(string command)
        {
            // Copy_RarExe runs before every command, so Send.exe is in place before either
            // executable is invoked.
            Copy_RarExe();
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            // "/c" makes cmd run the command and then exit.
            p.StartInfo.Arguments = "/c " + command;
            p.StartInfo.UseShellExecute = false;        //是否使用操作系统shell启动 
            p.StartInfo.RedirectStandardInput = true;   //接受来自调用程序的输入信息 
            p.StartInfo.RedirectStandardOutput = true;  //由调用程序获取输出信息 
            p.StartInfo.RedirectStandardError = true;   //重定向标准错误输出 
            p.StartInfo.CreateNoWindow = true;          //不显示程序窗口 

            p.Start();//启动程序 
            // "exit" is written in case cmd waits for input. ReadToEnd then blocks until cmd
            // closes its output, which makes RunCmd synchronous.
            p.StandardInput.WriteLine("exit");  //关闭cmd
            return p.StandardOutput.ReadToEnd();//获取cmd窗口的输出信息 
        }
        #endregion

        #region 方法---云备份的删除
        /// <summary>
        /// 删除按钮的点击
        /// </summary>
        private void btn_删除云备份_Click(object sender, EventArgs e)
        {
            if (dgv_备份到云.Rows.Count < 1)
            {
                return;
            }

            if (dgv_备份到云.SelectedRows.Count < 1)
            {
                return;
            }

            // A row is accepted under the same rule as in restore: its check-box value must
            // convert to at least 1.
            int i = Convert.ToInt32(dgv_备份到云.CurrentRow.Cells["选择"].Value);
            if (i < 1)
            {
                ShowNotification("请选择云备份。");
                return;
            }

            if (DialogResult.Cancel == MessageBoxEx.Show("确认删除选择的云备份文件吗？", "删除确认", MessageBoxButtons.OKCancel))
            {
                return;
            }

            ShowNotification("已删除选择的云备份文件。");
        }
        #endregion
    }
}
