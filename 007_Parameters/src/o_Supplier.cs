#pragma warning disable 1591

namespace Parameters
{
	using System;
	using System.Data;
	
	
	/// <summary>
	///o_Supplier 实体类。
	///</summary>
	public class o_Supplier
	{
		/// <summary>
		///property 供应商ID
		///</summary>
		private int _供应商ID;
		public int 供应商ID
		{
			get{return _供应商ID;}
			set{ _供应商ID = value;}
		}
		
		/// <summary>
		///property 供应商分类
		///</summary>
		private string _供应商分类;
		public string 供应商分类
		{
			get{return _供应商分类;}
			set{ _供应商分类 = value;}
		}
		
		/// <summary>
		///property 拼音码
		///</summary>
		private string _拼音码;
		public string 拼音码
		{
			get{return _拼音码;}
			set{ _拼音码 = value;}
		}
		
		/// <summary>
		///property 名称
		///</summary>
		private string _名称;
		public string 名称
		{
			get{return _名称;}
			set{ _名称 = value;}
		}
		
		/// <summary>
		///property 地址
		///</summary>
		private string _地址;
		public string 地址
		{
			get{return _地址;}
			set{ _地址 = value;}
		}
		
		/// <summary>
		///property 联系人
		///</summary>
		private string _联系人;
		public string 联系人
		{
			get{return _联系人;}
			set{ _联系人 = value;}
		}
		
		/// <summary>
		///property 联系电话
		///</summary>
		private string _联系电话;
		public string 联系电话
		{
			get{return _联系电话;}
			set{ _联系电话 = value;}
		}
		
		/// <summary>
		///property 期初应付额
		///</summary>
		private decimal _期初应付额;
		public decimal 期初应付额
		{
			get{return _期初应付额;}
			set{ _期初应付额 = value;}
		}
		
		/// <summary>
		///property 期初已付额
		///</summary>
		private decimal _期初已付额;
		public decimal 期初已付额
		{
			get{return _期初已付额;}
			set{ _期初已付额 = value;}
		}
		
		/// <summary>
		///property 期初欠款额
		///</summary>
		private decimal _期初欠款额;
		public decimal 期初欠款额
		{
			get{return _期初欠款额;}
			set{ _期初欠款额 = value;}
		}
		
		/// <summary>
		///property 期初优惠额
		///</summary>
		private decimal _期初优惠额;
		public decimal 期初优惠额
		{
			get{return _期初优惠额;}
			set{ _期初优惠额 = value;}
		}
		
		/// <summary>
		///property 应付额
		///</summary>
		private decimal _应付额;
		public decimal 应付额
		{
			get{return _应付额;}
			set{ _应付额 = value;}
		}
		
		/// <summary>
		///property 已停用
		///</summary>
		private int _已停用;
		/// <summary>
		/// Stored as an int rather than a bool, and Mapping fills it with int.Parse, so the cell's
		/// text must be a whole number such as "0" or "1".
		/// </summary>
		public int 已停用
		{
			get{return _已停用;}
			set{ _已停用 = value;}
		}
		
		/// <summary>
		///property 默认供应商
		///</summary>
		private int _默认供应商;
		public int 默认供应商
		{
			get{return _默认供应商;}
			set{ _默认供应商 = value;}
		}
		
		/// <summary>
		///property 供应商备注
		///</summary>
		private string _供应商备注;
		public string 供应商备注
		{
			get{return _供应商备注;}
			set{ _供应商备注 = value;}
		}
		
		/// <summary>
		///property 账号
		///</summary>
		private string _账号;
		public string 账号
		{
			get{return _账号;}
			set{ _账号 = value;}
		}
		
		/// <summary>
		///property 税号
		///</summary>
		private string _税号;
		public string 税号
		{
			get{return _税号;}
			set{ _税号 = value;}
		}
		
		/// <summary>
		///property 预付款
		///</summary>
		private decimal _预付款;
		public decimal 预付款
		{
			get{return _预付款;}
			set{ _预付款 = value;}
		}
		
		/// <summary>
		///property 期初预付额
		///</summary>
		private decimal _期初预付额;
		public decimal 期初预付额
		{
			get{return _期初预付额;}
			set{ _期初预付额 = value;}
		}
		
		/// <summary>
		///property 默认资产分类ID
		///</summary>
		private int _默认资产分类ID;
		public int 默认资产分类ID
		{
			get{return _默认资产分类ID;}
			set{ _默认资产分类ID = value;}
		}
		
		/// <summary>
		///property 联系电话2
		///</summary>
		private string _联系电话2;
		public string 联系电话2
		{
			get{return _联系电话2;}
			set{ _联系电话2 = value;}
		}
		
		/// <summary>
		///property 采购折扣
		///</summary>
		private decimal _采购折扣;
		public decimal 采购折扣
		{
			get{return _采购折扣;}
			set{ _采购折扣 = value;}
		}
		
		/// <summary>
		///构造函数
		///</summary>
		public o_Supplier()
		{
		// Strings start as "" rather than null, so callers can read them without a null check; the
		// numeric assignments only repeat the C# default of 0.
		_供应商ID = 0;
		_供应商分类 = "";
		_拼音码 = "";
		_名称 = "";
		_地址 = "";
		_联系人 = "";
		_联系电话 = "";
		_期初应付额 = 0;
		_期初已付额 = 0;
		_期初欠款额 = 0;
		_期初优惠额 = 0;
		_应付额 = 0;
		_已停用 = 0;
		_默认供应商 = 0;
		_供应商备注 = "";
		_账号 = "";
		_税号 = "";
		_预付款 = 0;
		_期初预付额 = 0;
		_默认资产分类ID = 0;
		_联系电话2 = "";
		_采购折扣 = 0;
		}
		
