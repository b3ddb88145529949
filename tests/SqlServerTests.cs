/*
 * Checks Frame's DBConnect against the test SQL Server. xUnit builds a new instance for each test,
 * and its constructor turns off Access mode and connects to Db. Db is static, so every test in the
 * class shares one database, and rows inserted by one test stay visible to the others. For that
 * reason, counts are compared against a value taken at the start of the test rather than against
 * fixed numbers. The tests cover column types, null for an empty result, identity return,
 * row-change reporting, updates through a view, rollback, and the willThrowSqlError switch.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Frame's DBConnect in network mode against the SQL Server stand-in (stubs/SqlServer, started by .ci/run
    /// on 127.0.0.1,$SQLSERVER_PORT), on a new database made from Data/DefaultData.sql.
    /// </summary>
    public class SqlServerTests
    {
        /// <summary>
        /// The Ticks suffix gives each run a new database name.
        /// </summary>
        static readonly string Db = "sqltest_" + DateTime.Now.Ticks;
        readonly DBConnect db = new DBConnect();

        public SqlServerTests()
        {
            // This is set before IniConnect, so the connection is made in network mode.
            global_Set.isAccessDatabase = false;
            ConnectMsg msg = new ConnectMsg();
            msg.sServerName = "127.0.0.1";
            // The port gets a "," prefix to form "host,port".
            msg.str_实例名或端口号 = "," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "14330");
            msg.sLoginName = "sa";
            msg.sPassword = "sa";
            msg.sIniDataBase = Db;
            Assert.True(db.IniConnect(msg), db.sErrMsg);
        }

        [Fact]
        public void Select_FillsADataSetWithSqlServerTypes()
        {
            DataSet ds = db.GetDataSet("select 操作员ID, 姓名, 有效日期, 是否停用, 销售优惠限额 from Operatorinfo where 输入码 = 'admin'");
            Assert.NotNull(ds);
            DataTable t = ds.Tables[0];
            Assert.Equal(typeof(int), t.Columns["操作员ID"].DataType);
            Assert.Equal(typeof(string), t.Columns["姓名"].DataType);
            Assert.Equal(typeof(DateTime), t.Columns["有效日期"].DataType);
            Assert.Equal(typeof(bool), t.Columns["是否停用"].DataType);
            Assert.Equal(typeof(decimal), t.Columns["销售优惠限额"].DataType);
            // The admin row has no 有效日期, so it reads back as DBNull.
            Assert.Equal(DBNull.Value, t.Rows[0]["有效日期"]);
            Assert.Equal(false, t.Rows[0]["是否停用"]);

            // an empty result comes back as null; GETDATE() is a DateTime
            Assert.Null(db.GetDataSet("select * from Operatorinfo where 操作员ID = -1"));
            Assert.Equal(DateTime.Now.Date, db.GetDateTimeValue("SELECT GETDATE()").Date);
        }

        [Fact]
        public void Insert_ReturnsItsIdentity()
        {
            int id = 0;
            // id receives the new row's identity through ref; the row is then read back by that
            // value.
            Assert.True(db.ExecuteSQL("insert into Operatorinfo (姓名, 有效日期, 销售优惠限额) values (N'张三', '2025-03-01 10:00:00', 12.5)", ref id), db.sErrMsg);
            Assert.True(id > 1);
            DataRow r = db.GetDataSet("select 姓名, 有效日期, 销售优惠限额 from Operatorinfo where 操作员ID = " + id).Tables[0].Rows[0];
            Assert.Equal("张三", r["姓名"]);
            // The text date comes back as a DateTime and 12.5 as the decimal 12.5m.
            Assert.Equal(new DateTime(2025, 3, 1, 10, 0, 0), r["有效日期"]);
            Assert.Equal(12.5m, r["销售优惠限额"]);
        }

        [Fact]
        public void Update_ReportsWhetherARowChanged()
        {
            // An update that matches no row still returns true; isModiZero is what reports that
            // nothing changed.
            Assert.True(db.ExecuteSQL("update Operatorinfo set 备注 = 'x' where 操作员ID = -1"));
            Assert.True(db.isModiZero);
            int rows = 0;
            // The row count is returned through ref. Updating the single admin row gives 1, which
            // clears isModiZero.
            Assert.True(db.ExecuteSQL_GetRowCount("update Operatorinfo set 备注 = 'x' where 输入码 = 'admin'", ref rows));
            Assert.Equal(1, rows);
            Assert.False(db.isModiZero);
        }

        [Fact]
        public void UpdateThroughAView_WritesTheViewsTable()
        {
            // 顾客 is a view over tb_Customer that shows 顾客名称 as 顾客姓名, as SQL Server updates through it
            int rows = 0;
            // The expected 积分 of 5m holds only if customer 1 starts at 0.
            Assert.True(db.ExecuteSQL_GetRowCount("update 顾客 set 顾客姓名 = N'李四', 积分 = 积分 + 5 where 顾客ID = 1", ref rows), db.sErrMsg);
            Assert.Equal(1, rows);
            DataRow r = db.GetDataSet("select 顾客名称, 积分 from tb_Customer where 顾客ID = 1").Tables[0].Rows[0];
            Assert.Equal("李四", r["顾客名称"]);
            Assert.Equal(5m, r["积分"]);
        }

        [Fact]
        public void RolledBackTransaction_LeavesNoRows()
        {
            // The count is taken first because other tests insert into the same table.
            int before = db.GetIntValue("select count(*) from Operatorinfo");
            db.BeginTransaction();
            db.ExecuteSQL("insert into Operatorinfo (姓名) values ('rollback')");
            Assert.Equal(before + 1, db.GetIntValue("select count(*) from Operatorinfo"));
            db.RollBack(null);
            Assert.Equal(before, db.GetIntValue("select count(*) from Operatorinfo"));
        }

        [Fact]
        public void FailingStatement_ReturnsFalseWithTheServersMessage()
        {
            // The flag lives on the shared global_Set, so it is restored in finally for the other
            // tests and classes.
            bool willThrow = global_Set.willThrowSqlError;
            try
            {
                // the program's default rethrows the server's error; without it the call returns false
                Assert.Throws<System.Data.SqlClient.SqlException>(() => db.ExecuteSQL("insert into NoSuchTable (a) values (1)"));
                global_Set.willThrowSqlError = false;
                Assert.False(db.ExecuteSQL("insert into NoSuchTable (a) values (1)"));
                Assert.Contains("NoSuchTable", db.sErrMsg);
            }
            finally
            {
                global_Set.willThrowSqlError = willThrow;
            }
        }
    }
}
