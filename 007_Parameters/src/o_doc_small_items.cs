/*
 * Holds one small-items record in memory: an integer MainID, three text fields and an integer
 * order field, each behind a plain property. The constructor runs the optional partial init hook,
 * then sets every field to zero or an empty string, so a new object holds no null text. Mapping
 * copies values from a DataRow and keeps the current value for any DBNull column.
 */
using System;
using System.Data;

namespace Parameters
{
    public partial class o_doc_small_items
    {

        private Int32 _MainID;
        public Int32 MainID
        {
            get { return _MainID; }
            set { _MainID = value; }
        }

        private String _类别;
        public String 类别
        {
            get { return _类别; }
            set { _类别 = value; }
        }

        private String _名称;
        public String 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }

        private Int32 _序号;
        public Int32 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }

        private String _备注;
        public String 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }

        partial void doInit();

        public o_doc_small_items()
        {
            // The hook runs before the defaults below, so any field values it sets are
            // overwritten.
            doInit();
            MainID = 0;
            类别 = "";
            名称 = "";
            序号 = 0;
            备注 = "";
        }

        public void Mapping(DataRow dr)
        {
            if (dr["MainID"] != System.DBNull.Value)
            {
                // Parsing goes through the string form, so a non-integer or out-of-range value
                // throws instead of mapping.
                MainID = int.Parse(dr["MainID"].ToString());
            }
            if (dr["类别"] != System.DBNull.Value)
            {
                类别 = dr["类别"].ToString();
            }
            if (dr["名称"] != System.DBNull.Value)
            {
                名称 = dr["名称"].ToString();
            }
            if (dr["序号"] != System.DBNull.Value)
            {
                序号 = int.Parse(dr["序号"].ToString());
            }
            if (dr["备注"] != System.DBNull.Value)
            {
                备注 = dr["备注"].ToString();
            }
        }
    }
}
