/*
 * Builds an array of o_Piao_To objects from the first table of a DataSet, one per row, each filled
 * by its own Mapping call; isValid turns true once a call finds rows.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace Parameters
{
    public class os_Piao_To
    {
        public o_Piao_To[] objs;
        public bool isValid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public os_Piao_To()
        {
            this.isValid = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Mapping(DataSet ds)
        {
            // A missing DataSet, no tables or an empty first table returns false and leaves objs
            // and isValid unchanged.
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables.Count == 0)
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count < 1)
            {
                return false;
            }
            this.isValid = true;

            DataTable dtcurrent = ds.Tables[0];
            // Index i in objs matches row i.
            this.objs = new o_Piao_To[dtcurrent.Rows.Count];
            for (int i = 0; i < dtcurrent.Rows.Count; i++)
            {
                this.objs[i] = new o_Piao_To();
                this.objs[i].Mapping(dtcurrent.Rows[i]);
            }
            return true;
        }
    }
}
