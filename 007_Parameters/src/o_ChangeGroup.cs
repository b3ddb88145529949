/*
 * Holds one row of seven values in private fields behind plain get/set properties. The constructor
 * sets zero, empty-string and DateTime.MinValue defaults, and Mapping overwrites them from a
 * DataRow.
 */
using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
	public class o_ChangeGroup
	{
		private int _班组ID;
		private DateTime _交班时间;
		private string _交班操作员;
		private string _接班操作员;
		private decimal _收款金额;
		private decimal _交班金额;
		private string _备注;

		public int 班组ID
		{
			get{ return _班组ID; }
			set{ _班组ID = value; }
		}

		public DateTime 交班时间
		{
			get{ return _交班时间; }
			set{ _交班时间 = value; }
		}

		public string 交班操作员
		{
			get{ return _交班操作员; }
			set{ _交班操作员 = value; }
		}

		public string 接班操作员
		{
			get{ return _接班操作员; }
			set{ _接班操作员 = value; }
		}

		public decimal 收款金额
		{
			get{ return _收款金额; }
			set{ _收款金额 = value; }
		}

		public decimal 交班金额
		{
			get{ return _交班金额; }
			set{ _交班金额 = value; }
		}

		public string 备注
		{
			get{ return _备注; }
			set{ _备注 = value; }
		}

		public o_ChangeGroup()
		{
			_班组ID=0;
			_交班时间=DateTime.MinValue;
			_交班操作员="";
			_接班操作员="";
			_收款金额=0;
			_交班金额=0;
			_备注="";
		}

		/// <summary>
		/// A column holding DBNull is skipped, so the field keeps its earlier value, which is the
		/// constructor default on a fresh object. Values are read through ToString and parsed
		/// again, so text that int, DateTime or decimal parsing rejects throws. A missing column
		/// throws from the DataRow indexer.
		/// </summary>
		public void Mapping(DataRow dr)
		{
			if(dr["班组ID"]!=System.DBNull.Value)
			{
				_班组ID=int.Parse(dr["班组ID"].ToString());
			}
			if(dr["交班时间"]!=System.DBNull.Value)
			{
				_交班时间=DateTime.Parse(dr["交班时间"].ToString());
			}
			if(dr["交班操作员"]!=System.DBNull.Value)
			{
				_交班操作员=dr["交班操作员"].ToString();
			}
			if(dr["接班操作员"]!=System.DBNull.Value)
			{
				_接班操作员=dr["接班操作员"].ToString();
			}
			if(dr["收款金额"]!=System.DBNull.Value)
			{
				_收款金额=decimal.Parse(dr["收款金额"].ToString());
			}
			if(dr["交班金额"]!=System.DBNull.Value)
			{
				_交班金额=decimal.Parse(dr["交班金额"].ToString());
			}
			if(dr["备注"]!=System.DBNull.Value)
			{
				_备注=dr["备注"].ToString();
			}
		}
	}//end of class
}
