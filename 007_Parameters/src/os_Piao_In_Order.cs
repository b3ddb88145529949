/*
 * Converts the first table of a DataSet into an array of o_Piao_In_Order, one per row and in row
 * order. isValid and objs are set only when that table has at least one row; otherwise Mapping
 * returns false and objs stays null.
 */
using System;
using Frame;
using System.Data;

namespace Parameters
{
	#region 订单票对象序列类
	public  class os_Piao_In_Order
	{
		#region 属性定义
		public o_Piao_In_Order[] objs;
		public bool isValid;
		#endregion

		#region 构造函数
		public os_Piao_In_Order()
		{
			isValid =false;
		}
		#endregion

		#region 映射函数
		public bool Mapping(DataSet ds)
		{
			if(ds == null || ds.Tables.Count==0)
				return false;

			DataTable dt = ds.Tables[0];
 
			if ( dt.Rows.Count < 1 )
				return false;

			isValid = true;

			objs = new o_Piao_In_Order[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
				objs[i] = new o_Piao_In_Order();
				objs[i].Mapping(dt.Rows[i]);
			}

			return true;
		}
		#endregion
	}
	#endregion
}
