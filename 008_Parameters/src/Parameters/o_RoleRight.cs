/*
 * Holds one role–right row as o_RoleRight and the rows of a DataSet's first table as an
 * os_RoleRight array, filled by the two Mapping methods.
 */
using System;
using System.Data;

namespace Parameters
{
	public class o_RoleRight
	{
		private int _角色ID;
		private int _权限ID;
		private string _权限值;
			
		
		public int 角色ID
		{
			get{return _角色ID;}
			set{ _角色ID= value;}
		}
		public int 权限ID
		{
			get{return _权限ID;}
			set{ _权限ID= value;}
		}
		public string 权限值
		{
			get{return _权限值;}
			set{ _权限值= value;}
		}
		
        public o_RoleRight() 
		{
			角色ID = 0;
			权限ID = 0;
			权限值 = "";
        }
		
        public void Mapping(DataRow dr)
        {
			// DBNull columns are skipped, keeping the constructor defaults 0, 0 and ""; a
			// non-numeric id makes int.Parse throw.
			if(dr["角色ID"]!=System.DBNull.Value)	
				角色ID = int.Parse(dr["角色ID"].ToString());
			if(dr["权限ID"]!=System.DBNull.Value)	
				权限ID = int.Parse(dr["权限ID"].ToString());
			if(dr["权限值"]!=System.DBNull.Value)	
				权限值 = dr["权限值"].ToString();
        }
	}
	
	public class os_RoleRight 
	{
		public o_RoleRight[] objs;
		public bool isValid;

        public os_RoleRight()
        {
            isValid = false;
        }
		public bool Mapping(DataSet ds)
		{
			DataTable dt;
			int i;

			if ( ds == null ) return false;
            if (ds.Tables.Count == 0) return false;
            // On any early false return isValid stays false and objs stays null.
            if (ds.Tables[0].Rows.Count < 1) return false;
			
			isValid = true;
			dt = ds.Tables[0];
			
			// The array is sized and filled with empty objects first, then the foreach fills them
			// in row order.
			objs = new o_RoleRight[dt.Rows.Count] ;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_RoleRight();
            }
			
			i = 0;
			foreach (DataRow dr in dt.Rows)
			{
				objs[i].Mapping(dr);				
				i++;
			}
			return true;
		}
	}
}
