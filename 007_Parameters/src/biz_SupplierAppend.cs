/*
 * Static wrappers that each create a new db_SupplierAppend, hand it an o_SupplierAppend, key or
 * condition string, and return its result. The query methods map the returned DataSet into an
 * os_SupplierAppend and return null when Mapping reports failure.
 */
namespace Parameters
{
	public  class biz_SupplierAppend
	{
		public biz_SupplierAppend()
		{
		}

		

		/// <summary>
		/// Returns Insert's bool unchanged; nothing is kept between calls.
		/// </summary>
		public static bool Add(o_SupplierAppend obj1)
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			bool b = db1.Insert(obj1);
			return b;
		}

		public static bool Modify(o_SupplierAppend obj1)
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			bool b = db1.Update(obj1);
			return b;
		}

		public static bool Delete(string str_信息ID )
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			bool b = db1.Delete(str_信息ID);
			return b;
		}

		public static os_SupplierAppend QueryAll()
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			// The as cast gives null when SelectAll returns something other than a DataSet, and
			// that null is what Mapping receives.
			System.Data.DataSet ds = db1.SelectAll() as System.Data.DataSet;
			os_SupplierAppend os1 = new  os_SupplierAppend();
			bool b=os1.Mapping(ds);
			if(!b)
			{
				return null;
			}
			else
			{
				return os1;
			}
		}

		public static o_SupplierAppend Query_oByID(string str_信息ID )
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			System.Data.DataSet ds = db1.SelectByID(str_信息ID) as System.Data.DataSet;
			os_SupplierAppend os1 = new  os_SupplierAppend();
			bool b=os1.Mapping(ds);
			if(!b)
			{
				return null;
			}
			else
			{
				// Only the first mapped object is returned, even if several were mapped.
				return os1.objs[0];
			}
		}

		public static o_SupplierAppend Query_oByCond(string cond)
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			System.Data.DataSet ds = db1.SelectByCond(cond) as System.Data.DataSet;
			os_SupplierAppend os1 = new  os_SupplierAppend();
			bool b=os1.Mapping(ds);
			if(!b)
			{
				return null;
			}
			else
			{
				return os1.objs[0];
			}
		}

		/// <summary>
		/// Same query as Query_oByCond but returns the whole mapped collection.
		/// </summary>
		public static os_SupplierAppend Query_osByCond(string cond)
		{
			db_SupplierAppend db1 = new  db_SupplierAppend();
			System.Data.DataSet ds = db1.SelectByCond(cond) as System.Data.DataSet;
			os_SupplierAppend os1 = new  os_SupplierAppend();
			bool b=os1.Mapping(ds);
			if(!b)
			{
				return null;
			}
			else
			{
				return os1;
			}
		}
	}
}
