/*
 * Holds one record of sixteen values as plain get/set properties and fills them from an ADO.NET
 * DataRow. The constructor gives every field a non-null default (0, empty string or
 * DateTime.MinValue). Mapping then overwrites only those fields whose same-named column exists in
 * the row's table and holds a non-null value. Callers can therefore map rows from queries that
 * return only some of the columns, and the other fields keep whatever value they already had.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_YingSF_rec
    {
        /// <summary>
        /// Backing fields, written only by the constructor, by Mapping, or through the property of
        /// the same name.
        /// </summary>
        private System.Int32 _付款记录ID; 
        private System.Int32 _单位ID; 
        private System.String _收款或付款; 
        private System.String _来源; 
        private System.String _单据号; 
        private System.DateTime _日期; 
        private System.Decimal _金额; 
        private System.Decimal _优惠额; 
        private System.String _付款方式; 
        private System.String _付款人; 
        private System.String _收款人; 
        private System.String _操作员; 
        private System.Int32 _已红冲; 
        private System.String _备注; 
        private System.String _作废人员; 
        private System.DateTime _作废时间; 
        
		public System.Int32 付款记录ID
		{
			get{ return _付款记录ID; }
			set{ _付款记录ID = value; }
			
		}
		
		public System.Int32 单位ID
		{
			get{ return _单位ID; }
			set{ _单位ID = value; }
			
		}
		
		public System.String 收款或付款
		{
			get{ return _收款或付款; }
			set{ _收款或付款 = value; }
			
		}
		
		public System.String 来源
		{
			get{ return _来源; }
			set{ _来源 = value; }
			
		}
		
		public System.String 单据号
		{
			get{ return _单据号; }
			set{ _单据号 = value; }
			
		}
		
		public System.DateTime 日期
		{
			get{ return _日期; }
			set{ _日期 = value; }
			
		}
		
		public System.Decimal 金额
		{
			get{ return _金额; }
			set{ _金额 = value; }
			
		}
		
		public System.Decimal 优惠额
		{
			get{ return _优惠额; }
			set{ _优惠额 = value; }
			
		}
		
		public System.String 付款方式
		{
			get{ return _付款方式; }
			set{ _付款方式 = value; }
			
		}
		
		public System.String 付款人
		{
			get{ return _付款人; }
			set{ _付款人 = value; }
			
		}
		
		public System.String 收款人
		{
			get{ return _收款人; }
			set{ _收款人 = value; }
			
		}
		
		public System.String 操作员
		{
			get{ return _操作员; }
			set{ _操作员 = value; }
			
		}
		
		public System.Int32 已红冲
		{
			get{ return _已红冲; }
			set{ _已红冲 = value; }
			
		}
		
		public System.String 备注
		{
			get{ return _备注; }
			set{ _备注 = value; }
			
		}
		
		public System.String 作废人员
		{
			get{ return _作废人员; }
			set{ _作废人员 = value; }
			
		}
		
		public System.DateTime 作废时间
		{
			get{ return _作废时间; }
			set{ _作废时间 = value; }
			
		}
		
        /// <summary>
        /// Starts every string at "" and each DateTime at DateTime.MinValue, so a field that no
        /// query supplies reads as empty rather than null.
        /// </summary>
        public o_YingSF_rec()
        {
            this._付款记录ID = 0; 
            this._单位ID = 0; 
            this._收款或付款 = ""; 
            this._来源 = ""; 
            this._单据号 = ""; 
            this._日期 = DateTime.MinValue; 
            this._金额 = 0; 
            this._优惠额 = 0; 
            this._付款方式 = ""; 
            this._付款人 = ""; 
            this._收款人 = ""; 
            this._操作员 = ""; 
            this._已红冲 = 0; 
            this._备注 = ""; 
            this._作废人员 = ""; 
            this._作废时间 = DateTime.MinValue; 
        }

		/// <summary>
		/// Each field is matched by column name. If the table lacks that column, or the row holds
		/// DBNull there, the field is left unchanged. Calling Mapping twice on one object can
		/// therefore mix values from two rows.
		/// </summary>
		public void Mapping(DataRow dr)
        {
			int i;
			
			// IndexOf returns -1 when the table has no column of that name, so the field is
			// skipped instead of the indexer throwing.
			i = dr.Table.Columns.IndexOf("付款记录ID");
			if( i >= 0 )
			{
				if(dr["付款记录ID"] != System.DBNull.Value)
					this._付款记录ID = int.Parse(dr["付款记录ID"].ToString());
			}
			
			i = dr.Table.Columns.IndexOf("单位ID");
			if( i >= 0 )
			{
				if(dr["单位ID"] != System.DBNull.Value)
					this._单位ID = int.Parse(dr["单位ID"].ToString());
			}
			
			i = dr.Table.Columns.IndexOf("收款或付款");
			if( i >= 0 )
			{
				if(dr["收款或付款"] != System.DBNull.Value)
					this._收款或付款 = dr["收款或付款"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("来源");
			if( i >= 0 )
			{
				if(dr["来源"] != System.DBNull.Value)
					this._来源 = dr["来源"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("单据号");
			if( i >= 0 )
			{
				if(dr["单据号"] != System.DBNull.Value)
					this._单据号 = dr["单据号"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("日期");
			if( i >= 0 )
			{
				// ToString and DateTime.Parse both follow the current culture's date format, so
				// the printed date text is read back under that same format.
				if(dr["日期"] != System.DBNull.Value)
					this._日期 = DateTime.Parse(dr["日期"].ToString());
			}
			
			i = dr.Table.Columns.IndexOf("金额");
			if( i >= 0 )
			{
				// decimal.Parse reads the printed number back with its decimal places, so text
				// such as 99.50 becomes 99.50.
				if(dr["金额"] != System.DBNull.Value)
					this._金额 = decimal.Parse(dr["金额"].ToString());
			}
			
			i = dr.Table.Columns.IndexOf("优惠额");
			if( i >= 0 )
			{
				if(dr["优惠额"] != System.DBNull.Value)
					this._优惠额 = decimal.Parse(dr["优惠额"].ToString());
			}
			
			i = dr.Table.Columns.IndexOf("付款方式");
			if( i >= 0 )
			{
				if(dr["付款方式"] != System.DBNull.Value)
					this._付款方式 = dr["付款方式"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("付款人");
			if( i >= 0 )
			{
				if(dr["付款人"] != System.DBNull.Value)
					this._付款人 = dr["付款人"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("收款人");
			if( i >= 0 )
			{
				if(dr["收款人"] != System.DBNull.Value)
					this._收款人 = dr["收款人"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("操作员");
			if( i >= 0 )
			{
				if(dr["操作员"] != System.DBNull.Value)
					this._操作员 = dr["操作员"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("已红冲");
			if( i >= 0 )
			{
				// Parsed the same way as the other integer fields, so a missing column or DBNull
				// leaves the constructor's 0 or a previous call's value.
				if(dr["已红冲"] != System.DBNull.Value)
					this._已红冲 = int.Parse(dr["已红冲"].ToString());
			}
			
			i = dr.Table.Columns.IndexOf("备注");
			if( i >= 0 )
			{
				if(dr["备注"] != System.DBNull.Value)
					this._备注 = dr["备注"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("作废人员");
			if( i >= 0 )
			{
				if(dr["作废人员"] != System.DBNull.Value)
					this._作废人员 = dr["作废人员"].ToString();
			}
			
			i = dr.Table.Columns.IndexOf("作废时间");
			if( i >= 0 )
			{
				// As with 日期, an absent or null column leaves DateTime.MinValue from the
				// constructor, or whatever an earlier call set.
				if(dr["作废时间"] != System.DBNull.Value)
					this._作废时间 = DateTime.Parse(dr["作废时间"].ToString());
			}
			
		}


    }
}
