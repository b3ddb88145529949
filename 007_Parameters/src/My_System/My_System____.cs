/*
 * Clears, and in some cases alters, database tables of the business schema, and converts POS sale
 * records into receivable/payable records. DeleteData is the main entry: it runs a guard query,
 * expands the list of table names, runs column-adding or null-zeroing helpers for certain tables,
 * then deletes every row of each listed table. All work is done inside a transaction opened on
 * base_db.dbFunction. Helpers report failure by throwing. The public methods catch the exception,
 * roll back, and return its message instead of throwing.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services;
using Frame.Database;
namespace Parameters.My_System
{
	public static class 数据库
	{
			/// <summary>
			/// 删除数据
			/// </summary>
			/// <returns></returns>
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static string DeleteData(ArrayList TableName)
			{
				// Holds the table currently being processed.
				string TempTableName = "" ;
				DBConnect db = base_db.dbFunction;
				db.BeginTransaction() ;
				try 
				{
					// The check must succeed before any table is touched; a failure throws and the whole
					// call rolls back with nothing deleted.
					string sql = "select TriState from biz_Customer where CustomerId in( select CustomerId from biz_YingSF_rec where DepId=-1)";
					if( !db.ExecuteSQL(sql) )
					{
						throw new Exception("请注意：数据库升级只能在局域网网络情况下操作。目的在于升级数据库，而不是强制数据库升级。") ;
					}
					// Each entry may name several tables, comma-separated (Biz_Common.Get_数据清空对照表).
					ArrayList names = new ArrayList();
					foreach (object entry in TableName)
						foreach (string name in entry.ToString().Split(','))
							if (name.Trim() != "") names.Add(name.Trim());
					// From here on the parameter refers to the flattened list, so the loop sees
					// one trimmed, non-empty table name per entry.
					TableName = names;
			        //程序处理
					for( int a= 0;a<TableName.Count;a++)
					{
						// The name checks below are separate ifs, not else-ifs, but the names are
						// distinct, so at most one branch fires per table.
						TempTableName = TableName[a].ToString() ;
						if( TempTableName == "biz_Supplier")
						{
							dealWith供应商附加信息() ;
						}
						if( TempTableName == "sys_ProductProp" || TempTableName == "sys_ProductType")
						{
							dealWith商品属性值() ;
						}
						if( TempTableName == "Sys_AssetItem")
						{
							dealWith_资产金额() ;
						}
						if( TempTableName == "biz_YingSF_rec")
						{
							dealWith_应收付预收付金额() ;
						}
						if( TempTableName == "biz_Customer")
						{
							// biz_Customer, sys_Bank and sys_DefaultDep end with continue, so
							// their helpers run but the generic row delete at the bottom is
							// skipped and their rows stay.
							dealWithDefaultCustomerAppend() ;
							dealWithDefaultCustomer() ;
							dealWith_顾客应收额置零() ;
							continue;
						}
						if( TempTableName == "sys_Bank")
						{
							dealWithBankSet() ;
							continue;
						}
						if( TempTableName == "sys_DefaultDep")
						{
							dealWith系统字段() ;
							continue;
						}
						if( TempTableName == "biz_Goods")
						{
							dealWithGoodsJinE() ;
						}
						if( TempTableName == "biz_Piao_Out")
						{
							// Large tables are first cut down in batches. With 250000 rows, n =
							// 250000/100000 + 1 = 3 batches of up to 100000 rows. With 10001 to
							// 99999 rows, n is 1. Any rows left over are removed by the full
							// delete below.
							int iCount =db.GetIntValue("select count(*) from biz_Piao_Out" );
							if( iCount>10000)
							{
								string deleteSql = "delete top (100000) from biz_Piao_Out";
								int n = (iCount/100000)+1;
								for(int x1 = 0;x1<n;x1++)
								{
									db.ExecuteSQL_throw(deleteSql) ;
								}
							}
						}
						// The delete is issued only when the row count is positive, so empty
						// tables cost just the count query.
						int rowsCount = returnRowsCount(TempTableName) ;
						if( rowsCount>0)
						{
							// The name is bracket-quoted because it comes from the caller's list
							// and is concatenated into the statement.
							string deleteAllSql = "delete from " + QuoteTableName(TempTableName) ;
							if( !db.ExecuteSQL(deleteAllSql) )
							{
								throw new Exception("执行数据库语句失败") ;
							}
						}
					};
					// Reached only after every listed table succeeded; any throw above skips the
					// commit.
					db.Commit() ;
					return null;
				}
				catch (Exception e) 
				{
			        db.RollBack(e) ;
					return e.Message;
				};
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWithGoodsJinE()
			{
				DBConnect db = base_db.dbFunction;
				// Counts the biz_Goods columns named 金额, comparing names case-insensitively. The
				// ALTER below runs only when that count is one or more.
				int m = db.GetRecordCount("SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'biz_Goods' and upper(Column_Name) =upper('金额' )");
				if(m>=1)
				{
					string sql = "alter table biz_Goods add 金额 decimal(8) default(0)";
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("商品金额字段处理失败") ;
					}
				};
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWithDefaultCustomer()
			{
				DBConnect db = BaseDb();
				// Counts all columns of sys_DefaultCustomer, so the ALTER runs whenever the table
				// exists with at least one column.
				int m = db.GetRecordCount("SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'sys_DefaultCustomer'   ");
				if(m>=1)
				{
					// Adds all nine columns in one statement; a failure throws and aborts the
					// caller's loop.
					string sql = "alter table sys_DefaultCustomer add ListPrice int,Discount int,IsUsed int,QiYongMoney int,ShouldGet int,"
						+ "Comment nvarchar(50),Deposit int,QiYuString nvarchar(50),GetMoney decimal(8)";
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("执行数据库语句失败") ;
					}
				}
				else
				{
					return ;
				};
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWithDefaultCustomerAppend()
			{
				DBConnect db = base_db.dbFunction;
				// Counts columns named DiscountWhenSum in sys_DefaultCustomer. DeleteData calls
				// this before dealWithDefaultCustomer for biz_Customer.
				string sql = "SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'sys_DefaultCustomer' and upper(Column_Name) =upper('DiscountWhenSum' ) ";
				int m = db.GetRecordCount(sql);
				if(m>=1)
				{
					string appendSql = "alter table sys_DefaultCustomer add DiscountWhenSum nvarchar(50),IsAllowMinus nvarchar(50)";
					if(!db.ExecuteSQL(appendSql))
					{
						throw new Exception("执行数据库语句失败") ;
					}
				}
				else
				{
					return ;
				};
			}
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWith商品属性值()
			{
				DBConnect db = base_db.dbFunction;
				// The ALTER runs when sys_ProductProp has any columns. DeleteData calls this
				// helper for both sys_ProductProp and sys_ProductType, so it can run twice in one
				// call if both are listed.
				int m = db.GetRecordCount("SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'sys_ProductProp' ");
				if(m>=1)
				{
					// Adds three parallel groups of ten columns each, prefixed JinCai, KouGong and
					// ZheKou.
					string sql = "alter table sys_ProductProp add "
						+ "JinCaiMoney decimal(8) default(0),JinCaiAutoCacuMemo int default(0),JinCaiAutoCacuMoney int default(0),"
						+ "JinCaiAutoCacuGoldAdd int default(0),JinCaiAutoCacuGoldType int default(0),JinCaiAutoCacuGold int default(0),"
						+ "JinCaiAutoCacuMoneyAdd int default(0),JinCaiAutoCacuMoneyType int default(0),JinCaiAutoCacuMemoTemplet nvarchar(50),"
						+ "JinCaiMemo nvarchar(50),"
						+ "KouGongMoney decimal(8) default(0),KouGongAutoCacuMemo int default(0),KouGongAutoCacuMoney int default(0),"
						+ "KouGongAutoCacuGoldAdd int default(0),KouGongAutoCacuGoldType int default(0),KouGongAutoCacuGold int default(0),"
						+ "KouGongAutoCacuMoneyAdd int default(0),KouGongAutoCacuMoneyType int default(0),KouGongAutoCacuMemoTemplet nvarchar(50),"
						+ "KouGongMemo nvarchar(50),"
						+ "ZheKouMoney decimal(8) default(0),ZheKouAutoCacuMemo int default(0),ZheKouAutoCacuMoney int default(0),"
						+ "ZheKouAutoCacuGoldAdd int default(0),ZheKouAutoCacuGoldType int default(0),ZheKouAutoCacuGold int default(0),"
						+ "ZheKouAutoCacuMoneyAdd int default(0),ZheKouAutoCacuMoneyType int default(0),ZheKouAutoCacuMemoTemplet nvarchar(50),"
						+ "ZheKouMemo nvarchar(50)";
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("执行数据库语句失败") ;
					}
				};
			}

		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWith供应商附加信息()
			{
				DBConnect db = base_db.dbFunction;
				// Runs when biz_Supplier has any columns; the ALTER adds twenty-one columns in one
				// statement.
				int m = db.GetRecordCount("SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'biz_Supplier' ");
				if(m>=1)
				{
					string sql = "alter table biz_Supplier add TriState int,Fax nvarchar(50),Max_L_Discount int,Max_L_LRate int,"
						+ "Max_J_Discount int,Max_J_LRate int,UpdateTime datetime,UpdateUser nvarchar(20),AddTime datetime,"
						+ "AddUser nvarchar(20),DisplayOrder int,DataSecret nvarchar(50),LRate int,Discount int,OtherMoney int,"
						+ "CountMoney int,GetMoney int,LeftMoney int,Deposit int,OldGetDate datetime,LastGetDate datetime";
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("执行数据库语句失败") ;
					}
				};
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWith系统字段()
			{
				DBConnect db = base_db.dbFunction;
				// Triggered by sys_DefaultDep in DeleteData, but it checks and alters
				// sys_Runrecord.
				int m = db.GetRecordCount("SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'sys_Runrecord' ");
				if(m>=1)
				{
					string sql = "alter table sys_Runrecord add UpdateTime datetime,UpdateUser nvarchar(20),AddTime datetime,"
						+ "AddUser nvarchar(20),DataSecret nvarchar(50),TriState int";
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("执行数据库语句失败") ;
					}
				};
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWithBankSet()
			{
				DBConnect db = base_db.dbFunction;
				int m = db.GetRecordCount("SELECT count(*) FROM  INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'sys_Bank' ");
				if(m>=1)
				{
					// The new column is not null, so the default 0 is what fills existing rows.
					string sql = "alter table sys_Bank add isStopUsed bit not null default 0";
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("执行数据库语句失败") ;
					}
				};
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWith_资产金额()
			{
				DBConnect db = base_db.dbFunction;
				string sql = "";
				// The row count is taken from sys_Bank, while the update below targets
				// biz_Customer.
				int m = returnRowsCount("sys_Bank");
				if(m>0)
				{
					sql = "update biz_Customer set AssetMoney=0 where AssetMoney is null" ;
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("客户表中没有资产金额字段") ;
					}
				};
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWith_应收付预收付金额()
			{
				DBConnect db = base_db.dbFunction;
				string sql = "";
				// Each table's null amounts are set to 0 only when that table has rows; an empty
				// biz_Supplier does not stop the biz_Customer update.
				int m = returnRowsCount("biz_Supplier");
				if(m>0)
				{
					sql = "update biz_Supplier set ExpectMoney=0,PayMoney=0 where ExpectMoney is null or PayMoney is null" ;
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("客户表中没有应收付预收付金额字段") ;
					}
				}
				m = returnRowsCount("biz_Customer");
				if(m>0)
				{
					// A row matches when either column is null, and both columns are then set to
					// 0, which also overwrites a non-null value in the other column.
					sql = "update biz_Customer set ExpectMoney=0,PayMoney=0 where ExpectMoney is null or PayMoney is null" ;
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("客户表中没有应收付预收付金额字段") ;
					}
				};
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static void dealWith_顾客应收额置零()
			{
				DBConnect db = base_db.dbFunction;
				string sql = "";
				// DeleteData calls this last for biz_Customer, after the two sys_DefaultCustomer
				// helpers.
				int m = returnRowsCount("biz_Customer");
				if(m>0)
				{
					sql = "update biz_Customer set GetMoney=0 where GetMoney is null" ;
					if(!db.ExecuteSQL(sql))
					{
						throw new Exception("客户表中没有顾客应收额字段") ;
					}
				};
			}
			
/// <summary>
/// 一个返回表的行数的代理方法
/// </summary>
/// <param name="tableName"></param>
/// <returns></returns>
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private static int returnRowsCount(object tableName)
			{
				// The name is cast to string and bracket-quoted, and the count is what
				// GetRecordCount reports for a select over the whole table.
				string sql = "select * from " + QuoteTableName((string)tableName) ;
			    DBConnect db = base_db.dbFunction;
				int ShuLiang = db.GetRecordCount(sql) ;
				return ShuLiang ;
			}

			private static string QuoteTableName(string tableName)
			{
				// Null or empty input is returned unchanged and unquoted.
				if(string.IsNullOrEmpty(tableName))
				{
					return tableName;
				}
				// This is SQL Server bracket quoting: a closing bracket inside the name is
				// doubled, so a]b becomes [a]]b].
				return "[" + tableName.Replace("]", "]]") + "]";
			}

			private static DBConnect BaseDb()
			{
				// Returns the same shared connection accessor the other helpers read directly.
				return base_db.dbFunction;
			}
			
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static string UpdateData16_17()
			{
				return "11" ;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static string UpdateData25_26()
			{
				// Unlike DeleteData, this returns an empty string on success rather than null.
				DBConnect db = base_db.dbFunction;
				db.BeginTransaction() ;
				try 
				{ 
					// The whole upgrade step runs inside this method's transaction and is rolled
					// back if it throws.
					biz_Customer.UpdateDataTo26( ) ;
					db.Commit() ;
					return "" ;
				}
				catch (Exception e) 
				{ 
			        db.RollBack(e) ;
					return e.Message ;
				}
			}
			
			/// <summary>
			/// 将16.22版本的POS销售转换为24版、26版的应收付记录
			/// </summary>
			/// <param name="osPiaoOut"></param>
			/// <returns></returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static string UpdatePOS销售To应付_23To24升级(os_Piao_Out osPiaoOut)
			{ 
				// Every sale is converted within one transaction, so a failure on any one of them
				// rolls back all records written before it.
				DBConnect db0 = base_db.dbFunction;
				db0.BeginTransaction() ;
				try 
				{
					o_YingSF_rec objyingshou=null;
					o_YingSF_rec_detail young=null;
					int SuccessCount = 0;
					o_Piao_Out[] objs=null;
					objs = osPiaoOut.objs;
	      			// An empty array commits at once and returns "". A null array throws inside
	      			// the try and is returned as a message.
	      			for(int i = 0;i<objs.Length;i++)
	      			{
	      				o_Piao_Out obj = objs[i];
								
								objyingshou=new  o_YingSF_rec() ;
								objyingshou.备注 = "";
								objyingshou.付款方式 = obj.付款方式;
								objyingshou.操作员 = obj.操作员;
								objyingshou.收款或付款 = "收" ;
								objyingshou.日期 = obj.日期;
								objyingshou.单位ID = obj.顾客ID;
								objyingshou.金额 = obj.收款额;
								objyingshou.优惠额 =obj.优惠额;
								objyingshou.来源 = "POS销售";
								objyingshou.已红冲 = 0 ;
								// The document number is taken per sale from the sale's date,
								// within the open transaction.
								objyingshou.单据号 = Biz_Common.SelectMaxNum("收款", obj.日期);
								// Reset before each Add, which passes back the new record's ID
								// through the ref parameter; that ID links the detail row below.
								SuccessCount = 0;
							if(biz_YingSF_rec.Add( objyingshou ,ref SuccessCount))
							{
								young = new o_YingSF_rec_detail();
								// The detail row ties the sale's ID to the new receivable record
								// with the same amount and discount.
								young.关联票ID = obj.销售票ID;
								young.付款记录ID = SuccessCount ;
								young.修改金额 = obj.收款额;
								young.修改优惠额 =obj.优惠额;
								if(!biz_YingSF_rec_detail.Add(young))
								{
									throw new Exception("保存应收付记录失败") ;
								}
							}
							else
							{
								throw new Exception("保存应收付记录失败") ;
							}
							
	      			}
					db0.Commit() ;
					// An empty string signals success, and a non-empty one carries the error
					// message.
					string outMessage = "";
					return outMessage;
				}
				catch (Exception e) 
				{
			        db0.RollBack(e) ;
				    string outMessage = e.Message;
					return outMessage ;
				}
			}
			
	}
}
