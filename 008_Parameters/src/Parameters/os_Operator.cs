/*
 * Turns the first table of a DataSet into an array of o_Operator objects, one for each row, in row
 * order. Other tables are ignored.
 */
using System;
using System.Data;

namespace Parameters
{
    public class os_Operator
    {
        public os_Operator()
        {
            isValid = false;
        }

        public o_Operator[] objs;

        public bool isValid;

        /// <summary>
        /// Returns false and leaves objs and isValid untouched when the set is null, has no tables,
        /// or its first table has no rows.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if (ds == null || ds.Tables.Count == 0) return false;
            if (ds.Tables[0].Rows.Count<1) return false;

            // isValid is set here before any row is parsed, so a row that throws during parsing
            // still leaves it true.
            isValid = true;

            DataTable dt = ds.Tables[0];

            objs = new o_Operator[dt.Rows.Count];

            for(int i=0;i<objs.Length;i++)
            {
                objs[i] = new o_Operator();
                objs[i].Mapping(dt.Rows[i]);
            }

            return true;
        }
    }
}
