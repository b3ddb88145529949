/*
 * Starts the program the way Program.Main would, against a SQL Server database named in a settings
 * file written to a fresh folder. It then exercises log-in, the main window, password change and
 * the screen lock. The constructor copies the rights files, writes MyGlobalData.xml and loads it
 * through Program.Do_加载配置并连接数据库, and Dispose sets willThrowSqlError back. Tests create operators
 * through biz_Operator and log in with Frm_Login.Do_登录, which returns "" on success and a message
 * otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using MainSpace;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shop program's start (006_MainSpace): its settings file, the database it names (the SQL Server stand-in on
    /// 127.0.0.1,$SQLSERVER_PORT, a new database made from Data/DefaultData.sql), the log-in of the seeded operator
    /// (admin/admin) and the main window. Run under Xvfb.
    /// </summary>
    public class MainSpaceTests : IDisposable
    {
        /// <summary>
        /// Static, so all tests of the class share one folder, and with it one database, whose name
        /// is built from the folder name.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "mainspace_" + DateTime.Now.Ticks);

        public MainSpaceTests()
        {
            Directory.CreateDirectory(Dir);
            // The rights files are copied from beside MainForm's assembly, and the settings name
            // Right.xml as the rights file.
            string bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            foreach (string f in new[] { "Right.xml", "Right.xsd" })
                File.Copy(Path.Combine(bin, f), Path.Combine(Dir, f), true);
            // The port goes into str_实例名或端口号 after a comma, the SQL Server "server,port" form,
            // with sa/sa as the login.
            File.WriteAllText(Path.Combine(Dir, "MyGlobalData.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><配置文件>"
                + "<isAccessDatabase>False</isAccessDatabase>"
                + "<sServerName>127.0.0.1</sServerName><str_实例名或端口号>," + StandIn.Port + "</str_实例名或端口号>"
                + "<sLoginName>sa</sLoginName><sPassword>sa</sPassword><sIniDataBase>mstest_" + Path.GetFileName(Dir) + "</sIniDataBase>"
                + "<_xml_RightFile>Right.xml</_xml_RightFile></配置文件>");
            // An empty string means the settings loaded and the database connection succeeded.
            Assert.Equal("", Program.Do_加载配置并连接数据库(Dir));
            global_Set.willThrowSqlError = false;   // as Program.Main runs
        }

        public void Dispose()
        {
            // Set back to true after each test, since xUnit disposes every instance it creates.
            global_Set.willThrowSqlError = true;
        }

        static MainForm OpenMainWindow()
        {
            // _is_提示退出 is private, so it is set to false through reflection before Show. DoEvents
            // lets the window's load run before the caller inspects it.
            MainForm f = new MainForm { FrmReg = new Frm_UseReg() };
            f.GetType().GetField("_is_提示退出", StandIn.Any).SetValue(f, false);
            f.Show();
            Application.DoEvents();
            return f;
        }

        // The job: start and log in. Settings name the database, the seeded operator logs in, registration refuses
        // (no dongle, no key), and the main window comes up for him with its buttons panel and home tab.
        [Fact]
        public void Start_LogsInAndOpensTheMainWindow()
        {
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), global_Set.AppStartPath);
            Assert.False(global_Set.isAccessDatabase);
            // The seeded admin/admin logs in and becomes operator ID "1".
            Assert.Equal("", Frm_Login.Do_登录("admin", "admin"));
            Assert.Equal("1", global_Set.sNowOperatorID);
            Assert.False(new Frm_UseReg().testRegCodeOk());

            using (MainForm f = OpenMainWindow())
            {
                Assert.Contains("admin", StandIn.Field<LabelItem>(f, "labelItem_操作员").Text);
                Assert.Contains(f.MdiChildren, c => c is Frm_AllButtons && c.Visible);
                Assert.NotNull(StandIn.Field<TabStrip>(f, "tabStrip_Nav").Tabs["档口主页"]);
                f.Close();
            }
        }

        static void LogInNew(string name)
        {
            // The stored password is MD5_Encrypt("111") while the log-in is given "111" itself,
            // and it must succeed. 是否停用 is "0".
            Assert.True(Parameters.biz_Operator.Add(new Parameters.o_Operator { 姓名 = name, 输入码 = name, 密码 = SymmetryCrypt.MD5_Encrypt("111"), 是否停用 = "0" }));
            Assert.Equal("", Frm_Login.Do_登录(name, "111"));
        }

        [Fact]
        public void ChangePassword_RefusesAWrongOldOrUnequalNewPassword_ThenLogsInWithTheNewOne()
        {
            // Ticks modulo 100000 keeps the name to at most five digits after the prefix while
            // varying between runs.
            string name = "收银" + DateTime.Now.Ticks % 100000;
            LogInNew(name);
            using (Frm_ChangePassword f = new Frm_ChangePassword())
            {
                f.Show();
                Action<string, string, string> ok = (old, new1, new2) =>
                {
                    StandIn.Field<Control>(f, "txt_Old").Text = old;
                    StandIn.Field<Control>(f, "txt_New1").Text = new1;
                    StandIn.Field<Control>(f, "txt_New2").Text = new2;
                    StandIn.Field<Button>(f, "btn_Ok").PerformClick();
                };
                // The three tries run in order: a wrong old password, unequal new ones, then a
                // valid change. Each is checked by the box text StandIn.Answering returns.
                Assert.Contains("旧密码错误！", StandIn.Answering(() => ok("000", "222", "222")));
                Assert.Contains("密码不一致！", StandIn.Answering(() => ok("111", "222", "333")));
                Assert.Contains("修改密码成功！", StandIn.Answering(() => ok("111", "222", "222")));
            }
            // After the change, "111" is refused and "222" logs in.
            Assert.Equal("密码错误", Frm_Login.Do_登录(name, "111"));
            Assert.Equal("", Frm_Login.Do_登录(name, "222"));
        }

        [Fact]
        public void ScreenLock_StaysUntilTheOperatorsPasswordIsEntered()
        {
            LogInNew("锁屏" + DateTime.Now.Ticks % 100000);
            using (Frm_屏幕锁定 f = new Frm_屏幕锁定())
            {
                f.Show();
                StandIn.Field<Control>(f, "txt_Old").Text = "000";
                Assert.Contains("您输入的密码不正确,请重试!", StandIn.Answering(() => StandIn.Field<ButtonX>(f, "btn_解除锁定").PerformClick()));
                f.Close();
                // Close leaves the lock window showing while the right password has not been
                // entered.
                Assert.True(f.Visible);
                StandIn.Field<Control>(f, "txt_Old").Text = "111";
                StandIn.Field<ButtonX>(f, "btn_解除锁定").PerformClick();
                Assert.False(f.Visible);
            }
        }

        [Fact]
        public void LogIn_RefusesAWrongPasswordAndAnUnknownOperator()
        {
            // Cleared first, so the last assertion shows that neither failed log-in sets an
            // operator.
            global_Set.sNowOperatorID = "";
            Assert.Equal("密码错误", Frm_Login.Do_登录("admin", "wrong"));
            Assert.StartsWith("没有此操作员", Frm_Login.Do_登录("nobody", "admin"));
            Assert.Equal("", global_Set.sNowOperatorID);
        }
    }
}
