using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 角色权限对应表 object array
    /// </summary>
    public class os_OperatorRight
    {
        /// <summary>
        /// 角色权限对应表　object array
        /// </summary>
        public os_OperatorRight()
        {
            isValid = false;
        }
        /// <summary>
        /// 角色权限对应表　object array
        /// </summary>
        public o_OperatorRight[] objs;
        /// <summary>
        /// Array Valid
        /// </summary>
        public bool isValid;
        /// <summary>
        /// Mapping DataSet to Object
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            System.Data.DataTable dt = null;
            // On a null, table-less or empty DataSet this returns false, leaving isValid and objs
            // unchanged.
            if ( ds == null )
                return false;
            if ( ds.Tables.Count == 0 )
                return false;
            if (ds.Tables[0].Rows.Count < 1) 
                return false;
            isValid = true;
            // Only the first table is read; any others are ignored.
            dt = ds.Tables[0];
            objs = new o_OperatorRight[dt.Rows.Count];
            int i;
            for ( i = 0; i < dt.Rows.Count; i++ )
                objs[i] = new o_OperatorRight();
            // Objects are filled in row order, so objs[i] matches row i.
            i=0;
            foreach ( DataRow dr in dt.Rows ) {
                objs[i].Mapping(dr); 
                i++;
            }
            return true;
        }
    }
}
