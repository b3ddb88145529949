using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Xunit;

namespace Tests
{
    public class FrameTests
    {
        static void SqlServerSettings()
        {
            global_Set.isAccessDatabase = false;
            global_Set.sServerName = "127.0.0.1";
            global_Set.str_实例名或端口号 = ",14330";
            global_Set.sLoginName = "sa";
            global_Set.sPassword = "pw";
            global_Set.sIniDataBase = "DB_test";
            global_Set.str_IP获取方式 = Type_IP获取方式.通过主机名称.ToString();
        }

        // Network mode: the connection settings the program saved give a SqlClient connection
        // string, and DBConnect makes SqlClient objects for it.
        [Fact]
        public void ConnectString_SqlServerMode_FromProgramSettings()
        {
            SqlServerSettings();
            ConnectMsg c = new ConnectMsg();
            Assert.True(c.Read_XML_File());
            Assert.Equal(Type_IP获取方式.通过主机名称, c.type_IP获取方式);

            var b = new SqlConnectionStringBuilder(c.getConnectString());
            Assert.Equal("127.0.0.1,14330", b.DataSource);
            Assert.Equal("DB_test", b.InitialCatalog);
            Assert.Equal("sa", b.UserID);
            Assert.Equal("pw", b.Password);
            Assert.DoesNotContain("Connect Timeout", c.getConnectString());

            c.int_连接数据库超时_秒 = 7;
            Assert.Equal(7, new SqlConnectionStringBuilder(c.getConnectString()).ConnectTimeout);

            DBConnect db = new DBConnect();
            Assert.IsType<SqlCommand>(db.iMakeCommand());
            Assert.IsType<SqlDataAdapter>(db.iMakeAdapter());
        }

        // Standalone mode with no Access file in the program's folder: no connection string.
        [Fact]
        public void ConnectString_AccessMode_NoDatabaseFile_IsEmpty()
        {
            string dir = Path.Combine(Path.GetTempPath(), "frame_noaccess_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            global_Set.isAccessDatabase = true;
            global_Set.AppStartPath = dir;
            global_Set.sIniDataBase = "nothere";
            try
            {
                Assert.Equal("", new ConnectMsg().getConnectString());
            }
            finally
            {
                global_Set.isAccessDatabase = false;
            }
        }

        // The main form opens a window by dll and class name (built with its controls); a class that
        // isn't there gives null.
        [Fact]
        public void CommandGenerator_OpensWindowByDllAndClassName()
        {
            StandIn.StartPath(typeof(FrmBaseFrame));
            ICommand command = CommandBase.GetCalss("Frame.dll", "Frame.FrmD_帐套管理");
            Assert.IsType<FrmD_帐套管理>(command);
            // The window is built by its own designer part, beside the base frame's controls.
            Assert.Single(((Form)command).Controls.Find("dgv_帐套_服务器", true));
            ((Form)command).Dispose();

            Assert.Null(CommandGenerator.GetCommand("Frame.NoSuchWindow", "Frame.dll"));
        }

        // Settings are looked up by group and name in the GlobalSet table; a missing one gives the
        // default, a quote in a name is escaped.
        [Fact]
        public void IniSetting_LoadGlobalSet_ByGroupAndName()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("GroupName");
            dt.Columns.Add("Name");
            dt.Columns.Add("Value");
            dt.Rows.Add("SoftVersion", "version", "v00.18.00.00");
            dt.Rows.Add("Frame_ServerSetting", "设置15", "45");
            dt.Rows.Add("G'1", "N", "q");

            Assert.Equal("v00.18.00.00", IniSetting.LoadGlobalSet("SoftVersion", "version", "x", dt));
            Assert.Equal(45m, IniSetting.LoadGlobalSet("Frame_ServerSetting", "设置15", 30m, dt));
            Assert.Equal(30m, IniSetting.LoadGlobalSet("Frame_ServerSetting", "设置17", 30m, dt));
            Assert.Equal("q", IniSetting.LoadGlobalSet("G'1", "N", "", dt));
            Assert.Equal("d", IniSetting.LoadGlobalSet("x", "y", "d", null));
        }

        // The local settings file keeps the database mode across a save and a load.
        [Fact]
        public void LocalSettings_SaveAndLoad_KeepTheDatabaseMode()
        {
            global_Set.xmlFileName = Path.Combine(Path.GetTempPath(), "frame_settings_" + Guid.NewGuid() + ".xml");
            global_Set.isAccessDatabase = false;
            Assert.True(global_Set.SaveAll_LocalSetting());
            global_Set.isAccessDatabase = true;
            Assert.Equal("", global_Set.LoadAll_LocalSetting());
            Assert.False(global_Set.isAccessDatabase);
            File.Delete(global_Set.xmlFileName);
        }

        // Grid export writes an Excel XML sheet with the caption, the headings and the rows.
        [Fact]
        public void GridExport_WritesHeadingsAndRows()
        {
            DataGridView dgv = new DataGridView();
            dgv.Columns.Add("c1", "商品名称");
            dgv.Columns.Add("c2", "数量");
            dgv.Rows.Add("苹果", "12");
            dgv.AllowUserToAddRows = false;
            new Form().Controls.Add(dgv);
            string file = Path.Combine(Path.GetTempPath(), "frame_export_" + Guid.NewGuid().ToString("N") + ".xls");

            Assert.True(dgvToExcel.writeExcelFile(dgv, file, "库存表", ""));
            string text = File.ReadAllText(file, Encoding.Unicode);
            Assert.Contains("商品名称", text);
            Assert.Contains("苹果", text);
            Assert.Contains("12", text);
            File.Delete(file);
        }

        // Log entries are encrypted one per line and read back with the same key.
        [Fact]
        public void SymmetryCrypt_RoundTrip()
        {
            SymmetryCrypt s = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
            string enc = s.EncryptString("select * from GlobalSet -- 测试");
            Assert.NotEqual("select * from GlobalSet -- 测试", enc);
            Assert.Equal("select * from GlobalSet -- 测试", new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2).DecryptString(enc));
        }
    }
}
