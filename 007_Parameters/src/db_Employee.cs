/*
 * Reads and writes rows of the Employee table for o_Employee objects by building SQL text and
 * passing it to the inherited dbFunction, which runs it or returns a DataSet. Inserts and updates
 * pass each mapped property through a new SqlBuilder, then ask it for the statement. Deletes and
 * lookups append an integer ID to a fixed query, and SelectByCond appends caller text as given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Frame;

namespace Parameters {
    #region 6 Database.
    /// <summary>
    /// Database.
    /// </summary>
    public class db_Employee : Frame.Database.base_db {
        public db_Employee()
            : base() {
        }

        /// <summary>
        /// Adds twelve columns, leaving out 员工ID, and returns the result of ExecuteSQL.
        /// </summary>
        public bool Insert(o_Employee obj1) {
            Frame.Database.SqlBuilder builder = new Frame.Database.SqlBuilder();
            builder.SetTableName("Employee");
            builder.AddField("姓名", obj1.姓名);
            builder.AddField("性别", obj1.性别);
            builder.AddField("职务", obj1.职务);
            builder.AddField("身份证号", obj1.身份证号);
            builder.AddField("联系电话", obj1.联系电话);
            builder.AddField("住址", obj1.住址);
            builder.AddField("出生日期", obj1.出生日期);
            builder.AddField("采购管理权", obj1.采购管理权);
            builder.AddField("销售管理权", obj1.销售管理权);
            builder.AddField("库存管理权", obj1.库存管理权);
            builder.AddField("提成比例", obj1.提成比例);
            builder.AddField("备注", obj1.备注);
            string sql = (string)builder.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql);
        }

        public bool Insert(o_Employee obj1, ref int autoID) {
            Frame.Database.SqlBuilder builder = new Frame.Database.SqlBuilder();
            builder.SetTableName("Employee");
            builder.AddField("姓名", obj1.姓名);
            builder.AddField("性别", obj1.性别);
            builder.AddField("职务", obj1.职务);
            builder.AddField("身份证号", obj1.身份证号);
            builder.AddField("联系电话", obj1.联系电话);
            builder.AddField("住址", obj1.住址);
            builder.AddField("出生日期", obj1.出生日期);
            builder.AddField("采购管理权", obj1.采购管理权);
            builder.AddField("销售管理权", obj1.销售管理权);
            builder.AddField("库存管理权", obj1.库存管理权);
            builder.AddField("提成比例", obj1.提成比例);
            builder.AddField("备注", obj1.备注);
            string sql = (string)builder.GetSql_Insert();
            // Casts dbFunction to DBConnect to reach the ExecuteSQL overload that takes autoID by
            // reference; the cast throws if dbFunction is of another type.
            return ((Frame.Database.DBConnect)dbFunction).ExecuteSQL(sql, ref autoID);
        }

        public bool Update(o_Employee obj1) {
            Frame.Database.SqlBuilder builder = new Frame.Database.SqlBuilder();
            builder.SetTableName("Employee");
            builder.AddField("姓名", obj1.姓名);
            builder.AddField("性别", obj1.性别);
            builder.AddField("职务", obj1.职务);
            builder.AddField("身份证号", obj1.身份证号);
            builder.AddField("联系电话", obj1.联系电话);
            builder.AddField("住址", obj1.住址);
            builder.AddField("出生日期", obj1.出生日期);
            builder.AddField("采购管理权", obj1.采购管理权);
            builder.AddField("销售管理权", obj1.销售管理权);
            builder.AddField("库存管理权", obj1.库存管理权);
            builder.AddField("提成比例", obj1.提成比例);
            builder.AddField("备注", obj1.备注);
            // 员工ID is used only as the update condition and is not added as a field.
            builder.SetUpdateWhere("员工ID", obj1.员工ID);
            string sql = (string)builder.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }

        public bool Update(o_Employee obj1, string fieldList) {
            Frame.Database.SqlBuilder builder = new Frame.Database.SqlBuilder();
            builder.SetTableName("Employee");
            // For "姓名, 备注", the pieces are trimmed to 姓名 and 备注. Each value is read from obj1 by
            // that name, and the first name AddField rejects makes the method return false before
            // any SQL runs.
            string[] field = fieldList.Split(',');
            for (int i = 0; i < field.Length; i ++) {
                if (!builder.AddField(field[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, field[i].Trim())))
                    return false;
            }
            builder.SetUpdateWhere("员工ID", obj1.员工ID);
            string sql = (string)builder.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }

        public bool Delete(string str_员工ID) {
            int id;
            // Non-numeric input returns false with nothing executed; "7" gives "delete from
            // Employee where 员工ID = 7".
            if (!int.TryParse(str_员工ID, out id))
                return false;
            string sql = "delete from Employee";
            sql = sql + " where " + "员工ID" + " = " + id;
            return dbFunction.ExecuteSQL(sql);
        }

        public DataSet SelectAll() {
            string sql = "select * from Employee";
            // The 1 = 1 condition matches every row, so the whole table is returned.
            sql = sql + " where 1 = 1 ";

            return dbFunction.GetDataSet(sql);
        }

        public DataSet SelectByID(string str_员工ID) {
            int id;
            // The parse result is ignored, so on bad input id stays 0 and the query asks for 员工ID
            // = 0.
            int.TryParse(str_员工ID, out id);
            string sql = "select * from Employee";
            sql = sql + " where " + "员工ID" + " = " + id;
            return dbFunction.GetDataSet(sql);
        }

        public DataSet SelectByCond(string cond) {
            // cond is appended after a space unchanged, so it must include its own where keyword,
            // e.g. "where 员工ID > 5".
            string sql = "select * from Employee " + cond;
            return dbFunction.GetDataSet(sql);
        }

        public DataSet query_Employee_ByID(int customerID) {
            // The integer goes straight after 员工ID=, with no string parsing as in SelectByID.
            string sql = "select * from Employee where 员工ID=" + customerID;
            return dbFunction.GetDataSet(sql);
        }
    }
    #endregion
}
