/*
 * Turns the rows of a DataSet's first table into an array of o_PriceChange objects, with isValid
 * showing whether a mapping succeeded.
 */
using System;
using System.Data;

namespace Parameters
{
	public class os_PriceChange
	{
		public o_PriceChange[] objs;
		public bool isValid;
		public os_PriceChange()
		{
			//构造
			//类内的构造，初始这些表量
			isValid = false;
		}
		public bool Mapping(DataSet ds)//通常只使用第一层,ds.Table[0].Rows
		{
			// A null set, no tables or an empty first table return false and leave objs and
			// isValid as they were.
			if (ds == null) { return false; }
			if (ds.Tables.Count <= 0) { return false; }
			DataTable dt = (DataTable)(ds.Tables[0]);
			if (dt.Rows.Count <= 0) { return false; }
			this.isValid = true;
			objs = new o_PriceChange[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				this.objs[i] = new o_PriceChange();
				this.objs[i].Mapping(dt.Rows[i]);
			}
			return true;
		}
	}
}
