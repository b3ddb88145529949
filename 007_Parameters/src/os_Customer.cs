using System;
using System.Linq;
using System.Data;

namespace Parameters
{
	/// <summary>
	/// This class is for storing a set of o_Customer
	/// </summary>
	public class os_Customer
	{
		// Public Variable Area
		public o_Customer[] objs;
		public bool isValid;
		
		public os_Customer()
		{
			isValid = false;
		}

		// Method Area
		/// <summary>
		/// Mapping from DataSet to o_Customer
		/// </summary>
		public bool Mapping(DataSet ds)
		{
			DataTable dt;

			if (ds == null)
				return false;
			if (ds.Tables.Count == 0)
				return false;

			dt = ds.Tables[0];

			if (dt.Rows.Count < 1)
			{
				return false;
			}
			else
			{
				isValid = true;
				objs = new o_Customer[dt.Rows.Count];
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					objs[i] = new o_Customer();
					objs[i].Mapping(dt.Rows[i]);
				}
			}
			return true;
		}
	}
}
