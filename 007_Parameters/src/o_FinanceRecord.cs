/*
 * Holds one record of fifteen typed values and fills it from an ADO.NET DataRow by matching column
 * names. A new instance starts with defaults: zeros, empty strings and DateTime.MinValue. Mapping
 * then overwrites only the fields whose column exists in the row and is not DBNull. Numeric and
 * date columns are read by converting the cell to text and parsing that text, so the result
 * depends on the current culture. It also depends on how each cell formats itself.
 */
using System;
using System.Data;
using System.Web;



namespace Parameters
{
    /// <summary>
    /// Plain holder with one private field behind each public property. It has no validation, so
    /// any value the caller assigns is kept as is.
    /// </summary>
    public class o_FinanceRecord
    {

        #region properties

        /// <summary>
        /// The ID, flag and count values are ints. Mapping fills them with Int32.Parse, so the
        /// source cell must format as a whole number.
        /// </summary>
        private int _费用记录ID;
        private int _资产分类ID;
        private string _收入或支出;
        private DateTime _日期;
        private decimal _金额;
        private decimal _余额;
        private int _经营分类ID;
        private string _经办人;
        private string _操作员;
        /// <summary>
        /// Held as an int rather than a bool, so any integer is accepted, not just 0 and 1.
        /// </summary>
        private int _已作废;
        private string _备注;
        private int _自动记录;
        private int _付款记录ID;
        private string _移动支付交易号;
        private string _移动支付商户订单号;
        /// <summary>
        /// Each property reads or writes its backing field directly with no checks. A setter can
        /// store null in a string field, even though the constructor never does.
        /// </summary>
        public int 费用记录ID
        {
            get
            {
                return this._费用记录ID;
            }
            set
            {
                this._费用记录ID = value;
            }
        }
        public int 资产分类ID
        {
            get
            {
                return this._资产分类ID;

            }
            set
            {
                this._资产分类ID = value;
            }
        }

        public string 收入或支出
        {
            get
            {
                return this._收入或支出;
            }
            set
            {
                this._收入或支出 = value;
            }
        }
        public DateTime 日期
        {
            get
            {
                return this._日期;

            }
            set
            {
                this._日期 = value;
            }
        }
        public decimal 金额
        {
            get
            {
                return this._金额;

            }
            set
            {
                this._金额 = value;
            }
        }
        public decimal 余额
        {
            get
            {
                return this._余额;
            }
            set
            {
                this._余额 = value;
            }
        }
        public int 经营分类ID
        {
            get
            {
                return this._经营分类ID;
            }
            set
            {
                this._经营分类ID = value;
            }
        }
        public string 经办人
        {
            get
            {
                return this._经办人;
            }
            set
            {
                this._经办人 = value;
            }
        }
        public string 操作员
        {
            get
            {
                return this._操作员;
            }
            set
            {
                this._操作员 = value;
            }
        }
        public int 已作废
        {
            get
            {
                return this._已作废;
            }
            set
            {
                this._已作废 = value;
            }
        }
        public string 备注
        {
            get
            {
                return this._备注;
            }
            set
            {
                this._备注 = value;
            }
        }
        public int 自动记录
        {
            get
            {
                return this._自动记录;
            }
            set
            {
                this._自动记录 = value;
            }
        }
        public int 付款记录ID
        {
            get
            {
                return this._付款记录ID;

            }
            set
            {
                this._付款记录ID = value;
            }
        }
        public string 移动支付交易号
        {
            get
            {
                return this._移动支付交易号;
            }
            set
            {
                this._移动支付交易号 = value;
            }
        }
        public string 移动支付商户订单号
        {
            get
            {
                return this._移动支付商户订单号;
            }
            set
            {
                this._移动支付商户订单号 = value;
            }
        }
        #endregion
        #region constructor

        /// <summary>
        /// Strings start as "" rather than null. A record built here and mapped from a row that
        /// lacks a text column still returns "" for that column, never null.
        /// </summary>
        public o_FinanceRecord()
        {
            this._费用记录ID = 0;
            this._资产分类ID = 0;
            this._收入或支出 = "";
            this._日期 = DateTime.MinValue;
            this._金额 = 0;
            this._余额 = 0;
            this._经营分类ID = 0;
            this._经办人 = "";
            this._操作员 = "";
            this._已作废 = 0;
            this._备注 = "";
            this._自动记录 = 0;
            this._付款记录ID = 0;
            this._移动支付交易号 = "";
            this._移动支付商户订单号 = "";

        }
        #endregion

