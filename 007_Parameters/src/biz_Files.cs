using System.Linq;
using System.Data;

namespace Parameters
{
	/// <summary>
	/// This is biz class for files.
	/// </summary>
	public class biz_Files
	{
		// Constructor
		public biz_Files()
		{
		}
		
		/// <summary>
		/// This method is for adding a file to DB.
		/// </summary>
		/// <param name="obj1">Please assign value to all properties if it has</param>
		/// <returns>return true if success, false for failed</returns>
		public static bool Add(o_Files obj1)
		{
			db_Files objDS = new db_Files();
			bool re = objDS.Insert(obj1);
			return re;
		}
		public static bool Add(o_Files obj1, ref int autoID)
		{
			db_Files objDS = new db_Files();
			bool re = objDS.Insert(obj1, ref autoID);
			return re;
		}

		/// <summary>
		/// This method is for updating a file.
		/// </summary>
		/// <param name="obj1">Please assign value to all properties if it has</param>
		/// <returns>return true if success, false for failed</returns>
		public static bool Modify(o_Files obj1)
		{
			db_Files objDS = new db_Files();
			bool re = objDS.Update(obj1);
			return re;
		}
		public static bool Modify(o_Files obj1, string fieldList)
		{
			db_Files objDS = new db_Files();
			bool re = objDS.Update(obj1, fieldList);
			return re;
		}

		/// <summary>
		/// This method is for deleting a file on DB based FileID.
		/// </summary>
		/// <param name="str_FileID">normal_only</param>
		/// <returns>return true if success, false for failed</returns>
		public static bool Delete(string str_FileID)
		{
			db_Files objDS = new db_Files();
			bool re = objDS.Delete(str_FileID);
			return re;
		}

		/// <summary>
		/// This method is for getting all data from DB
		/// </summary>
		/// <returns>Return value is os_Files, it will return null if mapping failed</returns>
		public static os_Files QueryAll()
		{
			db_Files objDS = new db_Files();
			os_Files objOut;
			DataSet ds = (DataSet)objDS.SelectAll();
			objOut = new os_Files();
			if (!objOut.Mapping(ds))	// If mapping fails there is nothing to return
				return null;
			return objOut;
		}

		/// <summary>
		/// This method is for query a file based on FileID.
		/// </summary>
		/// <param name="str_FileID">normal_only</param>
		/// <returns>Return value is o_Files, it will return null if not found</returns>
		public static o_Files Query_oByID(string str_FileID)
		{
			db_Files objDS = new db_Files();
			DataSet ds = (DataSet)objDS.SelectByID(str_FileID);
			os_Files os_result = new os_Files();
			if (os_result.Mapping(ds))
				return os_result.objs[0];
			return null;
		}

		/// <summary>
		/// This method is for query a file based on condition.
		/// </summary>
		/// <param name="cond">Condition, when use it please start with "where"</param>
		/// <returns>Return value is o_Files, it will return null if not found</returns>
		public static o_Files Query_oByCond(string cond)
		{
			db_Files objDS = new db_Files();
			DataSet ds = (DataSet)objDS.SelectByCond(cond);
			os_Files os_result = new os_Files();
			if (os_result.Mapping(ds))
				return os_result.objs[0];
			return null;
		}

		/// <summary>
		/// This method is for query a file based on condition and return a file value object set
		/// </summary>
		/// <param name="cond">Condition, when use it please start with "where"</param>
		/// <returns>Return value is os_Files, it will return null if no result and mapping failed</returns>
		public static os_Files Query_osByCond(string cond)
		{
			db_Files objDS = new db_Files();
			os_Files os_result;
			DataSet ds = (DataSet)objDS.SelectByCond(cond);
			os_result = new os_Files();
			if (os_result.Mapping(ds))
				return os_result;
			return null;
		}
	}
}
