/*
 * Holds one order row as typed properties and fills them from a DataRow. The constructor sets
 * every field to zero, an empty string, 0M or DateTime.MinValue. Mapping then overwrites only the
 * fields whose column is not DBNull, so these defaults stand in for database nulls.
 * os_Piao_Out_Order.Mapping calls Mapping once per row. The properties only read and write their
 * backing fields, with no checks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Parameters
{
    public class o_Piao_Out_Order
    {
        #region 参数列表
        private Int32 _订单票ID;
        public Int32 订单票ID
        {
            get { return this._订单票ID; }
            set { this._订单票ID = value; }
        }
        private Int32 _顾客ID;
        public Int32 顾客ID
        {
            get { return this._顾客ID; }
            set { this._顾客ID = value; }
        }
        private string _票号;
        public string 票号
        {
            get { return this._票号; }
            set { this._票号 = value; }
        }
        private DateTime _交货日期;
        public DateTime 交货日期
        {
            get { return this._交货日期; }
            set { this._交货日期 = value; }
        }
        private DateTime _录入日期;
        public DateTime 录入日期
        {
            get { return this._录入日期; }
            set { this._录入日期 = value; }
        }
        private string _经办人;
        public string 经办人
        {
            get { return this._经办人; }
            set { this._经办人 = value; }
        }
        private Int32 _强制仓库ID;
        public Int32 强制仓库ID
        {
            get { return this._强制仓库ID; }
            set { this._强制仓库ID = value; }
        }
        private Int32 _品种数;
        public Int32 品种数
        {
            get { return this._品种数; }
            set { this._品种数 = value; }
        }
        private decimal _订单金额;
        public decimal 订单金额
        {
            get { return this._订单金额; }
            set { this._订单金额 = value; }
        }
        private string _操作员;
        public string 操作员
        {
            get { return this._操作员; }
            set { this._操作员 = value; }
        }
        private string _备注;
        public string 备注
        {
            get { return this._备注; }
            set { this._备注 = value; }
        }
        private string _状态;
        public string 状态
        {
            get { return this._状态; }
            set { this._状态 = value; }
        }
        private string _单据号;
        public string 单据号
        {
            get { return this._单据号; }
            set { this._单据号 = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// With these defaults, a column that Mapping skips as null still leaves a usable value:
        /// strings never start as null, and dates start at DateTime.MinValue.
        /// </summary>
        public o_Piao_Out_Order()
        {
            this._订单票ID = 0;
            this._顾客ID = 0;
            this._票号 = "";
            this._交货日期 = DateTime.MinValue;
            this._录入日期 = DateTime.MinValue;
            this._经办人 = "";
            this._强制仓库ID = 0;
            this._品种数 = 0;
            this._订单金额 = 0M;
            this._操作员 = "";
            this._备注 = "";
            this._状态 = "";
            this._单据号 = "";
        }
        #endregion
        #region 初始化函数
        /// <summary>
        /// Reads each column by name, so the row's table must have all thirteen columns, and a
        /// missing name makes the DataRow indexer throw. Non-null values are turned into text and
        /// parsed back. Text that the current culture cannot parse throws FormatException and stops
        /// mapping partway, with earlier fields already set.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // Example: an int column holding 42 becomes the text "42" and parses back to 42, while
            // DBNull leaves _订单票ID at its constructor value 0.
            if (dr["订单票ID"] != DBNull.Value) { this._订单票ID = Int32.Parse(dr["订单票ID"].ToString()); }
            if (dr["顾客ID"] != DBNull.Value) { this._顾客ID = Int32.Parse(dr["顾客ID"].ToString()); }
            if (dr["票号"] != DBNull.Value) { this._票号 = dr["票号"].ToString(); }
            // A date goes through ToString and DateTime.Parse under the same current culture.
            // DBNull here keeps DateTime.MinValue.
            if (dr["交货日期"] != DBNull.Value) { this._交货日期 = DateTime.Parse(dr["交货日期"].ToString()); }
            if (dr["录入日期"] != DBNull.Value) { this._录入日期 = DateTime.Parse(dr["录入日期"].ToString()); }
            if (dr["经办人"] != DBNull.Value) { this._经办人 = dr["经办人"].ToString(); }
            if (dr["强制仓库ID"] != DBNull.Value) { this._强制仓库ID = Int32.Parse(dr["强制仓库ID"].ToString()); }
            if (dr["品种数"] != DBNull.Value) { this._品种数 = Int32.Parse(dr["品种数"].ToString()); }
            // decimal.Parse keeps the amount's scale, so 12.50 is read back as 12.50 when ToString
            // and Parse use the same decimal separator.
            if (dr["订单金额"] != DBNull.Value) { this._订单金额 = decimal.Parse(dr["订单金额"].ToString()); }
            if (dr["操作员"] != DBNull.Value) { this._操作员 = dr["操作员"].ToString(); }
            if (dr["备注"] != DBNull.Value) { this._备注 = dr["备注"].ToString(); }
            if (dr["状态"] != DBNull.Value) { this._状态 = dr["状态"].ToString(); }
            if (dr["单据号"] != DBNull.Value) { this._单据号 = dr["单据号"].ToString(); }
        }
        #endregion

    }
}
