/*
 * Handlers for backing up and restoring database files: deleting saved backups, choosing the
 * default database, and copying a database's .pmd file to or from a removable drive. Backup and
 * restore jobs share _SourcePath and _TargetPath, which are set before the matching background
 * worker starts. The click handler then blocks in a polling loop, animating a progress form until
 * _isShow turns false. It then reads _is备份还原成功 to report the result. After a successful restore of
 * the default database, or after a change of default, the process is killed so the program must be
 * reopened.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Threading;

namespace Frame.Database
{
    public partial class Frm_MdbManage : FrmBaseFrame
    {
        #region 备份还原

        /// <summary>
        /// Deletes the backup file named in the current row of dg_所有备份's first cell and reloads the
        /// list.
        /// </summary>
        private void btn_删除备份_Click(object sender, EventArgs e)
        {
            if (dgv_所有备份.Rows.Count < 1) return;
            if (dgv_所有备份.SelectedRows.Count < 1) return;
            // This reads CurrentRow, not the selected row checked above, and joins the name
            // straight onto _BackUpPath, so that path has to end with a separator.
            string str帐套Name = dgv_所有备份.CurrentRow.Cells[0].Value.ToString();
            DialogResult dr = MessageBox.Show("确定删除?", "", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.Cancel) return;
            // If the file is already gone, nothing is deleted and the grid is not refreshed.
            if (File.Exists(_BackUpPath + str帐套Name))
            {
                File.Delete(_BackUpPath + str帐套Name);
                Refresh_所有备份();
            }
        }

        /// <summary>
        /// Makes the selected row's database the default stored in the local settings.
        /// </summary>
        private void btn_设为当前帐套_Click(object sender, EventArgs e)
        {
            if (dgv_帐套.Rows.Count < 1) return;

            if (dgv_帐套.SelectedRows.Count < 1) return;

            // The names are compared case-insensitively, so picking the current default again does
            // nothing.
            if (global_Set.sIniDataBase.ToUpper() == dgv_帐套.SelectedRows[0].Cells[0].Value.ToString().ToUpper()) return;

            DialogResult dr = MessageBox.Show("默认帐套会有所改变，是否确认？", "", MessageBoxButtons.OKCancel);
            if (dr == DialogResult.Cancel) return;

            global_Set.sIniDataBase = dgv_帐套.SelectedRows[0].Cells[0].Value.ToString();

            // If saving fails, the alert is shown but global_Set.sIniDataBase keeps the new value
            // in memory.
            if (!global_Set.SaveAll_LocalSetting())
            {
                MsgBox.ShowAlert("设置失败！");
                return;
            }
            MsgBox.ShowAlert("设置成功！");
            // Killing the process ends it at once, so the new default only takes effect after a
            // restart.
            Process.GetCurrentProcess().Kill();
        }

        private void btn_打开备份目录_Click(object sender, EventArgs e)
        {
            Process.Start(_BackUpPath);
        }

        #endregion

        #region 数据库选择

        /// <summary>
        /// Reloads the backup grid whenever the chosen database changes.
        /// </summary>
        private void cb_数据库_SelectedIndexChanged(object sender, EventArgs e)
        {
            Refresh_所有备份();
        }

        #endregion

        #region U盘备份还原系统

        /// <summary>
        /// 检测U盘连接情况
        /// </summary>
        private void btn_刷新U盘列表_Click(object sender, EventArgs e)
        {
            // Keeps the current text so the user's drive stays selected after the list is rebuilt.
            string str选中项 = cb_U盘列表.Text;
            cb_U盘列表.Items.Clear();
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                // A drive is listed if it is removable or its name, such as "E:\", is in
                // _list_U盘列表.
                if (drive.DriveType == DriveType.Removable || _list_U盘列表.Contains(drive.ToString()))
                {
                    cb_U盘列表.Items.Add(drive.ToString());
                }
            }
            cb_U盘列表.Text = str选中项;

            // If the old text matched no entry, the first drive is selected.
            if (cb_U盘列表.Items.Count > 0 && cb_U盘列表.SelectedIndex < 0)
            {
                cb_U盘列表.SelectedIndex = 0;
            }

            // With no drives listed the picture is cleared, so an empty image means no drive was
            // found.
            if (cb_U盘列表.Items.Count < 1)
            {
                image_U盘.Image = null;
                return;
            }
            image_U盘.Image = new System.Drawing.Bitmap(48, 48); // blank placeholder for the USB picture
        }
 
        /// <summary>
        /// 备份
        /// </summary>
        private void btn_一键备份_Click(object sender, EventArgs e)
        {
            // Refreshes the drive list first, so an unplugged drive is caught before any path is
            // built.
            btn_刷新U盘列表.PerformClick();
            if (cb_数据库_U盘备份还原.Items.Count < 1)
            {
                return;
            }
            if (cb_数据库_U盘备份还原.SelectedIndex < 0)
            {
                return;
            }
            if (cb_U盘列表.Items.Count < 1)
            {
                return;
            }
            if (cb_U盘列表.SelectedIndex < 0)
            {
                return;
            }
            // For example, database "A" with _DBPath "D:\Data\" gives source "D:\Data\A.pmd", and
            // drive "E:\" gives target "E:\A\".
            _SourcePath = _DBPath + cb_数据库_U盘备份还原.Text + ".pmd";
            _TargetPath = cb_U盘列表.Text + cb_数据库_U盘备份还原.Text + @"\";
            Frm_进度条 frm = null;
            int i = 0;

            DialogResult dr;
            // The wording of the prompt depends on whether the target already exists.
            if (!File.Exists(_TargetPath))
            {
                dr = MessageBox.Show("确认备份到U盘吗？", "", MessageBoxButtons.OKCancel);
            }
            else
            {
                dr = MessageBox.Show("会覆盖U盘的原有文件，确认继续吗？", "", MessageBoxButtons.OKCancel);
            }
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            // Must be true before the worker starts, or the wait loop below would exit at once.
            _isShow = true;
            frm = new Frm_进度条();
            frm._str_标题 = "正在备份......";
            frm.Show();

            backgroundWorker_U盘备份.RunWorkerAsync();
            i = 0;
            // Blocks the UI thread. The loop exits only when _isShow becomes false, and this
            // method never clears it.
            while (_isShow)
            {
                Thread.Sleep(100);
                i++;
                // i runs 1 to 29 and then wraps to 0, giving a repeating animation instead of real
                // progress.
                if (i >= 30)
                {
                    i = 0;
                }
                // Refresh repaints the form by hand, because the blocked UI thread does not
                // process paint messages.
                frm.AddValue(30, i);
                frm.Refresh();
            }

            frm.Close();
            frm = null;
            // _is备份还原成功 is read only after the loop ends, so it holds the result of this run.
            if (_is备份还原成功)
            {
                MsgBox.ShowAlert("备份成功！");
            }
            else
            {
                MsgBox.ShowAlert("备份失败！");
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void btn_一键还原_Click(object sender, EventArgs e)
        {
            btn_刷新U盘列表.PerformClick();
            if (cb_数据库_U盘备份还原.Items.Count < 1)
            {
                return;
            }
            if (cb_数据库_U盘备份还原.SelectedIndex < 0)
            {
                return;
            }
            if (cb_U盘列表.Items.Count < 1)
            {
                return;
            }
            if (cb_U盘列表.SelectedIndex < 0)
            {
                return;
            }
            Frm_进度条 frm = null;
            int i = 0;
            // The restore reverses the backup: the source is the folder path on the drive, and the
            // target is the local .pmd file.
            _SourcePath = cb_U盘列表.Text + cb_数据库_U盘备份还原.Text + @"\";
            _TargetPath = _DBPath + cb_数据库_U盘备份还原.Text + ".pmd";

            if (File.Exists(_SourcePath))
            {
                DialogResult dr = MessageBox.Show("会覆盖原有文件，确认继续吗？", "", MessageBoxButtons.OKCancel);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
                _isShow = true;
                frm = new Frm_进度条();
                frm._str_标题 = "正在还原......";
                frm.Show();

                backgroundWorker_U盘还原.RunWorkerAsync();

                i = 0;
                while (_isShow)
                {
                    Thread.Sleep(100);
                    i++;
                    if (i >= 30)
                    {
                        i = 0;
                    }
                    frm.AddValue(30, i);
                    frm.Refresh();
                }

                frm.Close();
                frm = null;
                if (_is备份还原成功)
                {
                    // Restoring the database that is in use ends the process, so the program has
                    // to be reopened.
                    if (global_Set.sIniDataBase.ToUpper() == cb_数据库_U盘备份还原.Text.ToUpper())
                    {
                        MsgBox.ShowAlert("还原成功！程序将退出，请重新打开。");
                        Process.GetCurrentProcess().Kill();
                        return;
                    }
                    MsgBox.ShowAlert("还原成功");
                }
                else
                {
                    MsgBox.ShowAlert("还原失败！");
                }
            }
            else
            {
                MsgBox.ShowAlert("该备份文件" + _SourcePath + "不存在！");
            }
        }

        /// <summary>
        /// 手工还原  点击文件夹行为
        /// </summary>
        private void btn_手工还原_U盘_Click(object sender, EventArgs e)
        {
            // Lets the user pick any file on the selected drive to restore into the chosen
            // database.
            btn_刷新U盘列表.PerformClick();
            if (cb_数据库_U盘备份还原.Items.Count < 1)
            {
                return;
            }
            if (cb_数据库_U盘备份还原.SelectedIndex < 0)
            {
                return;
            }
            if (cb_U盘列表.Items.Count < 1)
            {
                return;
            }
            if (cb_U盘列表.SelectedIndex < 0)
            {
                return;
            }

            // The dialog opens at the drive root and accepts any single file.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = cb_U盘列表.Text;
            dialog.Filter = "所有文件(*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Multiselect = false;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            else
            {
                // Unlike the one-key restore, the source here is the chosen file, not a folder
                // path built from the database name.
                _SourcePath = dialog.FileName;
                _TargetPath = _DBPath + cb_数据库_U盘备份还原.Text + ".pmd";

                #region 一键还原
                Frm_进度条 frm = null;
                int i = 0;

                // From here on, the flow matches the one-key restore step for step.
                if (File.Exists(_SourcePath))
                {
                    DialogResult dr = MessageBox.Show("会覆盖原有文件，确认继续吗？", "", MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    _isShow = true;
                    frm = new Frm_进度条();
                    frm._str_标题 = "正在还原......";
                    frm.Show();

                    // The restore worker uses the paths set just above, so they must be assigned
                    // before it runs.
                    backgroundWorker_U盘还原.RunWorkerAsync();
                    i = 0;
                    while (_isShow)
                    {
                        Thread.Sleep(100);
                        i++;
                        if (i >= 30)
                        {
                            i = 0;
                        }
                        frm.AddValue(30, i);
                        frm.Refresh();
                    }

                    frm.Close();
                    frm = null;
                    if (_is备份还原成功)
                    {
                        // A successful restore of the default database also ends the process here.
                        if (global_Set.sIniDataBase.ToUpper() == cb_数据库_U盘备份还原.Text.ToUpper())
                        {
                            MsgBox.ShowAlert("还原成功！程序将退出，请重新打开。");
                            Process.GetCurrentProcess().Kill();
                            return;
                        }
                        MsgBox.ShowAlert("还原成功");
                    }
                    else
                    {
                        MsgBox.ShowAlert("还原失败！");
                    }

                }
                else
                {
                    MsgBox.ShowAlert("该备份文件" + _SourcePath + "不存在！");
                }

                #endregion
            }
        }

        #endregion
    }

}
