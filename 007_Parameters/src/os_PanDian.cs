/*
 * Turns the first table of a DataSet into an array of o_PanDian, one per row in row order, each
 * filled by o_PanDian.Mapping.
 */
using System;
using System.Linq;
using System.Data;
using Frame;

namespace Parameters
{
    public class os_PanDian
    {
        public o_PanDian[] objs;
        public bool isValid;

        public os_PanDian()
        {
            isValid = false;
        }

        public bool Mapping(DataSet ds)
        {
            DataTable dt;
            int i;
            if (ds == null)
            { return false; }
            if (ds.Tables.Count == 0)
            { return false; }
            if (ds.Tables[0].Rows.Count < 1)
            { return false; }
            // isValid is set only after the DataSet has passed all the checks above. An early
            // false return leaves both isValid and objs as they were before the call.
            isValid = true;

            dt = (DataTable)ds.Tables[0];
            objs = new o_PanDian[dt.Rows.Count];
            for (i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_PanDian();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
