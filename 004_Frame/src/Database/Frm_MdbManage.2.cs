/*
 * Handles the database and 帐套 files of Frm_MdbManage. It lists the database files found in _DBPath
 * into three combo boxes, and its button handlers create, delete, compress, back up and restore
 * those files. Each handler checks the grid or combo selection first and asks for confirmation. It
 * then builds file paths by joining _DBPath or _BackUpPath with a name and suffix strings, and
 * calls CopyDataBase, Delete_Archive, CompressArchive or RestoreDataBase. Afterwards the affected
 * list is reloaded. When the file touched is the one named by global_Set.sIniDataBase, the live
 * connection is closed and rebuilt, or the process is ended after a restore.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Frame.Database
{
    public partial class Frm_MdbManage : FrmBaseFrame
    {
        //刷新数据库
        private void Refresh_数据库列表()
        {
            //刷新内置数据库列表
            string[] allFiles = Directory.GetFiles(_DBPath);
            if (allFiles != null && allFiles.Length > 0)
            {
                string mdbname = "";
                cb_数据库_备份还原.Items.Clear();
                cb_数据库_U盘备份还原.Items.Clear();
                for (int i = 0; i < allFiles.Length; i++)
                {
                    string filePath = allFiles[i];
                    // The file name is the text after the last backslash; with no backslash,
                    // LastIndexOf returns -1 and the whole path is kept.
                    mdbname = filePath.Substring(filePath.LastIndexOf('\\') + 1);
                    if (mdbname.LastIndexOf('.') < 0)
                        continue;
                    // Only files whose extension (taken from the last dot and lowercased, so
                    // "x.A.B" gives ".b") equals the string from XKfwUMHx8X38jX934mm3(182628) are
                    // listed; names with no dot were skipped just above.
                    if (mdbname.Substring(mdbname.LastIndexOf('.')).ToLower() != XKfwUMHx8X38jX934mm3(182628))
                        continue;
                    dgv_帐套.Rows.Clear();
                    // Only the last extension is dropped, so "a.b.ext" is listed as "a.b".
                    string dbName = mdbname.ToString().Substring(0, mdbname.LastIndexOf('.'));
                    cb_数据库_备份还原.Items.Add(dbName);
                    cb_数据库_U盘备份还原.Items.Add(dbName);
                }

                // The database chosen before, from global_Set.sIniDataBase, is put back as the
                // combo text once at least one file was listed.
                if (cb_数据库_备份还原.Items.Count > 0)
                {
                    cb_数据库_备份还原.Text = global_Set.sIniDataBase;
                    cb_数据库_U盘备份还原.Text = global_Set.sIniDataBase;
                }
            }

            //刷新Web数据库列表
            string[] dbArray = Get_数据库名称列表(_DBPath);
            // Get_数据库名称列表 returns null when no file matches, and that null is bound as the data
            // source as is.
            cb_数据库_备份到云.DataSource = dbArray;
            cb_数据库_备份到云.Text = global_Set.sIniDataBase;
        }
        //获取数据库名称列表  
        public static string[] Get_数据库名称列表(string db_Path)
        {
            // Matching names are gathered into one string and split at the end.
            string SQL_ALLDBNAME = "";
            string[] allmdbarr = Directory.GetFiles(db_Path);

            if (allmdbarr != null)
            {
                foreach (string i in allmdbarr)
                {
                    string mdbname = i.Substring(i.LastIndexOf('\\') + 1);
                    if (mdbname.LastIndexOf('.') < 0)
                        continue;
                    if (mdbname.Substring(mdbname.LastIndexOf('.')).ToLower() != XKfwUMHx8X38jX934mm3(182628))
                        continue;
                    string acnarchivename = mdbname.ToString().Substring(0, mdbname.LastIndexOf('.'));
                    // Each name is appended after the string from XKfwUMHx8X38jX934mm3(264), so
                    // that text comes before the first name as well.
                    SQL_ALLDBNAME = SQL_ALLDBNAME + XKfwUMHx8X38jX934mm3(264) + acnarchivename;
                }
            }
            // Leading commas are trimmed and the text is split on commas, so a file name
            // containing a comma comes back as two entries.
            SQL_ALLDBNAME = SQL_ALLDBNAME.TrimStart(new char[] { ',' });
            // No matching file leaves the text empty, and the method then returns null rather than
            // an empty array.
            if (SQL_ALLDBNAME == "")
                return null;
            return SQL_ALLDBNAME.Split(new char[] { ',' });
        }

        //创建帐套
        private void btn_新建帐套_Click(object sender, System.EventArgs e)
        {
            FrmD_InputPath frm = new FrmD_InputPath();
            frm._InputType = XKfwUMHx8X38jX934mm3(68406);
            frm.lb_提示信息.Text = XKfwUMHx8X38jX934mm3(182662) + _DBPath + XKfwUMHx8X38jX934mm3(294);

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // An empty name is rejected before any path is built.
            if (frm._strName.Length == 0)
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(68444));
                return;
            }

            // The new archive is a copy of a template file in _DBPath; the template must exist and
            // the target must not, so an existing archive is never overwritten here.
            string newArchivePath = _DBPath + frm._strName + XKfwUMHx8X38jX934mm3(182616);
            string templatePath = _DBPath + XKfwUMHx8X38jX934mm3(182674);

            if (!File.Exists(templatePath))
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(182696) + templatePath, XKfwUMHx8X38jX934mm3(66166));
                return;
            }
            if (File.Exists(newArchivePath))
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(182720), XKfwUMHx8X38jX934mm3(182762), MessageBoxButtons.OK);
                return;
            }
            // CopyDataBase reports success with an empty string; any other text is shown as the
            // error, and the list is then not refreshed.
            string result = CopyDataBase(templatePath, newArchivePath);
            if (result != "")
            {
                MessageBox.Show(result);
                return;
            }

            Refresh_帐套();
        }
        //删除帐套
        private void btn_删除帐套_Click(object sender, System.EventArgs e)
        {
            if (dgv_帐套.Rows.Count < 1)
                return;
            if (dgv_帐套.SelectedRows.Count < 1)
                return;

            // Two cell checks block deletion of certain rows before any confirmation: the first
            // compares case-insensitively, the second exactly.
            if (dgv_帐套.SelectedRows[0].Cells[XKfwUMHx8X38jX934mm3(67964)].Value.ToString().ToLower() == XKfwUMHx8X38jX934mm3(14480).ToLower())
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(182776));
                return;
            }
            if (dgv_帐套.SelectedRows[0].Cells[XKfwUMHx8X38jX934mm3(68144)].Value.ToString() == XKfwUMHx8X38jX934mm3(68822))
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(182824));
                return;
            }

            if (MessageBox.Show(XKfwUMHx8X38jX934mm3(182870), XKfwUMHx8X38jX934mm3(182910), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            //删除整个档案
            string archivePath = _DBPath + dgv_帐套.SelectedRows[0].Cells[0].Value.ToString() + XKfwUMHx8X38jX934mm3(182616);
            // The path comes from the first cell of the selected row, and the grid is reloaded
            // only when Delete_Archive returns true.
            if (Delete_Archive(archivePath))
                Refresh_帐套();
        }
        //压缩帐套
        private void btn_压缩帐套_Click(object sender, System.EventArgs e)
        {
            if (dgv_帐套.Rows.Count < 1)
                return;
            if (dgv_帐套.SelectedRows.Count < 1)
                return;
            if (MessageBox.Show(XKfwUMHx8X38jX934mm3(182922), XKfwUMHx8X38jX934mm3(182980), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            string archiveName = dgv_帐套.SelectedRows[0].Cells[0].Value.ToString();
            // This path starts from global_Set.AppStartPath plus the string from
            // XKfwUMHx8X38jX934mm3(68356), not from _DBPath as in the other handlers.
            string archivePath = global_Set.AppStartPath + XKfwUMHx8X38jX934mm3(68356) + archiveName + XKfwUMHx8X38jX934mm3(182616);

            //结束数据库连接。才能压缩文件
            if (global_Set.sIniDataBase.ToLower() == archiveName.ToLower())
                ((DBConnect)base_db.dbFunction).DbConnect1.Close();

            // If the archive is the current database (names compared case-insensitively), its
            // connection was closed above and is rebuilt below through Load_ConnectMsg and
            // Create_conn, so base_db.dbFunction is usable again afterwards.
            CompressArchive(archivePath);

            if (global_Set.sIniDataBase.ToLower() == archiveName.ToLower())
            {
                //新建一个数据库连接是必须要的
                ConnectMsg pMsg = new ConnectMsg();
                Load_ConnectMsg(pMsg);
                Create_conn(base_db.dbFunction, pMsg);
            }

            MessageBox.Show(XKfwUMHx8X38jX934mm3(182998));
        }

        // 备份帐套
        private void btn_备份帐套_Click(object sender, System.EventArgs e)
        {
            if (cb_数据库_备份还原.Items.Count < 1)
                return;
            if (cb_数据库_备份还原.SelectedIndex < 0)
                return;
            if (!Directory.Exists(_BackUpPath))
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(183010));
                return;
            }

            string archivePath = _DBPath + cb_数据库_备份还原.Text + XKfwUMHx8X38jX934mm3(182616);

            string[] backUp = new string[5];
            backUp[0] = _BackUpPath;
            backUp[1] = cb_数据库_备份还原.Text;
            backUp[2] = XKfwUMHx8X38jX934mm3(169736);
            backUp[3] = DateTime.Now.ToString(XKfwUMHx8X38jX934mm3(172252));
            backUp[4] = XKfwUMHx8X38jX934mm3(172240);
            // The backup path joins _BackUpPath, the database name, a fixed string, the current
            // time formatted by the string from XKfwUMHx8X38jX934mm3(172252), and a suffix, in
            // that order; two backups within the same formatted time share one path, which the
            // overwrite prompt below covers.
            string backupPath = string.Concat(backUp);

            if (MessageBox.Show(XKfwUMHx8X38jX934mm3(183028), XKfwUMHx8X38jX934mm3(183042), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            // An existing file at that path is replaced only after a second confirmation.
            if (File.Exists(backupPath))
            {
                if (MessageBox.Show(XKfwUMHx8X38jX934mm3(183058), XKfwUMHx8X38jX934mm3(183090), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }

            // On a non-empty result a fixed message is shown instead of the returned text, and the
            // backup list is not refreshed.
            string result = CopyDataBase(archivePath, backupPath);
            if (result != "")
            {
                MessageBox.Show(XKfwUMHx8X38jX934mm3(183114));
                return;
            }

            MessageBox.Show(XKfwUMHx8X38jX934mm3(183102));
            Refresh_所有备份();
        }
        //还原帐套
        private void btn_还原帐套_Click(object sender, System.EventArgs e)
        {
            if (dgv_所有备份.Rows.Count < 1)
                return;
            if (dgv_所有备份.SelectedRows.Count < 1)
                return;

            // The backup file comes from the grid's current row, while the target is whatever
            // database name cb_数据库_备份还原 holds, so the two are chosen independently.
            string backupPath = _BackUpPath + dgv_所有备份.CurrentRow.Cells[XKfwUMHx8X38jX934mm3(182652)].Value.ToString();
            string restorePath = _DBPath + cb_数据库_备份还原.Text + XKfwUMHx8X38jX934mm3(182616);

            if (MessageBox.Show(XKfwUMHx8X38jX934mm3(183126), XKfwUMHx8X38jX934mm3(183090), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            string result = RestoreDataBase(backupPath, restorePath);
            if (result != "")
            {
                MessageBox.Show(result);
                return;
            }

            //是当前的连接
            if (global_Set.sIniDataBase.ToLower() == cb_数据库_备份还原.Text.ToLower())
            {
                // Restoring over the database in use ends the process right after this message, so
                // the restored file is only used once the application is started again.
                MessageBox.Show(XKfwUMHx8X38jX934mm3(183162));
                Process.GetCurrentProcess().Kill();
                return;
            }

            MessageBox.Show(XKfwUMHx8X38jX934mm3(183196));
        }
    }
}
