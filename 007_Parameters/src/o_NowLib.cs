/*
 * Holds one record as typed fields and fills them from a DataRow. The constructor sets every field
 * to zero, an empty string or DateTime.MinValue. Mapping then overwrites only the fields whose
 * columns are not DBNull, converting each value through ToString and Parse.
 */
using System;
using System.Data;
namespace Parameters
{
    public class o_NowLib
    {
        private int    _库存ID;       
        private int    _商品ID;      
        private int    _仓库ID;       
        private string _批号;        
        private decimal _进价;        
        private decimal _数量;        
        private DateTime _入库日期;      
        private DateTime _销完日期;      
        private string _备注;        
        private decimal _副数量;       
        private string _序列号;       
        private DateTime _有效期;       
        private int    _供应商ID;      
        /// <summary>
        /// 出库前要计算的库存销售成本
        /// </summary>
        public string obj_对出前立即要计算的库存销售成本;
        public int    库存ID
        {
            get { return this._库存ID; }
            set { this._库存ID = value; }
        }
        public int    商品ID
        {
            get { return this._商品ID; }
            set { this._商品ID = value; }
        }
        public int    仓库ID
        {
            get { return this._仓库ID; }
            set { this._仓库ID = value; }
        }
        public string 批号
        {
            get { return this._批号; }
            set { this._批号 = value; }
        }
        public decimal 进价
        {
            get { return this._进价; }
            set { this._进价 = value; }
        }
        public decimal 数量
        {
            get { return this._数量; }
            set { this._数量 = value; }
        }
        public DateTime 入库日期
        {
            get { return this._入库日期; }
            set { this._入库日期 = value; }
        }
        public DateTime 销完日期
        {
            get { return this._销完日期; }
            set { this._销完日期 = value; }
        }
        public string 备注
        {
            get { return this._备注; }
            set { this._备注 = value; }
        }
        public decimal 副数量
        {
            get { return this._副数量; }
            set { this._副数量 = value; }
        }
        public string 序列号
        {
            get { return this._序列号; }
            set { this._序列号 = value; }
        }
        public DateTime 有效期
        {
            get { return this._有效期; }
            set { this._有效期 = value; }
        }
        public int    供应商ID
        {
            get { return this._供应商ID; }
            set { this._供应商ID = value; }
        }
        /// <summary>
        /// DateTime cannot be null, so MinValue marks an unset date, and zero or an empty string
        /// marks other unset fields; after mapping, a DBNull column cannot be told apart from a
        /// stored zero, empty or MinValue value.
        /// </summary>
        public o_NowLib()
        {
            this._库存ID = 0;
            this._商品ID = 0;
            this._仓库ID = 0;
            this._批号 = "";
            this._进价 = 0;
            this._数量 = 0;
            this._入库日期 = DateTime.MinValue;
            this._销完日期 = DateTime.MinValue;
            this._备注 = "";
            this._副数量 = 0;
            this._序列号 = "";
            this._有效期 = DateTime.MinValue;
            this._供应商ID = 0;
                
        }

        /// <summary>
        /// The row must have all thirteen columns under these exact names, or the indexer throws. A
        /// column that is DBNull leaves its field unchanged, so on a reused instance it keeps the
        /// value from an earlier row rather than its default.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // The integer columns must give text with no fraction part: a decimal value 3.00
            // becomes "3.00", and int.Parse throws FormatException on it.
            if (dr[@"库存ID"] !=DBNull.Value) this._库存ID = int.Parse(dr[@"库存ID"].ToString());
            if (dr[@"商品ID"] !=DBNull.Value) this._商品ID = int.Parse(dr[@"商品ID"].ToString());
            if (dr[@"仓库ID"] !=DBNull.Value) this._仓库ID = int.Parse(dr[@"仓库ID"].ToString());
            if (dr[@"批号"] !=DBNull.Value) this._批号 = dr[@"批号"].ToString();
            if (dr[@"进价"] !=DBNull.Value) this._进价 = decimal.Parse(dr[@"进价"].ToString());
            if (dr[@"数量"] !=DBNull.Value) this._数量 = decimal.Parse(dr[@"数量"].ToString());
            // Going through ToString drops sub-second precision, since the default format stops at
            // seconds; 10:15:30.750 comes back as 10:15:30.
            if (dr[@"入库日期"] !=DBNull.Value) this._入库日期 = DateTime.Parse(dr[@"入库日期"].ToString());
            if (dr[@"销完日期"] !=DBNull.Value) this._销完日期 = DateTime.Parse(dr[@"销完日期"].ToString());
            if (dr[@"备注"] !=DBNull.Value) this._备注 = dr[@"备注"].ToString();
            if (dr[@"副数量"] !=DBNull.Value) this._副数量 = decimal.Parse(dr[@"副数量"].ToString());
            if (dr[@"序列号"] !=DBNull.Value) this._序列号 = dr[@"序列号"].ToString();
            if (dr[@"有效期"] !=DBNull.Value) this._有效期 = DateTime.Parse(dr[@"有效期"].ToString());
            if (dr[@"供应商ID"] !=DBNull.Value) this._供应商ID = int.Parse(dr[@"供应商ID"].ToString());
           
        }
    }
}
