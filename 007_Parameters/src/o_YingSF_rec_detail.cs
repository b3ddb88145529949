/*
 * Holds one row of the payment-record detail table, linking a payment record ID to a related
 * ticket ID with a modified amount and a modified discount. Mapping fills the object from a
 * DataRow by parsing each column's string form. Columns holding DBNull keep the constructor's zero
 * defaults.
 */
using System;
using System.Data;
using Frame;

namespace Parameters
{
	/// <summary>
	/// o_YingSF_rec_detail 的摘要说明。
	/// 那个应收付款记录的明细表，它记着那些收款记录属于那些票的
	/// </summary>
	public class o_YingSF_rec_detail
	{
	
		#region 属性声明.
		/// <summary>
		/// 说明:明细ID[IDENTITY(1,1)]
		///</summary>
		private int _明细ID;
		public int 明细ID
		{
			get{return _明细ID;}
			set{_明细ID=value;}
		}

		/// <summary>
		/// 说明:付款记录ID
		///</summary>
		private int _付款记录ID;
		public int 付款记录ID
		{
			get{return _付款记录ID;}
			set{_付款记录ID=value;}
		}

		/// <summary>
		/// 说明:关联票ID
		///</summary>
		private int _关联票ID;
		public int 关联票ID
		{
			get{return _关联票ID;}
			set{_关联票ID=value;}
		}

		/// <summary>
		/// 说明:修改金额 
		///</summary>
		private decimal _修改金额 ;
		public decimal 修改金额
		{
			get{return _修改金额;}
			set{_修改金额 =value;}
		}

		/// <summary>
		/// 说明:修改优惠额 
		///</summary>
		private decimal _修改优惠额 ;
		public decimal 修改优惠额
		{
			get{return _修改优惠额;}
			set{_修改优惠额 =value;}
		}
		#endregion 属性声明.

       #region 构造函数
		public o_YingSF_rec_detail()
		{
		   _明细ID = 0;
		   _付款记录ID = 0;
		   _关联票ID = 0;
		   修改金额 = 0;
		   修改优惠额 = 0;
		}

		#endregion 构造函数

		#region 函数声明

		#region 从数据表映射
		/// <summary>
		/// All five column names must exist in dr's table, or the indexer throws. A DBNull column
		/// is skipped rather than reset, so reusing an object keeps its earlier value for that
		/// field.
		/// </summary>
		public void Mapping(DataRow dr)
		{
			 if ( dr["明细ID"]!=System.DBNull.Value )
			   this.明细ID = int.Parse( dr[ "明细ID" ].ToString() ) ;

			 if ( dr["付款记录ID"]!=System.DBNull.Value )
			   this.付款记录ID = int.Parse( dr[ "付款记录ID" ].ToString() ) ;
			 
			 if ( dr["关联票ID"]!=System.DBNull.Value )
			   this.关联票ID = int.Parse( dr[ "关联票ID" ].ToString() ) ;

			// The decimal goes through ToString and then decimal.Parse, so both steps use the
			// current culture's number format.
			if ( dr["修改金额"] != System.DBNull.Value )
				   this.修改金额 = decimal.Parse (dr[ "修改金额" ].ToString());
			if ( dr["修改优惠额"] != System.DBNull.Value )
				   this.修改优惠额 = decimal.Parse (dr[ "修改优惠额" ].ToString());
		}

		#endregion

		#endregion 函数声明
	        
	}//class
}
