/*
 * Holds one row's values as typed fields behind get/set properties. The constructor sets each
 * field to zero, an empty string or DateTime.MinValue. Mapping then overwrites each field from the
 * DataRow column of the same name, converting through the value's string form.
 */
using System;
namespace Parameters
{
public class o_Zhang_To
{
	private int _调库帐ID;
	private int _调库票ID;
	private int _商品ID;
	private int _序号;
	private DateTime _时间;
	private decimal _数量;
	private decimal _进价;
	private decimal _金额;
	private string _批号;
	private decimal _副数量;
	private string _序列号;
	private int _帐供应商ID;
	public int 调库帐ID
	{
		set{ _调库帐ID=value;}
		get{return _调库帐ID;}
	}
	public int 调库票ID
	{
		set{ _调库票ID=value;}
		get{return _调库票ID;}
	}
	public int 商品ID
	{
		set{ _商品ID=value;}
		get{return _商品ID;}
	}
	public int 序号
	{
		set{ _序号=value;}
		get{return _序号;}
	}
	public DateTime 时间
	{
		set{ _时间=value;}
		get{return _时间;}
	}
	public decimal 数量
	{
		set{ _数量=value;}
		get{return _数量;}
	}
	public decimal 进价
	{
		set{ _进价=value;}
		get{return _进价;}
	}
	public decimal 金额
	{
		set{ _金额=value;}
		get{return _金额;}
	}
	public string 批号
	{
		set{ _批号=value;}
		get{return _批号;}
	}
	public decimal 副数量
	{
		set{ _副数量=value;}
		get{return _副数量;}
	}
	public string 序列号
	{
		set{ _序列号=value;}
		get{return _序列号;}
	}
	public int 帐供应商ID
	{
		set{ _帐供应商ID=value;}
		get{return _帐供应商ID;}
	}
	/// <summary>
	/// These defaults matter because Mapping skips DBNull columns, so those fields keep these
	/// values.
	/// </summary>
	public o_Zhang_To()
	{
		_调库帐ID=0;
		_调库票ID=0;
		_商品ID=0;
		_序号=0;
		_时间=DateTime.MinValue;
		_数量=0;
		_进价=0;
		_金额=0;
		_批号="";
		_副数量=0;
		_序列号="";
		_帐供应商ID=0;
	}
	/// <summary>
	/// Every named column must exist in the row's table, or the indexer throws ArgumentException.
	/// Fields are assigned in order, so a FormatException from a later Parse leaves the earlier
	/// fields already overwritten.
	/// </summary>
	public void Mapping(System.Data.DataRow dr)
	{
		if(dr["调库帐ID"]!=DBNull.Value)
		{
			_调库帐ID=int.Parse(dr["调库帐ID"].ToString());
		}
		if(dr["调库票ID"]!=DBNull.Value)
		{
			_调库票ID=int.Parse(dr["调库票ID"].ToString());
		}
		if(dr["商品ID"]!=DBNull.Value)
		{
			_商品ID=int.Parse(dr["商品ID"].ToString());
		}
		if(dr["序号"]!=DBNull.Value)
		{
			_序号=int.Parse(dr["序号"].ToString());
		}
		if(dr["时间"]!=DBNull.Value)
		{
			// The value passes through DateTime.ToString() with its default format, which has no
			// fractional seconds, so 10:00:00.750 comes back as 10:00:00.
			_时间=DateTime.Parse(dr["时间"].ToString());
		}
		if(dr["数量"]!=DBNull.Value)
		{
			_数量=decimal.Parse(dr["数量"].ToString());
		}
		if(dr["进价"]!=DBNull.Value)
		{
			_进价=decimal.Parse(dr["进价"].ToString());
		}
		if(dr["金额"]!=DBNull.Value)
		{
			_金额=decimal.Parse(dr["金额"].ToString());
		}
		if(dr["批号"]!=DBNull.Value)
		{
			_批号=dr["批号"].ToString();
		}
		if(dr["副数量"]!=DBNull.Value)
		{
			_副数量=decimal.Parse(dr["副数量"].ToString());
		}
		if(dr["序列号"]!=DBNull.Value)
		{
			_序列号=dr["序列号"].ToString();
		}
		if(dr["帐供应商ID"]!=DBNull.Value)
		{
			_帐供应商ID=int.Parse(dr["帐供应商ID"].ToString());
		}
	}
}
}
