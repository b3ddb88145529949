/*
 * Holds one piao_to row as typed fields, each behind a plain get/set property. The constructor
 * sets every field to a neutral default, and Mapping then overwrites only the fields whose column
 * in the DataRow is not DBNull, so null columns keep those defaults.
 */
using System;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///表[piao_to]的对象,表调库单表
    ///</summary>
    public class o_Piao_To
    {
        ///<summary>
        ///调库单ID,主键
        ///</summary>
        private int _调库票ID;
        public int 调库票ID { get { return _调库票ID; } set { _调库票ID = value; } }

        ///<summary>
        ///主仓库
        ///</summary>
        private int _从仓库ID;
        public int 从仓库ID { get { return _从仓库ID; } set { _从仓库ID = value; } }

        ///<summary>
        ///分仓库
        ///</summary>
        private int _到仓库ID;
        public int 到仓库ID { get { return _到仓库ID; } set { _到仓库ID = value; } }

        private DateTime _日期;
        public DateTime 日期 { get { return _日期; } set { _日期 = value; } }

        private string _票号;
        public string 票号 { get { return _票号; } set { _票号 = value; } }

        private DateTime _时间;
        public DateTime 时间 { get { return _时间; } set { _时间 = value; } }

        private string _操作员;
        public string 操作员 { get { return _操作员; } set { _操作员 = value; } }

        private int _品种数;
        public int 品种数 { get { return _品种数; } set { _品种数 = value; } }

        private decimal _调库金额;
        public decimal 调库金额 { get { return _调库金额; } set { _调库金额 = value; } }

        private string _票状态;
        public string 票状态 { get { return _票状态; } set { _票状态 = value; } }

        private string _备注;
        public string 备注 { get { return _备注; } set { _备注 = value; } }

        public o_Piao_To()
        {
            this._调库票ID = 0;
            this._从仓库ID = 0;
            this._到仓库ID = 0;
            // DateTime.MinValue stands for a date that is not set. It stays in place after Mapping
            // when the 日期 column is DBNull.
            this._日期 = DateTime.MinValue;
            this._票号 = "";
            this._时间 = DateTime.MinValue;
            this._操作员 = "";
            this._品种数 = 0;
            this._调库金额 = 0;
            this._票状态 = "";
            this._备注 = "";
        }

        /// <summary>
        /// Every listed column must exist in dr's table, because indexing a missing name throws
        /// ArgumentException. Values go through ToString and then Parse, so they are read as text
        /// in the current culture.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // A column value of 12 becomes "12" and then 12 again; text that is not numeric throws
            // FormatException.
            if (dr["调库票ID"] != System.DBNull.Value) this._调库票ID = Int32.Parse(dr["调库票ID"].ToString());
            if (dr["从仓库ID"] != System.DBNull.Value) this._从仓库ID = Int32.Parse(dr["从仓库ID"].ToString());
            if (dr["到仓库ID"] != System.DBNull.Value) this._到仓库ID = Int32.Parse(dr["到仓库ID"].ToString());
            // DateTime.Parse reads back the text that ToString produced, so both steps depend on
            // the current culture's date format.
            if (dr["日期"] != System.DBNull.Value) this._日期 = DateTime.Parse(dr["日期"].ToString());
            // String columns are copied as their ToString text, with no trimming.
            if (dr["票号"] != System.DBNull.Value) this._票号 = dr["票号"].ToString();
            if (dr["时间"] != System.DBNull.Value) this._时间 = DateTime.Parse(dr["时间"].ToString());
            if (dr["操作员"] != System.DBNull.Value) this._操作员 = dr["操作员"].ToString();
            if (dr["品种数"] != System.DBNull.Value) this._品种数 = Int32.Parse(dr["品种数"].ToString());
            // decimal.Parse keeps the scale of the text, so "1234.50" becomes 1234.50.
            if (dr["调库金额"] != System.DBNull.Value) this._调库金额 = decimal.Parse(dr["调库金额"].ToString());
            if (dr["票状态"] != System.DBNull.Value) this._票状态 = dr["票状态"].ToString();
            if (dr["备注"] != System.DBNull.Value) this._备注 = dr["备注"].ToString();
        }
    }
}
