/*
 * Wraps db_RoleRight calls for role–right links, creating a fresh db_RoleRight per call; Add and
 * SaveIt turn an exception whose biz_Right.GetExceptionNum value equals ErrNum_PRIMARY_KEY into a
 * false result and rethrow any other.
 */
using System;
using System.Data;


namespace Parameters
{
	public class biz_RoleRight
	{
		static int ErrNum_PRIMARY_KEY;
		
        public biz_RoleRight() 
		{
        }
		static biz_RoleRight()
		{
			ErrNum_PRIMARY_KEY = -2147217873;
		}
		
	    public static bool Add(o_RoleRight obj1) 
		{
			bool bRet=false;
			db_RoleRight db = new db_RoleRight();
			
			try
			{
				bRet = db.Insert(obj1);
			}
			catch(Exception e)
			{
				if(biz_Right.GetExceptionNum(e) == ErrNum_PRIMARY_KEY)
					return false;
				else
					throw e;
			}
			
			return bRet;
		}
	    public static bool Modify(o_RoleRight obj1) 
		{
			db_RoleRight db = new db_RoleRight();
			bool bRet = db.Update(obj1);
			return bRet;
		}
	 
	    public static bool Delete(string strRole, string strRight) 
		{
			db_RoleRight db = new db_RoleRight();
			bool bRet = db.Delete(strRole,strRight);
			return bRet;
		}
		
		public static os_RoleRight QueryAll()
		{
			db_RoleRight db = new db_RoleRight();
			DataSet ds = (DataSet)db.SelectAll();
			os_RoleRight objsRet = new os_RoleRight();
			
			// Yields null, not an empty os_RoleRight, when the DataSet is null, has no tables or
			// its first table has no rows.
			if(objsRet.Mapping(ds) != true)
				return null;

			return objsRet;
		}
	
		//Return true if the INSERT or DELETE operates successfully.
		//Otherwise false is returned.
		//bSaveIt true to Insert the right if it does not exist
		//bSaveIt false to Delete the right if it exists
	    public static bool SaveIt(o_RoleRight obj1,bool bSaveIt) 
		{
			bool bRet=false;
			bool bTestRet;
			db_RoleRight db = new db_RoleRight();
			
			// Checked outside the try, so an exception from TestExist propagates without the
			// ErrNum_PRIMARY_KEY filter.
			bTestRet = db.TestExist(obj1);
			
			try
			{
				// Returns false without touching the database when the link is already in the
				// requested state, e.g. bSaveIt true and TestExist true.
				if(bSaveIt == true)
				{
			
					if(bTestRet == false)
						bRet = db.Insert(obj1);
					else
						return false;
				}
				else
				{
					if(bTestRet == true)
						bRet = db.Delete(obj1.角色ID.ToString(),obj1.权限ID.ToString());
					else
						return false;
				}
			}
			catch(Exception e)
			{
				if(biz_Right.GetExceptionNum(e) == ErrNum_PRIMARY_KEY)
					return false ;
				else
					throw e;
			}
			return bRet;
		}
	}
}
