/*
 * Holds one row's 日期, 模块名称 and 频率 values, which Mapping fills in from a DataRow.
 */
using System;

namespace Parameters
{
	public class o_UsedInfo  
	{
		private string _日期;
		private string _模块名称;
		private int _频率;

		public string 日期
		{
			get{return _日期;}
			set{_日期=value;}
		} 
		public string 模块名称
		{
			get{return _模块名称;}
			set{_模块名称=value;}
		} 
		public int 频率
		{
			get{return _频率;}
			set{_频率=value;}
		} 

		public o_UsedInfo()
		{
			_日期="";
			_模块名称="";
			_频率=0;
		}
		
		public void Mapping(System.Data.DataRow dr)
		{
			if(dr["日期"]!=System.DBNull.Value) _日期=dr["日期"].ToString();
			if(dr["模块名称"]!=System.DBNull.Value) _模块名称=dr["模块名称"].ToString();
			// Columns that hold DBNull keep the constructor defaults of empty strings and 0, and
			// 频率 is parsed from its string form, so 12 becomes "12" and then 12.
			if(dr["频率"]!=System.DBNull.Value) _频率=int.Parse(dr["频率"].ToString());
		}
	}
}
