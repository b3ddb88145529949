/*
 * Reads and writes the BusyState table, whose rows pair a machine number (本机号) and a function name
 * (功能) with an opened ticket ID (打开票ID). Insert and both Update overloads build their statements
 * through SqlBuilder. Delete, the select methods and the clearing methods instead concatenate SQL
 * text from the constants in S. Every method hands its SQL to dbFunction. Updates and keyed
 * lookups match rows on 本机号 and 功能 together.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Frame.Database;

namespace Parameters
{
	/// <summary>
	/// db_BusyState 的摘要说明。
	/// </summary>
	public class db_BusyState : base_db
	{

       #region 构造函数
		public db_BusyState()
		{
		}
		#endregion 构造函数
	 
		#region 数据库操作函数.    
		public bool Insert( o_BusyState obj1 )
		{
			SqlBuilder sqlb = new SqlBuilder();
			sqlb.SetTableName( S.o_BusyState );
			sqlb.AddField( "本机号", obj1.本机号 );
			sqlb.AddField( "功能", obj1.功能 );
			sqlb.AddField( "打开票ID", obj1.打开票ID );
			string sql = sqlb.GetSql_Insert();
			return dbFunction.ExecuteSQL( sql );
		}

		public bool Update( o_BusyState obj1 )
		{
			SqlBuilder sqlb = new SqlBuilder();
			sqlb.SetTableName( S.o_BusyState );
			sqlb.AddField( "本机号", obj1.本机号 );
			sqlb.AddField( "功能", obj1.功能 );
			sqlb.AddField( "打开票ID", obj1.打开票ID );
			sqlb.SetUpdateWhere( "本机号", obj1.本机号 );
			sqlb.SetUpdateWhere( "功能", obj1.功能 );
			string sql = sqlb.GetSql_Update();
			return dbFunction.ExecuteSQL( sql );		
		}

		/// <summary>
		/// fieldList is a comma-separated list of property names. Each trimmed name becomes a
		/// column, and its value is read from obj1 by that name. For example, "功能, 打开票ID" sets two
		/// columns. If AddField returns false, the method returns false before any SQL is built or
		/// run.
		/// </summary>
		public bool Update( o_BusyState obj1 , string fieldList )
		{			
			SqlBuilder sqlb = new SqlBuilder();
			sqlb.SetTableName( S.o_BusyState );
			
			string[] flist = fieldList.Split( new char[] {','} );
			for ( int i = 0 ; i < flist.Length ; i++)
			{
				if ( sqlb.AddField( flist[i].Trim() , CommonX.ReturnPropertyResult( obj1 , flist[i].Trim() ) ) == false)
					return false;
			}
			// The WHERE clause always uses both key properties of obj1, whether or not they appear
			// in fieldList.
			sqlb.SetUpdateWhere( "本机号", obj1.本机号 );	
			sqlb.SetUpdateWhere( "功能", obj1.功能 );
			string updatesql = sqlb.GetSql_Update();
			return dbFunction.ExecuteSQL( updatesql );		
		}

		public bool Delete(string str_本机号,string str_功能)
		{
			string strwhere = "";
			strwhere += " Where 本机号 = '" ;
			strwhere += EscapeSql( str_本机号 ) ;
			strwhere += "'" ;
			strwhere += " and 功能 = '"+EscapeSql( str_功能 )+"' ";
			string ss_sql = S.Table_Del + S.o_BusyState + strwhere;
			return dbFunction.ExecuteSQL( ss_sql );	
		}

		public DataSet SelectAll()
		{			
			string sql = "" ;
			sql += S.Table_Sel + S.o_BusyState ;
			sql += " Order By 本机号 ASC " ;
			return dbFunction.GetDataSet( sql ) ;
		}

		public DataSet SelectByID(string str_本机号,string str_功能)
		{			
			string sql="";
			string[] ssl = new string[6] ;
			ssl[0] = S.Table_Sel + S.o_BusyState ;
			ssl[1] = " Where 本机号 = '" ;
			ssl[2] = EscapeSql( str_本机号 ) ;
			ssl[3] = "' and 功能 = '" ;
			ssl[4] = EscapeSql( str_功能 ) ; 
			ssl[5] = "' " ;
			sql = string.Concat( ssl ) ;
			return dbFunction.GetDataSet( sql ) ;		
		}
		
		/// <summary>
		/// cond is appended as given after " Where ", without escaping, so the caller supplies
		/// complete SQL condition text.
		/// </summary>
		public DataSet SelectByCond(string cond)
		{
			string sql = S.Table_Sel + S.o_BusyState + " Where " ;
			sql += cond ;
			
			return dbFunction.GetDataSet( sql ) ;
		}
		#endregion 数据库操作函数.


		/// <summary>
		/// Clears rows for this machine, taking its number from Frame.global_Set.ComputerNum.
		/// </summary>
		public bool Clear_AllBusyPiao()
		{
			return Clear_AllBusyPiao( Frame.global_Set.ComputerNum );
		}

		public bool Clear_AllBusyPiao( int int_本机号 )
		{
			//清除本机的所有忙状态
			string sql = S.Table_Del + S.o_BusyState;
			// The number is written without quotes, unlike the string keys in Delete and
			// SelectByID.
			sql += " Where 本机号 = " + int_本机号;

			return dbFunction.ExecuteSQL(sql);
		}

		public DataSet get_忙状态票列表()
		{
			string sql = S.Table_Sel + S.o_BusyState;
			// Returns only rows whose 功能 equals the literal '打开票', across all machines.
			sql += " Where 功能 = '打开票'";

			return dbFunction.GetDataSet( sql );
		}

		private static string EscapeSql( string value )
		{
			// Doubles each single quote, so a'b becomes a''b and stays inside the quoted literal.
			// A null value is returned as null, which concatenates as empty text between the
			// quotes.
			return value == null ? null : value.Replace( "'", "''" );
		}


	}//class

	/// <summary>
	/// 忙状态表的表名和SQL开头.
	/// </summary>
	internal static class S
	{
		public const string o_BusyState = "BusyState";
		public const string Table_Sel = "select * from ";
		public const string Table_Del = "delete from ";
	}
}
