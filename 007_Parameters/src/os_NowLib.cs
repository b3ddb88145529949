/*
 * Turns the first table of a DataSet into an array of o_NowLib, one per row in row order, and sets
 * isValid once rows are mapped.
 */
using System;
using System.Data;
namespace Parameters
{
    public class os_NowLib
    {
        public o_NowLib[] objs;
        public bool isValid;
        public os_NowLib() { 
            this.isValid = false; 
        }

        public bool Mapping(DataSet ds)
        {
            // On a null DataSet, a DataSet with no tables or an empty first table, the method
            // returns false and leaves objs and isValid as they were.
            if ((ds == null) || (ds.Tables.Count == 0)  ) return false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count <= 0) return false;
            isValid = true;

            this.objs = new o_NowLib[dt.Rows.Count];
            for (int i = 0; i < this.objs.Length; i++)
            {
                objs[i] = new o_NowLib();
                objs[i].Mapping(dt.Rows[i]);
            }
            
            return true;
        }
    }
}
