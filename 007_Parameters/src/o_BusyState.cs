/*
 * Holds one record with the integer 本机号, the string 功能 and the integer 打开票ID, filled from a
 * DataRow by Mapping; any column that is DBNull keeps the constructor's default of 0 or empty
 * string.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_BusyState
    {          
        private int _本机号;    
        private string _功能;   
        private int _打开票ID;  
      
        /// <summary>
        /// 大写属性
        /// </summary>
        public int 本机号
        {
            get { return _本机号; }
            set { _本机号 = value; }
        }
        /// <summary>
        /// 大写属性
        /// </summary>
        public string 功能
        {
            get { return _功能; }
            set { _功能 = value; }
        }
        /// <summary>
        /// 大写属性
        /// </summary>
        public int 打开票ID
        {
            get { return _打开票ID; }
            set { _打开票ID = value; }
        }

    /// <summary>
    /// These defaults remain for every column Mapping finds null, so 功能 is never null after
    /// construction.
    /// </summary>
    public o_BusyState()
    {
        _本机号 = 0;
        _功能 = "";
        _打开票ID = 0;
    }

       /// <summary>
       /// Each named column must exist in the row's table or the indexer throws; integer columns go
       /// through ToString and int.Parse, so 7 maps to 7 but "3.5" throws FormatException.
       /// </summary>
       public void Mapping(DataRow dr)
        {
            if (dr["本机号"] != DBNull.Value)
           {
               _本机号 = int.Parse(dr["本机号"].ToString());
           }
           
            if (dr["功能"] != DBNull.Value)
           {
               _功能 = dr["功能"].ToString();
           }
           
            if (dr["打开票ID"] != DBNull.Value)
           {
               _打开票ID = int.Parse(dr["打开票ID"].ToString());
           }
           
        }
    }
}
