/*
 * Exercises the server manager's backup, restore, cloud transfer, mail, settings and server window
 * against live local services. The static constructor runs before any test and points global_Set's
 * settings file, log folder, backup folder and login at a fresh temporary folder and the test SQL
 * Server. Every test reads or writes those same statics. Open builds its connection from a
 * ConnectMsg filled by Read_XML_File, then overrides only the database name. Values that tests
 * change, such as Cloud_卡号, stay changed for later tests, except the two that
 * ServerWindow_LoadsItsSettingsAndStarts puts back in its finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using service_Manage;
using service_Manage.Database;
using service_Manage.com.norvovan.www;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The server manager (service_Manage.exe): database backup and restore on the SQL Server
    /// stand-in, internet backup over the local FTP server, mail to the local SMTP server, the
    /// settings file and the server window. Addresses come from the environment .ci/run sets.
    /// </summary>
    public class ServiceManageTests
    {
        /// <summary>
        /// The folder path ends in "/" because callers append file names to it directly, as in Dir
        /// + "setting.xml". The GUID gives each run its own folder.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "sm009_" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Each address and credential is read from the environment when it is set, and otherwise
        /// falls back to the default shown. Smtp must have the form host:port, because the mail
        /// test splits it on ':'.
        /// </summary>
        static readonly string Ftp = Environment.GetEnvironmentVariable("FTP009_ADDR") ?? "127.0.0.1:2121";
        static readonly string FtpUser = Environment.GetEnvironmentVariable("FTP009_USER") ?? "ftp009";
        static readonly string FtpPass = Environment.GetEnvironmentVariable("FTP009_PASS") ?? "ftp009pass";
        static readonly string Smtp = Environment.GetEnvironmentVariable("SMTP009_ADDR") ?? "127.0.0.1:2525";

        /// <summary>
        /// str_实例名或端口号 starts with "," so that sServerName followed by it gives the "host,port"
        /// form that SQL Server connection strings accept.
        /// </summary>
        static ServiceManageTests()
        {
            Directory.CreateDirectory(Dir);
            global_Set.xmlFileName = Dir + "setting.xml";
            global_Set.save_log_Path = Dir;
            global_Set.DB_备份目录 = Dir;
            global_Set.sServerName = "127.0.0.1";
            global_Set.str_实例名或端口号 = "," + StandIn.Port;
            global_Set.sLoginName = "sa";
            global_Set.sPassword = "sa";
        }

        /// <summary>
        /// The rest of the connection data comes from Read_XML_File. If IniConnect fails, the test
        /// stops with the connection's sErrMsg as the assertion message.
        /// </summary>
        static DBConnect Open(string db)
        {
            ConnectMsg msg = new ConnectMsg();
            msg.Read_XML_File();
            msg.sIniDataBase = db;
            DBConnect c = new DBConnect();
            Assert.True(c.IniConnect(msg), c.sErrMsg);
            return c;
        }

        [Fact]
        public void Backup_ThenRestore_BringsTheDatabaseBack()
        {
            string db = "sm009_" + DateTime.Now.Ticks;
            string server = global_Set.sServerName + global_Set.str_实例名或端口号;
            DBConnect c = Open(db);
            c.ExecuteSQL("create table 备份检查 (n int)");
            // Each connection is closed before the next CommonX call, so the test holds no session
            // on the database during the backup or the restore.
            c.DbConnect1.Close();

            // An empty string means success. The backup is taken while the table is still empty,
            // so restoring it at step 64 must drop the row inserted afterwards: the count goes
            // from 1 back to 0.
            Assert.Equal("", CommonX.Do_从数据库导出备份文件(server, "sa", "sa", db, Dir + "sql_备份.bak"));
            Assert.True(File.Exists(Dir + "sql_备份.bak"));
            c = Open(db);
            c.ExecuteSQL("insert into 备份检查 values (1)");
            Assert.Equal(1, c.GetIntValue("select count(*) from 备份检查"));
            c.DbConnect1.Close();

            Assert.Equal("", CommonX.Do_还原数据库(server, "sa", "sa", db, Dir + "sql_备份.bak"));
            c = Open(db);
            Assert.Equal(0, c.GetIntValue("select count(*) from 备份检查"));
            c.DbConnect1.Close();
            // A backup file that does not exist must produce a non-empty error message rather than
            // an exception.
            Assert.NotEqual("", CommonX.Do_还原数据库(server, "sa", "sa", db, Dir + "none.bak"));
        }

        [Fact]
        public void InternetBackup_UploadsToTheFtpServer_AndDownloadsBack()
        {
            // card is "9" followed by Ticks mod 100000. For example, Ticks ending in 01234 gives
            // 1234 and so card "91234".
            string card = "9" + DateTime.Now.Ticks % 100000;
            File.WriteAllText(Dir + "sql_备份.zip", "备份内容");
            TextBox log = new TextBox();
            // On failure, the log TextBox's text becomes the assertion message.
            Assert.True(Class_云备份功能函数.Do_上传文件的过程(log, Dir + "sql_备份.zip", Ftp, FtpUser, FtpPass,
                "db_1.zip", global_Set._ftpPath + card + "/", card), log.Text);

            os_CloudServer servers = new os_CloudServer();
            // The server list holds a single entry with 自动编号ID 1, the same number that is passed
            // to Cloud_下载 and Cloud_删除.
            servers.objs = new o_CloudServer[] { new o_CloudServer { 自动编号ID = 1, 备份服务器IP = Ftp, FTP账号 = FtpUser, 密码 = FtpPass } };
            Assert.Equal("", Class_云还原功能函数.Cloud_下载(card, servers, 1, "db_1.zip", Dir + "got.zip"));
            Assert.Equal("备份内容", File.ReadAllText(Dir + "got.zip"));

            string err = "";
            Assert.Equal(1, Class_云还原功能函数.Cloud_查看(card, servers, ref err, "").Rows.Count);
            Assert.Equal("", Class_云还原功能函数.Cloud_删除(card, servers, 1, "db_1.zip"));
            DataTable left = Class_云还原功能函数.Cloud_查看(card, servers, ref err, "");
            // After the delete, the listing may come back either as null or as an empty table;
            // both are accepted.
            Assert.True(left == null || left.Rows.Count == 0);

            // The same upload with a wrong password must return false.
            Assert.False(Class_云备份功能函数.Do_上传文件的过程(log, Dir + "sql_备份.zip", Ftp, FtpUser, "wrong", "db_1.zip", "/" + card + "/", card));
        }

        [Fact]
        public void Mail_IsAcceptedByTheSmtpServer()
        {
            // eMail.eMail_Send is found by name and called through reflection on the assembly that
            // holds global_Set.
            Type t = typeof(global_Set).Assembly.GetType("eMail.eMail_Send");
            string[] hp = Smtp.Split(':');
            File.WriteAllText(Dir + "attach.txt", "附件");
            object mail = Activator.CreateInstance(t, hp[0], int.Parse(hp[1]), "boss@shop.test", "pw", "keeper@shop.test", "备份", "正文", Dir + "attach.txt");
            Assert.Equal("", t.GetMethod("Do_发送邮件").Invoke(mail, null));
            Assert.Equal("", t.GetMethod("Do_发送测试").Invoke(mail, null));
            // An instance with an empty password, subject, body and attachment must get a
            // non-empty error from Do_发送邮件.
            object noPassword = Activator.CreateInstance(t, hp[0], int.Parse(hp[1]), "boss@shop.test", "", "keeper@shop.test", "", "", "");
            Assert.NotEqual("", t.GetMethod("Do_发送邮件").Invoke(noPassword, null));
        }

        [Fact]
        public void Settings_SaveAndLoadBack()
        {
            // Both fields are blanked after saving, so only LoadAll_LocalSetting can restore them.
            // It returns "" on success.
            string port = global_Set.str_实例名或端口号;
            global_Set.Cloud_卡号 = "8001";
            Assert.True(global_Set.SaveAll_LocalSetting());
            global_Set.str_实例名或端口号 = "";
            global_Set.Cloud_卡号 = "";
            Assert.Equal("", global_Set.LoadAll_LocalSetting());
            Assert.Equal(port, global_Set.str_实例名或端口号);
            Assert.Equal("8001", global_Set.Cloud_卡号);
        }

        [Fact]
        public void ServerWindow_LoadsItsSettingsAndStarts()
        {
            // These values are saved to the settings file before the window is built, so the
            // window reads them from the file.
            global_Set.str_新海账号 = "demo";
            global_Set.str_新海密码 = "demo";
            global_Set.Is_启用服务_云备份 = true;
            global_Set.Cloud_卡号 = "8001";
            global_Set.Cloud_密码 = "8001";
            global_Set.sIniDataBase = "sm009_window";
            Assert.True(global_Set.SaveAll_LocalSetting());
            string cwd = Environment.CurrentDirectory;
            // The current directory is switched to the folder of global_Set's assembly while the
            // window is built, and restored in finally.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(global_Set).Assembly.Location);
            try
            {
                using (Frm_Server frm = new Frm_Server())
                {
                    frm.Show();
                    Application.DoEvents();
                    Control label = frm.Controls.Find("lb_说明_数据库连接", true)[0];
                    // With a port suffix of ",14330", the expected label text is
                    // "sa,14330；DataBase=sm009_window". Note the full-width semicolon.
                    Assert.Equal("sa" + global_Set.str_实例名或端口号 + "；DataBase=sm009_window", label.Text);
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                global_Set.Is_启用服务_云备份 = false;
            }
        }
    }
}
