/*
 * Holds the fields of a single record as typed properties and fills them from an ADO.NET DataRow
 * whose column names match the field names. The constructor gives every field a neutral default
 * (0, "" or DateTime.MinValue), and Mapping then overwrites only the fields whose column exists in
 * the row's table and holds a non-null value. A field with no usable column keeps whatever it held
 * before, either the constructor default or a value set earlier through a property or a previous
 * Mapping call. Numeric and date columns are converted by formatting the cell with ToString and
 * parsing the text back, so those cells must render as text the target parser accepts.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// Each property is a plain pass-through to its backing field, with no validation, so callers
    /// can set any value, including null strings.
    /// </summary>
    public class o_Piao_Out
	{
        private int _销售票ID;
        public int 销售票ID
        {
            get { return _销售票ID; }
            set { _销售票ID = value; }
        }
        private int _顾客ID;
        public int 顾客ID
        {
            get { return _顾客ID; }
            set { _顾客ID = value; }
        }
        private int _班组ID;
        public int 班组ID
        {
            get { return _班组ID; }
            set { _班组ID = value; }
        }
        private int _强制仓库ID;
        public int 强制仓库ID
        {
            get { return _强制仓库ID; }
            set { _强制仓库ID = value; }
        }
        private string _销售方式;
        public string 销售方式
        {
            get { return _销售方式; }
            set { _销售方式 = value; }
        }
        private DateTime _日期;
        public DateTime 日期
        {
            get { return _日期; }
            set { _日期 = value; }
        }
        private string _票号;
        public string 票号
        {
            get { return _票号; }
            set { _票号 = value; }
        }
        private DateTime _时间;
        public DateTime 时间
        {
            get { return _时间; }
            set { _时间 = value; }
        }
        private string _操作员;
        public string 操作员
        {
            get { return _操作员; }
            set { _操作员 = value; }
        }
        private string _业务员;
        public string 业务员
        {
            get { return _业务员; }
            set { _业务员 = value; }
        }
        private string _收款员;
        public string 收款员
        {
            get { return _收款员; }
            set { _收款员 = value; }
        }
        private int _品种数;
        public int 品种数
        {
            get { return _品种数; }
            set { _品种数 = value; }
        }
        private string _付款方式;
        public string 付款方式
        {
            get { return _付款方式; }
            set { _付款方式 = value; }
        }
        private decimal _收银;
        public decimal 收银
        {
            get { return _收银; }
            set { _收银 = value; }
        }
        private decimal _收款额;
        public decimal 收款额
        {
            get { return _收款额; }
            set { _收款额 = value; }
        }
        private decimal _欠款额;
        public decimal 欠款额
        {
            get { return _欠款额; }
            set { _欠款额 = value; }
        }
        private decimal _优惠额;
        public decimal 优惠额
        {
            get { return _优惠额; }
            set { _优惠额 = value; }
        }
        private decimal _销售金额;
        public decimal 销售金额
        {
            get { return _销售金额; }
            set { _销售金额 = value; }
        }
        private decimal _成本金额;
        public decimal 成本金额
        {
            get { return _成本金额; }
            set { _成本金额 = value; }
        }
        private decimal _利润;
        public decimal 利润
        {
            get { return _利润; }
            set { _利润 = value; }
        }
        private string _票状态;
        public string 票状态
        {
            get { return _票状态; }
            set { _票状态 = value; }
        }
        private string _备注;
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
        private string _单据号;
        public string 单据号
        {
            get { return _单据号; }
            set { _单据号 = value; }
        }
        private int _订单票ID;
        public int 订单票ID
        {
            get { return _订单票ID; }
            set { _订单票ID = value; }
        }
        private string _付款说明;
        public string 付款说明
        {
            get { return _付款说明; }
            set { _付款说明 = value; }
        }
        private string _评价;
        public string 评价
        {
            get { return _评价; }
            set { _评价 = value; }
        }
        private int _退入仓库ID;
        public int 退入仓库ID
        {
            get { return _退入仓库ID; }
            set { _退入仓库ID = value; }
        }
        private int _仓库ID;
        public int 仓库ID
        {
            get { return _仓库ID; }
            set { _仓库ID = value; }
        }
        private decimal _本次积分;
        public decimal 本次积分
        {
            get { return _本次积分; }
            set { _本次积分 = value; }
        }

        /// <summary>
        /// Initialises every backing field so a fresh instance has no null strings and no random
        /// dates, which matters because Mapping leaves a field untouched whenever its column is
        /// missing or DBNull.
        /// </summary>
        public o_Piao_Out()
		{
			#region 
			_销售票ID =  0;
			_顾客ID =  0;
			_班组ID =  0;
			_强制仓库ID =  0;
			_销售方式 =  "";
			// DateTime.MinValue acts as the "not set" value for both date fields, since a missing
			// or null 日期 or 时间 column leaves it in place after Mapping.
			_日期 =  DateTime.MinValue;
			_票号 =  "";
			_时间 =  DateTime.MinValue;
			_操作员 =  "";
			_业务员 =  "";
			_收款员 =  "";
			_品种数 = 0;
			_付款方式 =  "";
			_收银 = 0;
			_收款额 = 0;
			_欠款额 = 0;
			_优惠额 = 0;
			_销售金额 = 0;
			_成本金额 = 0;
			_利润 = 0;
			_票状态 =  "";
			_备注 =  "";
			_单据号 =  "";
			_订单票ID =  0;
			_付款说明 =  "";
			_评价 =  "";
			_退入仓库ID =  0;
			_仓库ID =  0;
			_本次积分 = 0;
			#endregion
		}
		
        /// <summary>
        /// Copies matching columns of dr into the fields one column at a time, each in its own
        /// independent block, so the order of the blocks does not affect the result. It is not a
        /// reset: mapping a second row that lacks a column or has DBNull in it leaves the value
        /// from the first row in that field.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // The columns are looked up on dr.Table, so dr must belong to a table. IndexOf returns
            // -1 when the table has no such column, and the block is then skipped instead of
            // throwing on the indexer below.
            int ss = dr.Table.Columns.IndexOf("销售票ID");
			if (ss!=-1)
			{
                // A DBNull cell is skipped, so the field keeps its current value. An int column
                // holding 42 becomes the text "42", and int.Parse gives 42 again.
                if(dr["销售票ID"]!=System.DBNull.Value)
				this._销售票ID=int.Parse(dr["销售票ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("顾客ID");
			if (ss!=-1)
			{
                if(dr["顾客ID"]!=System.DBNull.Value)
				this._顾客ID=int.Parse(dr["顾客ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("班组ID");
			if (ss!=-1)
			{
                if(dr["班组ID"]!=System.DBNull.Value)
				this._班组ID=int.Parse(dr["班组ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("强制仓库ID");
			if (ss!=-1)
			{
                if(dr["强制仓库ID"]!=System.DBNull.Value)
				this._强制仓库ID=int.Parse(dr["强制仓库ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("销售方式");
			if (ss!=-1)
			{
                // String fields take the cell's ToString text, so a non-string column is stored in
                // its formatted form, for example a number as its digits.
                if(dr["销售方式"]!=System.DBNull.Value)
				this._销售方式=dr["销售方式"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("日期");
			if (ss!=-1)
			{
                // The DateTime is formatted and reparsed with the current culture. The default
                // ToString format has no fractional seconds, so a stored 10:15:30.750 comes back
                // as 10:15:30.
                if(dr["日期"]!=System.DBNull.Value)
				this._日期=DateTime.Parse(dr["日期"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("票号");
			if (ss!=-1)
			{
                if(dr["票号"]!=System.DBNull.Value)
				this._票号=dr["票号"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("时间");
			if (ss!=-1)
			{
                // Same format-and-parse path as 日期, so any milliseconds in 时间 are lost in the same
                // way.
                if(dr["时间"]!=System.DBNull.Value)
				this._时间=DateTime.Parse(dr["时间"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("操作员");
			if (ss!=-1)
			{
                if(dr["操作员"]!=System.DBNull.Value)
				this._操作员=dr["操作员"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("业务员");
			if (ss!=-1)
			{
                if(dr["业务员"]!=System.DBNull.Value)
				this._业务员=dr["业务员"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("收款员");
			if (ss!=-1)
			{
                if(dr["收款员"]!=System.DBNull.Value)
				this._收款员=dr["收款员"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("品种数");
			if (ss!=-1)
			{
                // int.Parse accepts only integer text, so the 品种数 cell must format without a
                // decimal point. A value of 3 gives "3" and parses, but text like "3.00" throws
                // FormatException.
                if(dr["品种数"]!=System.DBNull.Value)
				this._品种数=int.Parse(dr["品种数"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("付款方式");
			if (ss!=-1)
			{
                if(dr["付款方式"]!=System.DBNull.Value)
				this._付款方式=dr["付款方式"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("收银");
			if (ss!=-1)
			{
                // decimal.Parse reads the text produced by ToString under the same culture, so the
                // value and its scale survive. For example 12.50 becomes "12.50" and then 12.50m.
                if(dr["收银"]!=System.DBNull.Value)
				this._收银=decimal.Parse(dr["收银"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("收款额");
			if (ss!=-1)
			{
                if(dr["收款额"]!=System.DBNull.Value)
				this._收款额=decimal.Parse(dr["收款额"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("欠款额");
			if (ss!=-1)
			{
                // Each monetary field is read independently. Nothing here checks how 收款额, 欠款额, 优惠额
                // or 销售金额 relate to one another, so the totals arrive exactly as the row holds
                // them.
                if(dr["欠款额"]!=System.DBNull.Value)
				this._欠款额=decimal.Parse(dr["欠款额"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("优惠额");
			if (ss!=-1)
			{
                if(dr["优惠额"]!=System.DBNull.Value)
				this._优惠额=decimal.Parse(dr["优惠额"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("销售金额");
			if (ss!=-1)
			{
                if(dr["销售金额"]!=System.DBNull.Value)
				this._销售金额=decimal.Parse(dr["销售金额"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("成本金额");
			if (ss!=-1)
			{
                if(dr["成本金额"]!=System.DBNull.Value)
				this._成本金额=decimal.Parse(dr["成本金额"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("利润");
			if (ss!=-1)
			{
                // 利润 is copied from its own column, not computed from 销售金额 and 成本金额, so it can
                // differ from their difference if the source row does.
                if(dr["利润"]!=System.DBNull.Value)
				this._利润=decimal.Parse(dr["利润"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("票状态");
			if (ss!=-1)
			{
                if(dr["票状态"]!=System.DBNull.Value)
				this._票状态=dr["票状态"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("备注");
			if (ss!=-1)
			{
                if(dr["备注"]!=System.DBNull.Value)
				this._备注=dr["备注"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("单据号");
			if (ss!=-1)
			{
                if(dr["单据号"]!=System.DBNull.Value)
				this._单据号=dr["单据号"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("订单票ID");
			if (ss!=-1)
			{
                // 订单票ID keeps its constructor value of 0 when the column is absent or null, so 0
                // here cannot be told apart from a row without the column.
                if(dr["订单票ID"]!=System.DBNull.Value)
				this._订单票ID=int.Parse(dr["订单票ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("付款说明");
			if (ss!=-1)
			{
                if(dr["付款说明"]!=System.DBNull.Value)
				this._付款说明=dr["付款说明"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("评价");
			if (ss!=-1)
			{
                if(dr["评价"]!=System.DBNull.Value)
				this._评价=dr["评价"].ToString();
			}
            ss = dr.Table.Columns.IndexOf("退入仓库ID");
			if (ss!=-1)
			{
                // 退入仓库ID and 仓库ID, along with 强制仓库ID earlier, are separate columns mapped on their
                // own. A row may fill any subset of them.
                if(dr["退入仓库ID"]!=System.DBNull.Value)
				this._退入仓库ID=int.Parse(dr["退入仓库ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("仓库ID");
			if (ss!=-1)
			{
                if(dr["仓库ID"]!=System.DBNull.Value)
				this._仓库ID=int.Parse(dr["仓库ID"].ToString());
			}
            ss = dr.Table.Columns.IndexOf("本次积分");
			if (ss!=-1)
			{
                // The last block follows the same pattern. A parse failure in any block throws out
                // of Mapping, leaving the fields filled by earlier blocks already overwritten and
                // the later ones unchanged.
                if(dr["本次积分"]!=System.DBNull.Value)
				this._本次积分=decimal.Parse(dr["本次积分"].ToString());
            }
        }
	}
}
