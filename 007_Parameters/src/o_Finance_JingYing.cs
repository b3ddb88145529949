/*
 * Turns one data row into an object with typed properties. Mapping copies each field from a
 * DataRow whose table has a column of that name holding a non-null value. Fields whose column is
 * missing or DBNull keep their current value, which on a new object is 0 or an empty string.
 * Integer fields are parsed from the value's text, and text fields take its ToString.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Finance_JingYing
    {
        private int _经营分类ID = 0;
        public int 经营分类ID
        {
            set { _经营分类ID = value; }
            get { return this._经营分类ID; }
        }
        private string _收入或支出 = "";
        public string 收入或支出
        {
            set { _收入或支出 = value; }
            get { return this._收入或支出; }
        }
        private string _名称 = "";
        public string 名称
        {
            set { _名称 = value; }
            get { return this._名称; }
        }
        private string _备注 = "";
        public string 备注
        {
            set { _备注 = value; }
            get { return this._备注; }
        }
        private int _付款默认 = 0;
        public int 付款默认
        {
            set { _付款默认 = value; }
            get { return this._付款默认; }
        }
        private string _系统字段 = "";
        public string 系统字段
        {
            set { _系统字段 = value; }
            get { return this._系统字段; }
        }
        private string _是否统计为费用 = "";
        public string 是否统计为费用
        {
            set { _是否统计为费用 = value; }
            get { return this._是否统计为费用; }
        }
        private int _已停用 = 0;
        public int 已停用
        {
            set { _已停用 = value; }
            get { return this._已停用; }
        }
        private int _序号 = 0;
        public int 序号
        {
            set { _序号 = value; }
            get { return this._序号; }
        }

        public o_Finance_JingYing()
        {
        }
        /// <summary>
        /// Works on rows of any table shape; calling it again on the same object lays the second
        /// row's present values over the first.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // IndexOf gives -1 for an absent column, so each check below skips the exception that
            // reading dr by a missing name would throw.
            DataColumnCollection cols = dr.Table.Columns;
            // int.Parse reads the value's text, so a value of 12 maps to 12, while text such as
            // "12.5" or "True" throws FormatException and leaves the later fields unmapped.
            if (cols.IndexOf("经营分类ID") >= 0 && dr["经营分类ID"] != DBNull.Value) _经营分类ID = int.Parse(dr["经营分类ID"].ToString());
            if (cols.IndexOf("收入或支出") >= 0 && dr["收入或支出"] != DBNull.Value) _收入或支出 = dr["收入或支出"].ToString();
            if (cols.IndexOf("名称") >= 0 && dr["名称"] != DBNull.Value) _名称 = dr["名称"].ToString();
            if (cols.IndexOf("备注") >= 0 && dr["备注"] != DBNull.Value) _备注 = dr["备注"].ToString();
            if (cols.IndexOf("付款默认") >= 0 && dr["付款默认"] != DBNull.Value) _付款默认 = int.Parse(dr["付款默认"].ToString());
            if (cols.IndexOf("系统字段") >= 0 && dr["系统字段"] != DBNull.Value) _系统字段 = dr["系统字段"].ToString();
            if (cols.IndexOf("是否统计为费用") >= 0 && dr["是否统计为费用"] != DBNull.Value) _是否统计为费用 = dr["是否统计为费用"].ToString();
            if (cols.IndexOf("已停用") >= 0 && dr["已停用"] != DBNull.Value) _已停用 = int.Parse(dr["已停用"].ToString());
            if (cols.IndexOf("序号") >= 0 && dr["序号"] != DBNull.Value) _序号 = int.Parse(dr["序号"].ToString());
        }

    }
}
