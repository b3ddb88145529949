/*
 * Holds one customer type record (an integer ID, a name, a decimal discount and a remark) and
 * fills it from a DataRow. The constructor sets defaults, and Mapping then overwrites only the
 * fields whose columns are not DBNull.
 */
using System;
using System.Data;
namespace Parameters
{
    public class o_CustomerType
    {
        /// <summary>
        /// 基础类,生成时间：2015-05-05 16:39:39
        /// </summary>
        #region 变量定义,生成时间：2015-05-05 16:39:39
        private int _顾客类型ID;
        private string _类型名称;
        private decimal _折扣;
        private string _备注;
        #endregion
        #region 属性定义,生成时间：2015-05-05 16:39:39
        public int 顾客类型ID
        {
            get { return _顾客类型ID; }
            set {  _顾客类型ID=value;}
        }
        public string 类型名称
        {
            get { return _类型名称; }
            set {  _类型名称=value;}
        }
        public decimal 折扣
        {
            get { return _折扣; }
            set {  _折扣=value;}
        }
        public string 备注
        {
            get { return _备注; }
            set {  _备注=value;}
        } 
		#endregion
        #region 构造函数,生成时间：2015-05-05 16:39:39
        /// <summary>
        /// Strings start empty rather than null, so a field whose column is DBNull after Mapping
        /// still reads as 0 or "".
        /// </summary>
        public o_CustomerType()
        {
           _顾客类型ID=0;
           _类型名称="";
           _折扣=0;
           _备注="";
        } 
		#endregion
        #region 方法定义
        /// <summary>
        /// 映射函数,生成时间：2015-05-05 16:39:39
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // The row's table must have each of the four columns or the indexer throws; a DBNull
            // value leaves the field's earlier value in place.
            if (dr["顾客类型ID"] != DBNull.Value)
            {
                // The value goes through its text and int.Parse, so text that is not an integer
                // throws instead of being skipped.
                _顾客类型ID = int.Parse(dr["顾客类型ID"].ToString());
            }
            if (dr["类型名称"] != DBNull.Value)
            {
                _类型名称 = dr["类型名称"].ToString();
            }
            if (dr["折扣"] != DBNull.Value)
            {
                // decimal.Parse reads the text with the current culture's number format.
                _折扣 = decimal.Parse(dr["折扣"].ToString());
            }
            if (dr["备注"] != DBNull.Value)
            {
                _备注 = dr["备注"].ToString();
            }
        }
		#endregion 
    }
}
