/*
 * Shows the current database version and the version this build requires, and upgrades the
 * database one step at a time with SQL picked by target version. Load reads both versions into
 * read-only boxes, and the upgrade button compares them before running any SQL. A successful
 * upgrade sets a flag, and closing the form then ends the whole process. The second button closes
 * the shared connection, compacts the .mdb file, reads the connection settings again and
 * reconnects. Shown disables the main panel, which holds both buttons, unless the database is
 * Access.
 */
using System;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_DatabaseUpdate : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 升级完成后，关闭窗口时退出程序
        /// </summary>
        private bool _is_强制关闭程序 = false;

        /// <summary>
        /// Set by btn_升级_Click after ExecuteUpdateSQL succeeds and read by FormClosing; it is never
        /// reset to false.
        /// </summary>
        public Frm_DatabaseUpdate()
        {
            InitializeComponent();
        }

        private void Frm_DatabaseUpdate_Load(object sender, EventArgs e)
        {
            // The path comes from the live connection's settings, cast to DBConnect, not from the
            // global settings that btn_压缩数据库_Click uses.
            lb_DbPath.Text = "数据库路径：" + ((Frame.Database.DBConnect)Frame.Database.base_db.dbFunction).conMsg.sIniDataBase;

            refresh_version();
        }

        private void refresh_version()
        {
            string my_soft_version = (string)Frame.IniSetting.LoadGlobalSet("AppSetting", "Default", "99.99.99999999999");

            // Keeps the text up to one character past the first dot, so "1.6xyz" becomes "1.6";
            // with no dot, IndexOf gives -1 and only the first character is kept.
            string str_cur_ver = my_soft_version.Substring(0, my_soft_version.IndexOf('.') + 2);

            // The required version is cut the same way, so both boxes hold directly comparable
            // short strings.
            string str_target_ver = Frame.global_Set.sSoftVersion.Substring(0, Frame.global_Set.sSoftVersion.IndexOf('.') + 2);
            txt_目标版本.Text = str_target_ver;
            txt_当前版本.Text = str_cur_ver ;
        }

        private void btn_升级_Click(object sender, EventArgs e)
        {
            // Compares the character at index 1 of each box with "6". This runs before the try
            // block, so it does not go through the catch below.
            if (txt_当前版本.Text.Substring(1, 1) != "6" || txt_目标版本.Text.Substring(1, 1) != "6")
            {
                MessageBox.Show("没有升级到1.600.大数据库时，不能直接升级，要先升级到16版,然后再升级到17版！");
                return;
            }
            if (txt_当前版本.Text == txt_目标版本.Text)
            {
                MessageBox.Show("当前数据库已经是最新版本，不需要升级！");
                return;
            }

            try
            {
                // decimal.Parse uses the current culture; a text it cannot read throws and ends in
                // the catch message.
                decimal cur = decimal.Parse(txt_当前版本.Text);
                if (cur  > decimal.Parse(txt_目标版本.Text) )
                {
                    MessageBox.Show("当前数据库版本" + txt_当前版本.Text + "高于软件所需要的版本" + txt_目标版本.Text + "，不能升级！");
                    return;
                }

                // The step is always +0.1, so a database at 0.2 is taken to 0.3 and never further
                // in one click; old_ver and new_ver are passed to ExecuteUpdateSQL with the SQL.
                string new_ver = (cur + 0.1m).ToString();
                string old_ver = cur.ToString();
                // An empty string means no SQL exists for that step, and the method stops before
                // asking for confirmation.
                string update_sql = getUpdateSql(new_ver);
                if (update_sql == "")
                {
                    MessageBox.Show("没有找到该版本的升级语句，不能升级！");
                    return;
                }

                if (MessageBox.Show("是否确定要升级数据库？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                ///修改数据库版本
                if (((Frame.Database.DBConnect)Frame.Database.base_db.dbFunction).ExecuteUpdateSQL(update_sql, old_ver, new_ver) == false)
                {
                    MessageBox.Show("执行数据库修改失败，可能是您升级不正确。");
                    return;
                }

                // Set before the success message, so the program exits on close even if the data
                // steps below fail.
                _is_强制关闭程序 = true;
                MessageBox.Show("数据库升级成功！");
                refresh_version();

                ///升级数据.
                string s = "";
                // Each data step runs only when new_ver equals its string, and reports a problem
                // by returning a non-empty message.
                if (new_ver == "0.1")
                {
                    MessageBox.Show("正在升级数据，请稍候。");
                    s = Parameters.My_System.数据库.UpdateData16_17();
                    if (s != "")
                    {
                        MessageBox.Show("升级数据出现问题：" + s);
                    }
                    else
                    {
                        MessageBox.Show("升级数据完成。");
                    }
                }

                if (new_ver == "0.6")
                {
                    // The empty condition is passed as is; the POS step runs only when the query
                    // returns at least one object.
                    Parameters.os_Piao_Out os = Parameters.biz_Piao_Out.Query_osByCond("");
                    if (os != null && os.objs.Length > 0)
                    {
                        MessageBox.Show("正在升级POS销售数据，请稍候。");
                        s = Parameters.My_System.数据库.UpdatePOS销售To应付_23To24升级(os);
                        if (s != "")
                        {
                            MessageBox.Show("升级POS销售数据出现问题：" + s);
                        }
                        else
                        {
                            MessageBox.Show("升级POS销售数据完成。");
                        }
                    }
                }

                if (new_ver == "0.5")
                {
                    s = Parameters.My_System.数据库.UpdateData25_26();
                    if (s != "")
                    {
                        MessageBox.Show("升级数据出现问题：" + s);
                    }
                    else
                    {
                        MessageBox.Show("升级数据完成。");
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("数据库升级出现错误，错误信息：" + ex.Message);
            }
        }
        /// <summary>
        /// Maps the target version to SQL text. Only "0.3" yields statements; every other case,
        /// default included, returns "".
        /// </summary>
        private string getUpdateSql(string new_ver)
        {
            switch (new_ver)
            {
                case "0.1":
                    {
                        return "";
                    }
                case "0.2":
                    {
                        return "";
                    }
                case "0.3":
                    {
                        // The column is first changed to nullable decimal(18,2), and then every
                        // row is set to 0. The last statement then catches null or empty values.
                        string e = ""+
                        "ALTER TABLE  tb_单位设备   ALTER COLUMN   s_意外支付   decimal(18,2) null;"+
                        "update  tb_单位设备 set  s_意外支付=0 ;"+
                        "update  tb_单位设备 set  s_意外支付=0 where s_意外支付 is null or s_意外支付='';";

                        return e;
                    }
                case "0.4":
                    {
                        return "";
                    }
                case "0.5":
                    {
                        return "";
                    }
                case "0.6":
                    {
                        return "";
                    }
                case "0.7":
                    {
                        return "";
                    }
                case "0.8":
                    {
                        return "";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        private void Frm_DatabaseUpdate_Shown(object sender, EventArgs e)
        {
            // Both buttons sit on panel_Main, so disabling it blocks upgrade and compaction alike
            // for non-Access databases.
            if (!Frame.global_Set.isAccessDatabase)
            {
                this.panel_Main.Enabled = false;
                MessageBox.Show("当前数据库不是access数据库，不能在此升级或压缩数据库。");
            }
        }

        private void Frm_DatabaseUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_is_强制关闭程序)
            {
                MessageBox.Show("请您正常启动操作软件。程序会自动进入压 缩数据库程序，请您按提示完成本操作。","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                // Environment.Exit ends the whole process, not just this form, so no other form
                // gets to handle its own closing.
                Environment.Exit(Environment.ExitCode);
            }
        }

        private void btn_压缩数据库_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("1.es旧版本数据库或我们更新过的数据库统称为取access数据库，本程序(access数据库和sql server数据库都适用)显示大小相同就表示百分百修复优化，显示大小相同又不是0K(0Byte)就无法再优化了。" + "\r\n"+
                "2.es旧版本数据库或我们更新过的数据库第一次可以清除99%的数据库冗余数据或碎片，为了再将1%的冗余数据碎片清除，所以要二次清除数据库冗余数据，详细请咨询我们客服。 " + "\r\n" +
                "3.我遇见了很久才超级清理出来一台设备是2个异常同时发生造成数据库超级大小API指令，所以以后您自己或安装我们软件定期要维护数据库，避免问题发生。" + "\r\n" +
                "详细情况请参看操作手册，" + "\r\n" + "是否继续压缩数据库?", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Built from the global settings, so it names the .mdb beside the application start
            // path.
            string path = Frame.global_Set.AppStartPath + "\\" + Frame.global_Set.sIniDataBase + ".mdb";
            ((Frame.Database.DBConnect)Frame.Database.base_db.dbFunction).DbConnect1.Close();
            // The shared connection is closed first so the file is not held open while it is
            // compacted.
            Frame.Database.DBCommonObject.CompactAccess(path);
            Frame.Database.ConnectMsg conMsg = new Frame.Database.ConnectMsg();
            // New connection settings are read from the XML file and passed to IniConnect to
            // reopen the same shared connection object.
            conMsg.Read_XML_File();
            ((Frame.Database.DBConnect)Frame.Database.base_db.dbFunction).IniConnect(conMsg);
            MessageBox.Show("数据库压缩完成");
        }

    }
}