		/// <summary>
		///根据DataRow映射成o_Supplier实体类
		///</summary>
		public void Mapping(DataRow dr)
		{
		// IndexOf returns -1 when the row's table has no such column, and this check must come
		// first because reading dr with an absent column name throws ArgumentException. A query
		// returning only 供应商ID and 名称 therefore maps just those two, and the rest keep their
		// current values; every block below follows the same two-step pattern.
		if (dr.Table.Columns.IndexOf("供应商ID") >= 0)
		{
		// A DBNull cell is skipped, not converted, so the property keeps its constructor default
		// or whatever an earlier call left; on a reused object a null column does not clear an old
		// value.
		if (dr["供应商ID"] != DBNull.Value)
		{ 
		// Converts through text: an int cell 42 becomes "42" and parses back to 42. Text that is
		// not a whole number, such as "42.5" from a decimal cell, makes int.Parse throw
		// FormatException, and Mapping stops with the earlier properties already assigned.
		供应商ID = int.Parse(dr["供应商ID"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("供应商分类") >= 0)
		{
		if (dr["供应商分类"] != DBNull.Value)
		{ 
		// String properties take the cell's ToString, so a numeric or date column is stored in its
		// current-culture text form.
		供应商分类 = dr["供应商分类"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("拼音码") >= 0)
		{
		if (dr["拼音码"] != DBNull.Value)
		{ 
		拼音码 = dr["拼音码"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("名称") >= 0)
		{
		if (dr["名称"] != DBNull.Value)
		{ 
		名称 = dr["名称"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("地址") >= 0)
		{
		if (dr["地址"] != DBNull.Value)
		{ 
		地址 = dr["地址"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("联系人") >= 0)
		{
		if (dr["联系人"] != DBNull.Value)
		{ 
		联系人 = dr["联系人"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("联系电话") >= 0)
		{
		if (dr["联系电话"] != DBNull.Value)
		{ 
		联系电话 = dr["联系电话"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("期初应付额") >= 0)
		{
		if (dr["期初应付额"] != DBNull.Value)
		{ 
		// Same text round trip for decimals: ToString and decimal.Parse both use the current
		// culture, so a cell holding 1234.56 comes back as 1234.56 as long as the culture does not
		// change in between. Text that is not a number throws FormatException.
		期初应付额 = decimal.Parse(dr["期初应付额"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("期初已付额") >= 0)
		{
		if (dr["期初已付额"] != DBNull.Value)
		{ 
		期初已付额 = decimal.Parse(dr["期初已付额"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("期初欠款额") >= 0)
		{
		if (dr["期初欠款额"] != DBNull.Value)
		{ 
		期初欠款额 = decimal.Parse(dr["期初欠款额"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("期初优惠额") >= 0)
		{
		if (dr["期初优惠额"] != DBNull.Value)
		{ 
		期初优惠额 = decimal.Parse(dr["期初优惠额"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("应付额") >= 0)
		{
		if (dr["应付额"] != DBNull.Value)
		{ 
		应付额 = decimal.Parse(dr["应付额"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("已停用") >= 0)
		{
		if (dr["已停用"] != DBNull.Value)
		{ 
		// Parsed like 供应商ID: a stored 1 maps to 1, while a bool column would give "True" and throw
		// FormatException.
		已停用 = int.Parse(dr["已停用"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("默认供应商") >= 0)
		{
		if (dr["默认供应商"] != DBNull.Value)
		{ 
		默认供应商 = int.Parse(dr["默认供应商"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("供应商备注") >= 0)
		{
		if (dr["供应商备注"] != DBNull.Value)
		{ 
		供应商备注 = dr["供应商备注"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("账号") >= 0)
		{
		if (dr["账号"] != DBNull.Value)
		{ 
		账号 = dr["账号"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("税号") >= 0)
		{
		if (dr["税号"] != DBNull.Value)
		{ 
		税号 = dr["税号"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("预付款") >= 0)
		{
		if (dr["预付款"] != DBNull.Value)
		{ 
		预付款 = decimal.Parse(dr["预付款"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("期初预付额") >= 0)
		{
		if (dr["期初预付额"] != DBNull.Value)
		{ 
		期初预付额 = decimal.Parse(dr["期初预付额"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("默认资产分类ID") >= 0)
		{
		if (dr["默认资产分类ID"] != DBNull.Value)
		{ 
		默认资产分类ID = int.Parse(dr["默认资产分类ID"].ToString());
		}
		}
		if (dr.Table.Columns.IndexOf("联系电话2") >= 0)
		{
		if (dr["联系电话2"] != DBNull.Value)
		{ 
		联系电话2 = dr["联系电话2"].ToString();
		}
		}
		if (dr.Table.Columns.IndexOf("采购折扣") >= 0)
		{
		if (dr["采购折扣"] != DBNull.Value)
		{ 
		// Last block: once it finishes, every present, non-null column has been copied. The
		// amounts are taken as stored, with no range check and no check of how they relate to one
		// another.
		采购折扣 = decimal.Parse(dr["采购折扣"].ToString());
		}
		}
		}
	}
}
#pragma warning restore 1591
