/*
 * Holds one record of five values and fills it from a DataRow through Mapping, where only columns
 * that exist in the row's table and are not DBNull overwrite the defaults set by the constructor.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    ///
    ///libary[仓库]
    ///
    /// </summary>
    public class o_Lib
    {
        /// <summary>
        /// Starts every field at 0 or an empty string, so a value left out by Mapping reads as
        /// these defaults rather than null.
        /// </summary>
        public o_Lib()
        {
            this._仓库ID = 0;
            this._仓库名称 = "";
            this._图片编号 = "";
            this._备注 = "";
            this._已停用 = 0;
        }
        /// <summary>
        /// A row with 仓库ID "7" and 备注 DBNull yields 仓库ID 7 and 备注 "", while a missing column is
        /// simply skipped; the int columns are parsed from their text, so non-integer text throws
        /// FormatException.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr.Table.Columns.IndexOf("仓库ID") >= 0)
                if (dr["仓库ID"] != System.DBNull.Value)
                    this._仓库ID = int.Parse(dr["仓库ID"].ToString());
            if (dr.Table.Columns.IndexOf("仓库名称") >= 0)
                if (dr["仓库名称"] != System.DBNull.Value)
                    this._仓库名称 = dr["仓库名称"].ToString();
            if (dr.Table.Columns.IndexOf("图片编号") >= 0)
                if (dr["图片编号"] != System.DBNull.Value)
                    this._图片编号 = dr["图片编号"].ToString();
            if (dr.Table.Columns.IndexOf("备注") >= 0)
                if (dr["备注"] != System.DBNull.Value)
                    this._备注 = dr["备注"].ToString();
            if (dr.Table.Columns.IndexOf("已停用") >= 0)
                if (dr["已停用"] != System.DBNull.Value)
                    this._已停用 = int.Parse(dr["已停用"].ToString());
        }
        private int _仓库ID;
        private string _仓库名称;
        private string _图片编号;
        private string _备注;
        private int _已停用;
        public int 仓库ID
        {
            set { this._仓库ID = value; }
            get { return this._仓库ID; }
        }
        public string 仓库名称
        {
            set { this._仓库名称 = value; }
            get { return this._仓库名称; }
        }
        public string 图片编号
        {
            set { this._图片编号 = value; }
            get { return this._图片编号; }
        }
        public string 备注
        {
            set { this._备注 = value; }
            get { return this._备注; }
        }
        public int 已停用
        {
            set { this._已停用 = value; }
            get { return this._已停用; }
        }
    }
}
