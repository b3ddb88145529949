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
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "mainspace_" + DateTime.Now.Ticks);

        public MainSpaceTests()
        {
            Directory.CreateDirectory(Dir);
            string bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            foreach (string f in new[] { "Right.xml", "Right.xsd" })
                File.Copy(Path.Combine(bin, f), Path.Combine(Dir, f), true);
            File.WriteAllText(Path.Combine(Dir, "MyGlobalData.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><配置文件>"
                + "<isAccessDatabase>False</isAccessDatabase>"
                + "<sServerName>127.0.0.1</sServerName><str_实例名或端口号>," + StandIn.Port + "</str_实例名或端口号>"
                + "<sLoginName>sa</sLoginName><sPassword>sa</sPassword><sIniDataBase>mstest_" + Path.GetFileName(Dir) + "</sIniDataBase>"
                + "<_xml_RightFile>Right.xml</_xml_RightFile></配置文件>");
            Assert.Equal("", Program.Do_加载配置并连接数据库(Dir));
            global_Set.willThrowSqlError = false;   // as Program.Main runs
        }

        public void Dispose()
        {
            global_Set.willThrowSqlError = true;
        }

        static MainForm OpenMainWindow()
        {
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

        [Fact]
        public void LogIn_RefusesAWrongPasswordAndAnUnknownOperator()
        {
            global_Set.sNowOperatorID = "";
            Assert.Equal("密码错误", Frm_Login.Do_登录("admin", "wrong"));
            Assert.StartsWith("没有此操作员", Frm_Login.Do_登录("nobody", "admin"));
            Assert.Equal("", global_Set.sNowOperatorID);
        }
    }
}