        #region mapping
        /// <summary>
        /// Each column name is looked up with IndexOf, which returns -1 when the column is absent,
        /// and then checked against DBNull. A field is written only when both checks pass, so
        /// reusing an object keeps its old values for missing or null columns. A null dr throws
        /// before any field changes.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // Columns are read in a fixed order. If a parse throws partway through, the fields
            // before it are already overwritten and the ones after it keep their earlier values.
            if (dr.Table.Columns.IndexOf("费用记录ID") >= 0)
            {
                // Int32.Parse goes through the cell's ToString. A decimal cell of 5.00 becomes
                // "5.00", which throws FormatException, while an int cell of 5 becomes "5" and
                // parses.
                if (dr["费用记录ID"] != System.DBNull.Value)
                    this._费用记录ID = Int32.Parse((dr["费用记录ID"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("资产分类ID") >= 0)
            {
                if (dr["资产分类ID"] != System.DBNull.Value)
                    this._资产分类ID = Int32.Parse((dr["资产分类ID"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("收入或支出") >= 0)
            {
                if (dr["收入或支出"] != System.DBNull.Value)
                    this._收入或支出 = (dr["收入或支出"]).ToString();
            }
            if (dr.Table.Columns.IndexOf("日期") >= 0)
            {
                // The date passes through a string. A DateTime cell formats with the current
                // culture's default pattern, which drops fractional seconds, so 10:15:30.750 comes
                // back as 10:15:30.
                if (dr["日期"] != System.DBNull.Value)
                    this._日期 = Convert.ToDateTime((dr["日期"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("金额") >= 0)
            {
                // A decimal cell of 12.50 formats as "12.50" and parses back to 12.50. A double
                // cell that formats in exponent form, such as "1E-05", is rejected by
                // Decimal.Parse's default number style.
                if (dr["金额"] != System.DBNull.Value)
                    this._金额 = Decimal.Parse((dr["金额"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("余额") >= 0)
            {
                // Read on its own from its column; nothing here derives it from 金额.
                if (dr["余额"] != System.DBNull.Value)
                    this._余额 = Decimal.Parse((dr["余额"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("经营分类ID") >= 0)
            {
                if (dr["经营分类ID"] != System.DBNull.Value)
                    this._经营分类ID = Int32.Parse((dr["经营分类ID"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("经办人") >= 0)
            {
                if (dr["经办人"] != System.DBNull.Value)
                    this._经办人 = (dr["经办人"]).ToString();
            }
            if (dr.Table.Columns.IndexOf("操作员") >= 0)
            {
                if (dr["操作员"] != System.DBNull.Value)
                    this._操作员 = (dr["操作员"]).ToString();
            }
            if (dr.Table.Columns.IndexOf("已作废") >= 0)
            {
                // A bit column arrives as a bool whose text is "True" or "False". Int32.Parse
                // throws on that text, so this cell must hold an integer.
                if (dr["已作废"] != System.DBNull.Value)
                    this._已作废 = Int32.Parse((dr["已作废"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("备注") >= 0)
            {
                // Text fields take the cell's ToString, so a non-string column is stored as its
                // formatted text.
                if (dr["备注"] != System.DBNull.Value)
                    this._备注 = (dr["备注"]).ToString();
            }
            if (dr.Table.Columns.IndexOf("自动记录") >= 0)
            {
                if (dr["自动记录"] != System.DBNull.Value)
                    this._自动记录 = Int32.Parse((dr["自动记录"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("付款记录ID") >= 0)
            {
                if (dr["付款记录ID"] != System.DBNull.Value)
                    this._付款记录ID = Int32.Parse((dr["付款记录ID"]).ToString());
            }
            if (dr.Table.Columns.IndexOf("移动支付交易号") >= 0)
            {
                if (dr["移动支付交易号"] != System.DBNull.Value)
                    this._移动支付交易号 = (dr["移动支付交易号"]).ToString();
            }
            if (dr.Table.Columns.IndexOf("移动支付商户订单号") >= 0)
            {
                if (dr["移动支付商户订单号"] != System.DBNull.Value)
                    this._移动支付商户订单号 = (dr["移动支付商户订单号"]).ToString();
            }
        }

        #endregion

    }
}
