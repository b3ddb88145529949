/*
 * Builds one o_UsedInfo per row of the DataSet's first table and ignores any other tables.
 */
using System;

namespace Parameters
{
	public class os_UsedInfo
	{
		public o_UsedInfo[] objs;
		public bool isValid;
		
		public os_UsedInfo()
		{
			isValid=false;
		}
		
		public bool Mapping(System.Data.DataSet ds)
		{
			if(ds==null) return false;
			if(ds.Tables.Count>=1)
			{
				// Null, table-less or row-less input returns false and leaves both isValid false
				// and objs unset.
				if(ds.Tables[0].Rows.Count<1) return false;
				isValid=true;
				System.Data.DataTable myTable  = ds.Tables[0];
				objs = new o_UsedInfo[myTable.Rows.Count];
				for(int i=0;i<myTable.Rows.Count;i++)
				{
					objs[i]=new o_UsedInfo();
					objs[i].Mapping(myTable.Rows[i]);
				}
			}
			else
				return false;			
			return true;
		}
	}
}
