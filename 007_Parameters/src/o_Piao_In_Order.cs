/*
 * Holds one order-ticket record as private fields behind plain get/set properties, filled from a
 * DataRow by Mapping. The constructor gives every field a default (0, empty string or
 * DateTime.MinValue), and Mapping overwrites only the columns that are not DBNull. Each non-null
 * value goes through its string form and is parsed back into the field's type.
 */
using System;
using Frame;
using System.Data;


 
namespace Parameters
{
	public  class o_Piao_In_Order
	{
		#region 定义字段
		private int _订单票ID;
		private string _票号;
		private int _供应商ID;
		private DateTime _交货日期;
		private DateTime _录入日期;
		private string _经办人;
		private int _品种数;
		private decimal _订单金额;
		private int _仓库ID;
		private string _操作员;
		private string _备注;
		private string _状态;
		private string _单据号;
		#endregion
		
		#region 定义属性
		public int 订单票ID
		{
			set{ _订单票ID= value;}
			get{return _订单票ID;}
		}
		public string 票号
		{
			set{ _票号= value;}
			get{return _票号;}
		}
		public int 供应商ID
		{
			set{ _供应商ID= value;}
			get{return _供应商ID;}
		}
		public DateTime 交货日期
		{
			set{ _交货日期= value;}
			get{return _交货日期;}
		}
		public DateTime 录入日期
		{
			set{ _录入日期= value;}
			get{return _录入日期;}
		}
		public string 经办人
		{
			set{ _经办人= value;}
			get{return _经办人;}
		}
		public int 品种数
		{
			set{ _品种数= value;}
			get{return _品种数;}
		}
		public decimal 订单金额
		{
			set{ _订单金额= value;}
			get{return _订单金额;}
		}
		public int 仓库ID
		{
			set{ _仓库ID= value;}
			get{return _仓库ID;}
		}
		public string 操作员
		{
			set{ _操作员= value;}
			get{return _操作员;}
		}
		public string 备注
		{
			set{ _备注= value;}
			get{return _备注;}
		}
		public string 状态
		{
			set{ _状态= value;}
			get{return _状态;}
		}
		public string 单据号
		{
			set{ _单据号= value;}
			get{return _单据号;}
		}
		#endregion
		
		#region 构造函数
		/// <summary>
		/// These defaults are what a field keeps when its column is DBNull, so strings are never
		/// left null after Mapping, but a DBNull column can't be told apart from a real 0 or empty
		/// value.
		/// </summary>
		public o_Piao_In_Order()
		{
			_订单票ID =0;
			_票号 = "";
			_供应商ID =0;
			_交货日期 = DateTime.MinValue;
			_录入日期 = DateTime.MinValue;
			_经办人 = "";
			_品种数 =0;
			_订单金额 =0;
			_仓库ID =0;
			_操作员 = "";
			_备注 = "";
			_状态 = "";
			_单据号 = "";
		}
		#endregion
		
		#region 映射
		/// <summary>
		/// Columns are read by name, so the row's table must hold all thirteen or the indexer
		/// throws. A non-null value that won't parse, such as "12.5" for an int field, throws a
		/// FormatException and leaves the fields already assigned in place.
		/// </summary>
		public void Mapping(DataRow dr)
		{
			if (dr["订单票ID"]!= DBNull.Value) 
				_订单票ID = int.Parse(dr["订单票ID"].ToString() );
			if (dr["票号"]!= DBNull.Value) 
				_票号 = dr["票号"].ToString() ;
			if (dr["供应商ID"]!= DBNull.Value) 
				_供应商ID = int.Parse(dr["供应商ID"].ToString() );
			if (dr["交货日期"]!= DBNull.Value) 
				_交货日期 = DateTime.Parse(dr["交货日期"].ToString() );
			if (dr["录入日期"]!= DBNull.Value) 
				_录入日期 = DateTime.Parse(dr["录入日期"].ToString() );
			if (dr["经办人"]!= DBNull.Value) 
				_经办人 = dr["经办人"].ToString() ;
			if (dr["品种数"]!= DBNull.Value) 
				_品种数 = int.Parse(dr["品种数"].ToString() );
			if (dr["订单金额"]!= DBNull.Value) 
				_订单金额 = decimal.Parse(dr["订单金额"].ToString() );
			if (dr["仓库ID"]!= DBNull.Value) 
				_仓库ID = int.Parse(dr["仓库ID"].ToString() );
			if (dr["操作员"]!= DBNull.Value) 
				_操作员 = dr["操作员"].ToString() ;
			if (dr["备注"]!= DBNull.Value) 
				_备注 = dr["备注"].ToString() ;
			if (dr["状态"]!= DBNull.Value) 
				_状态 = dr["状态"].ToString() ;
			if (dr["单据号"]!= DBNull.Value) 
				_单据号 = dr["单据号"].ToString() ;
		}
		#endregion
	}
}
