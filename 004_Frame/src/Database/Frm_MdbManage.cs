/*
 * Manages the account-set database files and their backup copies behind a WinForms form with
 * several tabs. On load the form fixes two shared paths, _DBPath for the live .db files and
 * _BackUpPath for backups; every listing, backup and pruning method reads them, so they depend on
 * the load handler having run first. FunctionName decides whether the form acts as the
 * backup/restore screen or as the account-set management screen, and it fills only the grids of
 * the tabs it keeps visible. Backups are plain file copies named by database and hour, which lets
 * both the hourly duplicate check and the pruning of old backups work by file name alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Frame.Database
{
    /// <summary>
    /// 数据库管理
    /// </summary>
    public partial class Frm_MdbManage : FrmBaseFrame
    {
        #region Win32设备响应事件

        /// <summary>
        /// 设备改变事件
        /// </summary>
        public const Int32 WM_DEVICECHANGE = 0x0219;  //设备改变 

        /// <summary>
        /// 设备插入事件
        /// </summary>
        public const Int32 DBT_DEVICEARRIVAL = 0x8000; //设备插入 

        /// <summary>
        /// 设备拔出事件
        /// </summary>
        public const Int32 DBT_DEVICEREMOVECOMPLETE = 0x8004;  //设备移除

        #endregion

        #region 全局变量
        /// <summary>
        /// 数据库路径
        /// </summary>
        private String _DBPath;

        /// <summary>
        /// 备份路径
        /// </summary>
        private String _BackUpPath;

        /// <summary>
        /// U盘列表
        /// </summary>
        private List<string> _list_U盘列表 = new List<string>();

        /// <summary>
        /// 窗体是否显示
        /// </summary>
        private bool _isShow;
        /// <summary>
        /// 是否备份还原成功
        /// </summary>
        private bool _is备份还原成功 = false;
        /// <summary>
        /// 源路径
        /// </summary>
        private String _SourcePath;
        /// <summary>
        /// 目标路径
        /// </summary>
        private String _TargetPath;

        /// <summary>
        /// 错误信息 刷新
        /// </summary>
        private String _str_RefreshErr;
        /// <summary>
        /// 云备份列表
        /// </summary>
        private DataTable _dt_云备份列表;
        /// <summary>
        /// 错误信息 提交
        /// </summary>
        private String _str_SendErr;

        /// <summary>
        /// 错误信息 接收
        /// </summary>
        private String _str_ReceiveErr;

        #endregion

        #region 控件
        /// <summary>
        /// Designer component container; the DotNetBar controls and workers below are created and
        /// wired outside this part of the class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_还原帐套;
        private DevComponents.DotNetBar.ButtonX btn_新建数据库;
        private DevComponents.DotNetBar.ButtonX btn_备份帐套;
        private DevComponents.DotNetBar.ButtonX btn_压缩数据库;
        private DevComponents.DotNetBar.ButtonX btn_删除数据库;
        private DevComponents.DotNetBar.ButtonX btn_设为当前帐套;
        private DevComponents.DotNetBar.ButtonX btn_删除备份;
        private DevComponents.DotNetBar.ButtonX btn_打开备份目录;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_帐套;
        private DevComponents.DotNetBar.TabControl tab_数据库管理;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem_数据库备份还原;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_数据库管理;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_数据库_备份还原;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_所有备份;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_DB_BakPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn 帐套名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 当前帐套;
        private System.Windows.Forms.DataGridViewTextBoxColumn 文件名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private DevComponents.DotNetBar.TabControlPanel Panel_备份到U盘;
        private DevComponents.DotNetBar.TabItem tabItem_U盘一键备份还原;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_数据库_U盘备份还原;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.ButtonX btn_一键还原;
        private DevComponents.DotNetBar.ButtonX btn_一键备份;
        private DevComponents.DotNetBar.ButtonX btn_刷新U盘列表;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_U盘列表;
        private System.Windows.Forms.PictureBox image_U盘;
        /// <summary>
        /// The BackgroundWorker fields run their DoWork handlers off the UI thread, so long copies
        /// to or from a USB drive or the cloud do not freeze the form; only their completion events
        /// should touch controls.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_U盘备份;
        private System.ComponentModel.BackgroundWorker backgroundWorker_U盘还原;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_备份到云;
        private DevComponents.DotNetBar.ButtonX btn_刷新;
        private DevComponents.DotNetBar.ButtonX btn_删除云备份;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_备份到云;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn size;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_数据库_备份到云;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.ButtonX btn_从云还原;
        private DevComponents.DotNetBar.ButtonX btn_备份到云;
        private System.ComponentModel.BackgroundWorker backgroundWorker_备份到云;
        private System.ComponentModel.BackgroundWorker backgroundWorker_从云还原;
        private System.ComponentModel.BackgroundWorker backgroundWorker_刷新云备份;
        private DevComponents.DotNetBar.ButtonX btn_手工还原_备份到U盘;
        #endregion

        #region 方法

        /// <summary>
        /// 设置数据库备份路径
        /// </summary>
        private bool do_设置新备份路径()
        {
            // Probes a fixed list of candidate folders and keeps the first one that exists, so a
            // folder found earlier in the list always takes priority over later ones.
            String str_ReceiveFilePath;
            // The do/while(false) only gives a block that break can leave; it never loops, and
            // falling through to the return false means no candidate folder was found.
            do
            {
                // Preferred location is the BackUp folder under the program's data directory.
                str_ReceiveFilePath = FileOp.BasePath + "data\\" + "BackUp" + "\\";
                if (Directory.Exists(str_ReceiveFilePath))
                {
                    _BackUpPath = str_ReceiveFilePath;
                    break;
                }

                str_ReceiveFilePath = "C:\\backup\\localBackUp\\";
                if (Directory.Exists(str_ReceiveFilePath))
                {
                    _BackUpPath = str_ReceiveFilePath;
                    break;
                }

                str_ReceiveFilePath = "D:\\backup\\localBackUp\\";
                if (Directory.Exists(str_ReceiveFilePath))
                {
                    _BackUpPath = str_ReceiveFilePath;
                    break;
                }

                str_ReceiveFilePath = "D:\\Backup\\localBackUp\\";
                if (Directory.Exists(str_ReceiveFilePath))
                {
                    _BackUpPath = str_ReceiveFilePath;
                    break;
                }

                str_ReceiveFilePath = "C:\\Backup\\localBackUp\\";
                if (Directory.Exists(str_ReceiveFilePath))
                {
                    _BackUpPath = str_ReceiveFilePath;
                    break;
                }
                // No candidate exists: _BackUpPath is left exactly as the caller set it and false
                // is reported.
                return false;
            } while (false);
            return true;
        }

        #endregion

        #region 窗体事件

        private void Frm_MdbManage_Load(object sender, EventArgs e)
        {
            // The account-set files lie in the program's Data folder, where ConnectMsg opens them; the
            // backups go to the configured backup folder unless one of the usual folders exists.
            _DBPath = global_Set.AppStartPath + "Data\\";
            // The configured backup folder is set first so it survives when do_设置新备份路径 finds none
            // of its candidate folders; that call's return value is ignored for this reason.
            _BackUpPath = global_Set.DB_备份路径 + "\\";
            do_设置新备份路径();
            // Shows the folder that was finally chosen, which may differ from the configured one.
            lb_DB_BakPath.Text = _BackUpPath;
            // Backup/restore mode hides the management tab; any other FunctionName shows only the
            // management tab with the account-set grid.
            if (FunctionName == "数据库备份还原")
            {
                tabItem_数据库管理.Visible = false;
                Refresh_数据库列表();
                // Refresh_所有备份 filters by the text of cb_数据库_备份还原 and lists nothing while that
                // combo box has no items, so it runs after Refresh_数据库列表.
                Refresh_所有备份();
                // Runs the refresh button's click handler as if the user had clicked it, so the
                // USB drive list is filled without duplicating that handler's code.
                btn_刷新U盘列表.PerformClick();
                Get_云备份参数();
                // The cloud tab is shown only when cloud backup is switched on in the global
                // settings.
                tabItem_备份到云.Visible = global_Set.Cloud_Enable_云备份;
            }
            else
            {
                tabItem_数据库备份还原.Visible = false;
                tabItem_U盘一键备份还原.Visible = false;
                tabItem_备份到云.Visible = false;
                Refresh_帐套();
            }
            lb_Caption.Text = FunctionName;
        }
        private void Frm_MdbManage_Shown(object sender, EventArgs e)
        {
            // When the current database is not an Access database, the whole tab control is hidden
            // and only the opened function is logged.
            if (!global_Set.isAccessDatabase)
            {
                tab_数据库管理.Visible = false;
                Log("[功能]: [" + FunctionName + "]");
            }
        }
        #endregion

        #region 自动删除N天前备份

        #region delOld 删除旧备份
        public void delOld_删除旧数据库备份()
        {
            DirectoryInfo di;
            string dtime, fileName;
            FileInfo[] files;
            // A missing backup folder means there is nothing to prune.
            if (!Directory.Exists(_BackUpPath))
            {
                return;
            }
            di = new DirectoryInfo(_BackUpPath);
            // Only files whose names begin with the current database name are considered.
            files = di.GetFiles(global_Set.sIniDataBase + "*");
            // Pruning starts only once there are at least 35 such files; below that count every
            // backup is kept whatever its age.
            if (files.Length < 35)
            {
                return;
            }
            // The cutoff is the database name followed by the hour 35 days ago as yyyyMMddHH; with
            // ten fixed-width digits, text order matches time order.
            dtime = global_Set.sIniDataBase + DateTime.Now.AddDays(-35d).ToString("yyyyMMddHH");
            fileName = "";
            foreach (FileInfo file in files)
            {
                // Takes the leading part of the file name with the same length as the cutoff
                // string so the two can be compared as text.
                fileName = file.Name.Substring(0, dtime.Length);
                // A leading part that sorts before the cutoff is treated as older than 35 days and
                // the file is deleted; equal or later parts are kept.
                if (string.Compare(fileName, dtime) < 0)
                {
                    file.Delete();
                }
            }
        }
        #endregion

        #endregion

        #region 备份
        public bool bakDb_备份数据库()
        {
            String dPath, sPath, filePath;
            Boolean bResult;
            String[] ss_Msg;
            // Without an existing backup folder the backup fails at once and nothing is copied.
            if (!Directory.Exists(_BackUpPath))
            {
                return false;
            }
            // Source is the live file of the current account set, e.g. Data\acc.db when
            // sIniDataBase is "acc".
            sPath = _DBPath + global_Set.sIniDataBase + ".db";
            try
            {
                // The pattern has no wildcards, so this checks for an exact file such as
                // acc_yyyyMMddHH.bak for the current hour.
                String[] files = Directory.GetFiles(_BackUpPath, global_Set.sIniDataBase + "_" + DateTime.Now.ToString("yyyyMMddHH") + ".bak");
                if (files.Length > 0)
                {
                    // A backup already made in this hour counts as success, so repeated calls
                    // within one hour produce a single file.
                    bResult = true;
                }
                else
                {
                    // Builds the same hourly name as the check above: backup folder + database
                    // name + "_" + hour stamp + ".bak".
                    ss_Msg = new string[] { _BackUpPath, global_Set.sIniDataBase, "_", DateTime.Now.ToString("yyyyMMddHH"), ".bak" };
                    dPath = String.Concat(ss_Msg);
                    filePath = FileOp.CopyFile(sPath, dPath);
                    // FileOp.CopyFile's result is read as an error text: an empty string means the
                    // copy succeeded, anything else makes the backup fail.
                    bResult = filePath == "";
                }
            }
            catch (Exception ex)
            {
                // Any exception while listing or copying is logged as an error and reported as a
                // failed backup rather than rethrown.
                Log("备份数据库失败:" + ex.Message, SqlLogType.Error);
                bResult = false;
            }
            return bResult;
        }
        #endregion

        #region 数据库管理
        #region 帐套管理
        /// <summary>
        /// 刷新帐套列表
        /// </summary>
        private void Refresh_帐套()
        {
            String[] fs;
            String fullName, name;
            // The grid is rebuilt from scratch on every refresh, so stale rows from deleted or
            // renamed files disappear.
            dgv_帐套.Rows.Clear();
            fs = Directory.GetFiles(_DBPath);
            if (fs != null)
            {
                Int32 nRow;
                FileInfo file;
                DateTime CreationTime;
                name = "";
                foreach (String fName in fs)
                {
                    fullName = fName;
                    file = new FileInfo(fullName);
                    CreationTime = file.CreationTime;
                    name = fName.Substring(fName.LastIndexOf('\\') + 1);
                    // Files without an extension are skipped, since the extension test below needs
                    // a dot.
                    if (name.LastIndexOf('.') < 0)
                    {
                        continue;
                    }
                    // Only .db files count as account sets; the comparison ignores case, so
                    // "Acc.DB" is listed as well.
                    if (name.Substring(name.LastIndexOf('.')).ToLower() != ".db")
                    {
                        continue;
                    }
                    nRow = dgv_帐套.Rows.Add();
                    String filename = name.ToString().Substring(0, name.LastIndexOf('.'));
                    dgv_帐套.Rows[nRow].Cells["帐套名称"].Value = filename;
                    // Marks the current account set with "*"; the name match ignores case, so
                    // "Acc" is marked when sIniDataBase is "acc".
                    dgv_帐套.Rows[nRow].Cells["当前帐套"].Value = filename.ToLower() == global_Set.sIniDataBase.ToLower() ? "*" : "";
                    dgv_帐套.Rows[nRow].Cells["创建时间"].Value = CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        /// <summary>
        /// 刷新所有备份列表
        /// </summary>
        private void Refresh_所有备份()
        {
            String[] fs;
            String fullName, name;
            dgv_所有备份.Rows.Clear();
            // Lists every file in the backup folder; the filters below keep only backups of the
            // database chosen in cb_数据库_备份还原.
            fs = System.IO.Directory.GetFiles(_BackUpPath);
            if (fs != null)
            {
                Int32 nRow;
                FileInfo file;
                DateTime CreationTime;
                name = "";
                foreach (String fName in fs)
                {
                    fullName = fName;
                    file = new FileInfo(fullName);
                    CreationTime = file.CreationTime;
                    name = fName.Substring(fName.LastIndexOf('\\') + 1);
                    // With an empty database combo box every file is skipped, leaving the grid
                    // empty.
                    if (cb_数据库_备份还原.Items.Count <= 0)
                    {
                        continue;
                    }
                    if (name.LastIndexOf('.') < 0)
                    {
                        continue;
                    }
                    if (name.Substring(name.LastIndexOf('.')).ToLower() != ".bak")
                    {
                        continue;
                    }
                    // The name must start with the selected database followed by "_": with "acc"
                    // selected, acc_2023010112.bak is kept while acc2_x.bak and xacc_x.bak are
                    // not.
                    if (name.IndexOf(cb_数据库_备份还原.Text + "_") != 0)
                    {
                        continue;
                    }
                    nRow = dgv_所有备份.Rows.Add();
                    String filename = name.ToString().Substring(0, name.LastIndexOf('.'));
                    // Shows the name with its extension restored so it matches the file on disk.
                    dgv_所有备份.Rows[nRow].Cells["文件名"].Value = filename + ".bak";
                    dgv_所有备份.Rows[nRow].Cells["日期"].Value = CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        #endregion
        #endregion
    }
}
