/*
 * Event handlers for the server window. A background worker runs the cloud backup: it checks the
 * required parameters, skips the run if a backup has already succeeded or the check reports a
 * reason, and otherwise runs the backup and checks the result. Its completion handler resets the
 * countdown and starts the timer for the next run. The settings buttons share one password gate
 * that asks once and is re-armed when the window is hidden. Closing hides the window to the tray
 * unless _IsExit is set.
 */
namespace service_Manage
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Frm_Server : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker_执行云备份_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The check returns an empty string when every required parameter is present. Any
                // other text is the error: it is written to the log and the state is set to 停止.
                string str_检查结果 = Class_云备份参数管理.Check_检查必备参数_云备份();
                if (str_检查结果 != "")
                {
                    CommonX.Write_出错信息(this.txt_日志_云备份, "", str_检查结果);
                    this.StateNow_云备份 = Frm_Server.enum_State.停止;
                    return;
                }
                string str_信息 = "";
                // str_信息 is filled by reference. A true result means a successful backup is
                // already recorded, so the countdown is reset to the full period and nothing else
                // runs.
                if (Class_云备份参数管理.Is_当前成功完成了云备份(this.txt_日志_云备份, ref str_信息))
                {
                    CommonX.Write_显示信息_换行(this.txt_日志_云备份, "");
                    this._int_倒计时读秒_云备份 = this._int_倒计时读秒_总秒数;
                    return;
                }
                // No backup is recorded, but the check gave a reason. The reason is shown and this
                // pass skips the backup.
                if (str_信息 != "")
                {
                    CommonX.Write_显示信息_换行(this.txt_日志_云备份, "" + str_信息);
                    return;
                }
                // Not yet backed up today: the backup runs now, and a failure is shown.
                RunCloudBackup(this.txt_日志_云备份);
                // The same check runs again after the backup to confirm it. Its message is
                // appended to the failure text.
                if (!Class_云备份参数管理.Is_当前成功完成了云备份(this.txt_日志_云备份, ref str_信息))
                    CommonX.Write_显示信息_换行(this.txt_日志_云备份, "云备份未完成 " + str_信息);
            }
            catch (Exception ex)
            {
                // Exceptions do not leave the worker. The card number and the message go to the
                // app log, and the message also goes to the backup log box.
                SaveLog.Write_App("" + global_Set.Cloud_卡号, false);
                SaveLog.Write_App("" + ex.Message, false);
                CommonX.Write_显示信息_换行(this.txt_日志_云备份, "" + ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker_执行云备份_RunWorkerCompleted(
          object sender,
          RunWorkerCompletedEventArgs e)
        {
            // This runs after DoWork on every path, including early returns and caught exceptions.
            // The countdown therefore always restarts from the full number of seconds.
            this._int_倒计时读秒_云备份 = this._int_倒计时读秒_总秒数;
            this.timer_云备份倒计时.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_新海账号设置_Click(object sender, EventArgs e)
        {
            // Account settings cannot be edited while the dynamic IP service is in 启动. The user is
            // told, and the method returns before any password prompt.
            if (this._stateNow_动态IP == Frm_Server.enum_State.启动)
            {
                string str_服务 = "";
                if (this._stateNow_动态IP == Frm_Server.enum_State.启动)
                    str_服务 = str_服务 + "";
                MessageBox.Show("" + str_服务 + "");
                return;
            }
            // A cancelled or wrong password ends the click here.
            if (!this.CheckOk_登录密码())
                return;
            var frm_新海账号 = new FrmEdit_新海账号服务();
            if (frm_新海账号.ShowDialog() != DialogResult.OK)
                return;
            // After the dialog returns OK, the tooltip shows the saved account and
            // ChangeState_动态IP is called.
            this.toolTip_Main.SetToolTip(this.lb_说明_新海账号, global_Set.str_新海账号);
            this.ChangeState_动态IP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_卡号设置_Click(object sender, EventArgs e)
        {
            // In rented-server mode this button opens the server dialog instead and only updates
            // the window title.
            if (global_Set.is_租用服务器模式)
            {
                var frm_服务器 = new FrmD_服务器();
                if (frm_服务器.ShowDialog() != DialogResult.OK)
                    return;
                int int_位置 = this.Text.IndexOf("");
                if (int_位置 > 0)
                    this.Text = this.Text.Substring(0, int_位置);
                // The mode is checked again after the dialog, and the rent ID is appended only if
                // the mode is still on.
                if (!global_Set.is_租用服务器模式)
                    return;
                this.Text = this.Text + "" + global_Set.int_ServerRentID.ToString() + "";
                return;
            }
            // Card settings are locked while the cloud backup service is in 启动.
            if (this._stateNow_云备份 == Frm_Server.enum_State.启动)
            {
                string str_服务 = "";
                if (this._stateNow_云备份 == Frm_Server.enum_State.启动)
                    str_服务 = str_服务 + "";
                MessageBox.Show("" + str_服务 + "");
                return;
            }
            if (!this.CheckOk_登录密码())
                return;
            var frm_云备份 = new FrmEdit_云备份服务();
            if (frm_云备份.ShowDialog() != DialogResult.OK)
                return;
            this.toolTip_Main.SetToolTip(this.lb_说明_卡号, global_Set.Cloud_卡号);
            this.ChangeState_云备份();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_数据库连接_Click(object sender, EventArgs e)
        {
            // The database connection settings are locked while the cloud backup service is in 启动.
            if (this._stateNow_云备份 == Frm_Server.enum_State.启动)
            {
                MessageBox.Show("");
                return;
            }
            if (!this.CheckOk_登录密码())
                return;
            var frm_数据库连接 = new FrmD_数据库连接设置();
            if (frm_数据库连接.ShowDialog() != DialogResult.OK)
                return;
            this.ChangeState_云备份();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_启动or暂停_动态IP_Click(object sender, EventArgs e)
        {
            this.Do_开启or暂停_动态IP服务();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_启动or暂停_云备份_Click(object sender, EventArgs e)
        {
            this.Do_开启or暂停_云备份服务();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_云备份管理_Click(object sender, EventArgs e)
        {
            if (!this.CheckOk_登录密码())
                return;
            try
            {
                // The mode picks the management window. Any exception from it is caught, and the
                // click just ends.
                if (global_Set.is_租用服务器模式)
                    new Frm_备份管理_租用服务器().ShowDialog();
                else
                    new Frm_管理互联网备份().ShowDialog();
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_云备份_Click(object sender, EventArgs e)
        {
            // Unchecking is refused while backup is enabled and running. The check mark is
            // restored and the enabled flag is left unchanged.
            if (!this.MenuItem_云备份.Checked && global_Set.Is_启用服务_云备份 && this.StateNow_云备份 == Frm_Server.enum_State.启动)
            {
                this.MenuItem_云备份.Checked = true;
                MessageBox.Show("云备份运行中，\r\n不能直接关闭设置内容；请先停止\"云备份\"服务再设置");
                return;
            }
            // Otherwise the check mark becomes the enabled flag. ChangeState_云备份 is called even if
            // saving fails.
            global_Set.Is_启用服务_云备份 = this.MenuItem_云备份.Checked;
            if (!SaveAllLocalSetting())
                MessageBox.Show("云备份 启动失败");
            this.ChangeState_云备份();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_动态IP_Click(object sender, EventArgs e)
        {
            // Same rule as the cloud backup item, applied to the dynamic IP service.
            if (!this.MenuItem_动态IP.Checked && global_Set.Is_启用服务_动态IP && this.StateNow_动态IP == Frm_Server.enum_State.启动)
            {
                this.MenuItem_动态IP.Checked = true;
                MessageBox.Show("动态IP运行中，\r\n不能直接关闭设置内容；请先停止\"动态IP\"服务再设置");
                return;
            }
            global_Set.Is_启用服务_动态IP = this.MenuItem_动态IP.Checked;
            if (!SaveAllLocalSetting())
                MessageBox.Show("动态IP  启动失败");
            this.ChangeState_动态IP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetString_分秒(int int_倒计时, string str_后缀文字)
        {
            // Example: 125 seconds gives 2 and 5, so the result is "2分5秒" plus the suffix. Integer
            // division truncates toward zero, so -65 gives -1 and -5.
            int int_分 = int_倒计时 / 60;
            int int_秒 = int_倒计时 - int_分 * 60;
            return (int_分.ToString() + "分" + int_秒.ToString() + "秒" + str_后缀文字);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chk_开机启动_CheckedChanged(object sender, EventArgs e)
        {
            // Without this guard, changes to Checked made before initialization finishes would
            // write the registry and the autorun entry.
            if (!this._init_OK)
                return;
            SaveReg("", "", "", this.chk_开机启动.Checked ? "" : "");
            SetAutoRun(Application.ExecutablePath, this.chk_开机启动.Checked);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_用户安全密码_Click(object sender, EventArgs e)
        {
            if (!this.CheckOk_登录密码())
                return;
            if (new FrmD_修改安全认证密码().ShowDialog() == DialogResult.OK)
                MessageBox.Show("操作成功");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_修改设置_Click(object sender, EventArgs e)
        {
            if (!this.CheckOk_登录密码())
                return;
            this.set_窗口只读(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckOk_登录密码()
        {
            // The prompt appears only while _isNeed_检查密码 is true. One correct entry clears it, so
            // later actions skip the prompt until FormClosing sets it again.
            if (this._isNeed_检查密码)
            {
                var d_InputPath1 = new FrmD_InputPath();
                d_InputPath1._InputType = "登录密码";
                if (d_InputPath1.ShowDialog() == DialogResult.Cancel)
                    return false;
                // The input is trimmed, then compared ordinally and case-sensitively with
                // sDBToolPwd.
                if (d_InputPath1._retrun_Value.Trim() != global_Set.sDBToolPwd)
                {
                    MessageBox.Show("\"登录密码\" 验证失败。\r\n不能进行下一步操作");
                    return false;
                }
                this._isNeed_检查密码 = false;
                return true;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_修改密码_Click(object sender, EventArgs e)
        {
            // This handler always asks for the current password, whatever _isNeed_检查密码 holds, and
            // never clears that flag.
            var d_InputPath = new FrmD_InputPath();
            d_InputPath._InputType = "登录密码";
            if (d_InputPath.ShowDialog() == DialogResult.Cancel)
                return;
            if (d_InputPath._retrun_Value.Trim() != global_Set.sDBToolPwd)
            {
                MessageBox.Show("\"登录密码\" 验证失败。\r\n不能进行下一步操作");
            }
            else
            {
                var d_修改登录密码 = new FrmD_修改登录密码();
                if (d_修改登录密码.ShowDialog() != DialogResult.OK)
                    return;
                // Choosing Cancel here leaves the old password in place.
                if (MessageBox.Show("非常重要信息！\r\n软件重启之前，新密码可能不会生效\r\n\r\n是否确定修改？", "登录密码", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
                // The new password is stored and saved. The save result is not checked.
                global_Set.sDBToolPwd = d_修改登录密码._strName1;
                SaveAllLocalSetting();
                MessageBox.Show("");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Frm_Server_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is made read-only whenever a close is requested, including a real exit.
            this.set_窗口只读(true);
            // Unless _IsExit is set, the close is cancelled. A balloon tip shows for 3000 ms, the
            // window is hidden, and the password check is re-armed.
            if (this._IsExit)
                return;
            this.NotifyIcon_托盘.ShowBalloonTip(3000);
            e.Cancel = true;
            this.Show_窗口(false);
            this._isNeed_检查密码 = true;
        }
    }
}
