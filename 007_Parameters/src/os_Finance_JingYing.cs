/*
 * Builds an array of row objects from the first table of a DataSet, one element per row in row
 * order, each filled by its own Mapping.
 */
using System;
using System.Data;
using Parameters;

namespace Parameters
{
    public class os_Finance_JingYing
    {
        public o_Finance_JingYing[] objs;
        public bool isValid = false;

        public os_Finance_JingYing()
        {
        }
        public bool Mapping(DataSet ds)
        {
            // Null, tableless or empty input returns false without touching objs or isValid, so
            // values from an earlier successful call stay.
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (ds.Tables[0].Rows.Count < 1) return false;
            isValid = true;
            DataTable dt = ds.Tables[0];
            objs = new o_Finance_JingYing[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Finance_JingYing();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
