/*
 * Holds one points record as eleven private fields, each exposed through a plain get/set property
 * with no checks. The constructor gives every field a zero, empty-string or default-date value.
 * Mapping then overwrites fields from a DataRow column of the same name. os_JiFen_DuiXian.Mapping
 * creates one instance per row of a DataSet's first table and calls Mapping on each.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Parameters{

	/// <summary>
	///o_JiFen_DuiXian 的摘要说明。
	/// 积分兑现的参数类
	/// 本参数类显示了：
	/// 1、 积分兑现的基本操作属性。
	/// 2、 积分兑现与原积分余额的变化特性。
	/// </summary>

	public class o_JiFen_DuiXian   {
		private int _兑现记录ID;     //要实现系统自动增加操作的特性
		private int _顾客ID;
		private DateTime _日期;
		private Decimal _消耗积分;
		private Decimal _积分余额;
		private string _兑现商品;
		private int _兑现商品ID;
		private string _操作员;
		private string _备注;
		private string _积分兑现或积分调整;
		private int _销售票ID;

		public int 兑现记录ID{
			get {
				return (_兑现记录ID);
			}

			set {
				_兑现记录ID = value;
			}
		}
		public int 顾客ID{
			get {
				return (_顾客ID);
			}

			set {
				_顾客ID = value;
			}
		}
		public DateTime 日期{
			get {
				return (_日期);
			}

			set {
				_日期 = value;
			}
		}
		public Decimal 消耗积分{
			get {
				return (_消耗积分);
			}

			set {
				_消耗积分 = value;
			}
		}
		public Decimal 积分余额{
			get {
				return (_积分余额);
			}

			set {
				_积分余额 = value;
			}
		}
		public string 兑现商品{
			get {
				return (_兑现商品);
			}

			set {
				_兑现商品 = value;
			}
		}
		public int 兑现商品ID{
			get {
				return (_兑现商品ID);
			}

			set {
				_兑现商品ID = value;
			}
		}
		public string 操作员{
			get {
				return (_操作员);
			}

			set {
				_操作员 = value;
			}
		}
		public string 备注{
			get {
				return (_备注);
			}

			set {
				_备注 = value;
			}
		}
		public string 积分兑现或积分调整{
			get {
				return (_积分兑现或积分调整);
			}

			set {
				_积分兑现或积分调整 = value;
			}
		}
		public int 销售票ID{
			get {
				return(_销售票ID);
			}

			set{
				_销售票ID=value;
			}
		}

		/// <summary>
		/// Each field gets a default here, so a field whose column is DBNull in Mapping keeps this
		/// value instead of null.
		/// </summary>
		public o_JiFen_DuiXian() {
			//对于需要数据库自动设定标识的ID型字段类型，
			//定义本类时可赋于初值以防止自动生成的调用出错

			this._销售票ID=0;
			this._兑现商品ID = 0;
			this._兑现记录ID = 0;
			this._积分兑现或积分调整 = "";
			this._消耗积分 = 0;
			this._操作员 = "";
			this._备注 = "";
			this._顾客ID = 0;
			this._积分余额 =0;
			this._兑现商品="";
			// new DateTime() equals DateTime.MinValue, midnight on 1 January of year 1.
			this._日期 = new DateTime();
		}

		/// <summary>
		/// 建立实体类的属性与数据行各字段Rows每行数据集的联系
		/// </summary>
		/// <param name="dr">指实体类的DataTable参数类的数据行DataRow]</param>
		public void Mapping(DataRow dr) {

				// Every listed column must exist in the row's table, because the indexer throws
				// for an unknown name. Only DBNull is skipped. For example, a null 备注 cell leaves
				// "" from the constructor, while a 消耗积分 cell of 12.50 becomes the string "12.50"
				// and parses back to 12.50m.
				if (dr["兑现记录ID"] != System.DBNull.Value) {
					this._兑现记录ID = int.Parse(dr["兑现记录ID"].ToString());
				}
				if (dr["顾客ID"] != System.DBNull.Value) {
					this._顾客ID = int.Parse(dr["顾客ID"].ToString());
				}
				if (dr["日期"] != System.DBNull.Value) {
					// The date goes through ToString and DateTime.Parse, so both steps use the
					// current culture's date format.
					this._日期 = DateTime.Parse(dr["日期"].ToString());
				}
				if (dr["消耗积分"] != System.DBNull.Value) {
					this._消耗积分 = decimal.Parse(dr["消耗积分"].ToString());
				}
				if (dr["积分余额"] != System.DBNull.Value) {
					this._积分余额 = decimal.Parse(dr["积分余额"].ToString());
				}
				if (dr["兑现商品"] != System.DBNull.Value) {
					this._兑现商品 = dr["兑现商品"].ToString();
				}
				if (dr["兑现商品ID"] != System.DBNull.Value) {
					this._兑现商品ID = int.Parse(dr["兑现商品ID"].ToString());
				}
				if (dr["操作员"] != System.DBNull.Value) {
					this._操作员 = dr["操作员"].ToString();
				}
				if (dr["备注"] != System.DBNull.Value) {
					this._备注 = dr["备注"].ToString();
				}
				if (dr["积分兑现或积分调整"] != System.DBNull.Value) {
					this._积分兑现或积分调整 = dr["积分兑现或积分调整"].ToString();
				}
				if (dr["销售票ID"] != System.DBNull.Value){
					this._销售票ID=int.Parse(dr["销售票ID"].ToString());
				}
		}

		

	}
}
