using System;
using System.Data;
using System.Data.SqlClient;

namespace Parameters
{
	/// <summary>
	/// os_JiFen_DuiXian 的摘要说明。
	/// </summary>
	public class os_JiFen_DuiXian
	{
		/// <summary>
		/// 积分兑现参数类的实体类数组
		/// </summary>
		public o_JiFen_DuiXian[] objs;

		/// <summary>
		/// 查询输出参数是否有效
		/// </summary>
		public bool isValid;

		/// <summary>
		/// 初始化
		/// </summary>
		public os_JiFen_DuiXian()
		{
			isValid = false;
		}

		/// <summary>
		/// 接收数据集中的数据，一维视图表示数组尺寸进行实体类与数据项的赋值处理
		/// </summary>
		/// <param name="ds">数据行状集</param>
		/// <returns>是否阐述成功？</returns>
		public bool Mapping(DataSet ds)
		{
			if (ds == null){
				return false;
			}
			if (ds.Tables.Count==0||(ds.Tables[0]).Rows.Count<1)
			{
				return false;
			}
			// isValid becomes true only after the empty checks pass; a failed call leaves it and
			// objs as they were.
			isValid = true;
			DataTable dt=ds.Tables[0];
			// The array length equals the row count, so objs[i] matches dt.Rows[i].
			objs=new o_JiFen_DuiXian[dt.Rows.Count];
			for (int i=0;i<dt.Rows.Count;i++)
			{
				objs[i]=new o_JiFen_DuiXian();
				objs[i].Mapping(dt.Rows[i]);
			}
			return true;
		}
	}
}
