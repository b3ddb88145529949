/*
 * Builds an array of o_Zhang_To from the first table of a DataSet, one object per row, in row
 * order.
 */
using System;
using System.Data;
namespace Parameters
{
public class os_Zhang_To
{
	public o_Zhang_To[] objs;
	public bool isValid;
	public os_Zhang_To()
	{
		isValid=false;
	}
	/// <summary>
	/// Returns false, leaving objs and isValid unchanged, when ds is null, has no tables, or its
	/// first table has no rows.
	/// </summary>
	public bool Mapping(DataSet ds)
	{
		if(ds==null || ds.Tables.Count<=0)
		{
			return false;
		}
		if(ds.Tables[0].Rows.Count<=0)
		{
			return false;
		}
		else
		{
			isValid=true;
		}
		DataTable dt=ds.Tables[0];
		objs=new o_Zhang_To[dt.Rows.Count];
		for(int i=0;i<dt.Rows.Count;i++)
		{
			objs[i]=new o_Zhang_To();
			objs[i].Mapping(dt.Rows[i]);
		}
		return true;
	}
}
}
