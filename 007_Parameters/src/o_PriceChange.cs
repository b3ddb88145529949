using System;
using System.Windows.Forms;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// o_PriceChange的摘要说明。
    /// </summary>
    public class o_PriceChange
    {        
        //--私有成员
        private int _调价记录ID;
        private int _商品ID;
        private string _操作员;
        private DateTime _日期;
        private DateTime _时间;
        private decimal _当时金额;
        private decimal _当时数量;
        private decimal _调前进价;
        private decimal _调后进价;
        private string _备注;
        //--属性
        /// <summary> 
        /// 调价记录ID PriceChangeID
        /// </summary>
        public int 调价记录ID{get{return this._调价记录ID;} set{this._调价记录ID=value;}}
        /// <summary> 
        /// 商品ID ProductID
        /// </summary>
        public int 商品ID{get{return this._商品ID;} set{this._商品ID=value;}}
        /// <summary> 
        /// 操作员 Operator
        /// </summary>
        public string 操作员{get{return this._操作员;} set{this._操作员=value;}}
        /// <summary> 
        /// 日期 GDate
        /// </summary>
        public DateTime 日期{get{return this._日期;} set{this._日期=value;}}
        /// <summary> 
        /// 时间 GTime
        /// </summary>
        public DateTime 时间{get{return this._时间;} set{this._时间=value;}}
        /// <summary> 
        /// 当时金额 Amount
        /// </summary>
        public decimal 当时金额{get{return this._当时金额;} set{this._当时金额=value;}}
        /// <summary> 
        /// 当时数量 Units
        /// </summary>
        public decimal 当时数量{get{return this._当时数量;} set{this._当时数量=value;}}
        /// <summary> 
        /// 调前进价 BeforePrice
        /// </summary>
        public decimal 调前进价{get{return this._调前进价;} set{this._调前进价=value;}}
        /// <summary> 
        /// 调后进价 AfterPrice
        /// </summary>
        public decimal 调后进价{get{return this._调后进价;} set{this._调后进价=value;}}
        /// <summary> 
        /// 备注 NOTE
        /// </summary>
        public string 备注{get{return this._备注;} set{this._备注=value;}}		
       
        /// <summary>
        /// 构造函数
        /// </summary>
        public o_PriceChange()
        {
            // Defaults stand in for a missing value: zero for IDs and amounts, empty strings for
            // text, and DateTime.MinValue for dates.
            this._调价记录ID=0;
            this._商品ID=0;
            this._操作员="";
            this._日期=System.DateTime.MinValue;
            this._时间=System.DateTime.MinValue;
            this._当时金额=0;
            this._当时数量=0;
            this._调前进价=0;
            this._调后进价=0;
            this._备注="";
        }//-----end of Constructor
        /// <summary>
        /// 映射函数
        /// </summary>
        public void Mapping(DataRow dr)
        {           
            // A null row leaves every field at its constructor default without throwing.
            if(dr!=null)
            {
                // Each column is read only when it is not DBNull, so a null column keeps its
                // default instead of failing the parse.
                if (dr["调价记录ID"] != DBNull.Value) this._调价记录ID = int.Parse(dr["调价记录ID"].ToString());
                if (dr["商品ID"] != DBNull.Value) this._商品ID = int.Parse(dr["商品ID"].ToString());
                if (dr["操作员"] != DBNull.Value) this._操作员 = dr["操作员"].ToString();
                // Values go through ToString and then Parse, so the result depends on the current
                // culture; a format the culture cannot read throws a FormatException.
                if (dr["日期"] != DBNull.Value) this._日期 = DateTime.Parse(dr["日期"].ToString());
                // 日期 and 时间 are both stored as full DateTime values, each parsed from its own
                // column.
                if (dr["时间"] != DBNull.Value) this._时间 = DateTime.Parse(dr["时间"].ToString());
                // Decimal columns are parsed from text too, so a culture whose decimal separator
                // differs from the stored text can misread or reject the value.
                if (dr["当时金额"] != DBNull.Value) this._当时金额 = decimal.Parse(dr["当时金额"].ToString());
                if (dr["当时数量"] != DBNull.Value) this._当时数量 = decimal.Parse(dr["当时数量"].ToString());
                if (dr["调前进价"] != DBNull.Value) this._调前进价 = decimal.Parse(dr["调前进价"].ToString());
                if (dr["调后进价"] != DBNull.Value) this._调后进价 = decimal.Parse(dr["调后进价"].ToString());
                if (dr["备注"] != DBNull.Value) this._备注 = dr["备注"].ToString();
            }//-end of if
        }//----end of Method Mapping       
    }//--end of Class
}//---end of NameSpace
