/*
 * Holds one line's values (three integer IDs, a quantity, a price, a remark and a discount) and
 * fills them from a DataRow matched by column name. The constructor sets every field to zero or an
 * empty string, and Mapping then overwrites only the fields whose columns are present and
 * non-null. Other fields keep whatever they held before the call.
 */
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 订单_帐(出)
    /// </summary>
    public class o_Zhang_Out_Order
    {
        private int    _订单帐ID;
        private int    _订单票ID;
        private int    _商品ID;
        private decimal _数量;
        private decimal _售价;
        private string _帐备注;
        private decimal _折扣;
        /// <summary>
        /// 订单帐ID
        /// </summary>
        public int 订单帐ID
        {
            get { return _订单帐ID; }
            set { _订单帐ID = value; }
        }
        /// <summary>
        /// 订单票ID
        /// </summary>
        public int 订单票ID
        {
            get { return _订单票ID; }
            set { _订单票ID = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal 售价
        {
            get { return _售价; }
            set { _售价 = value; }
        }
        /// <summary>
        /// 帐备注
        /// </summary>
        public string 帐备注
        {
            get { return _帐备注; }
            set { _帐备注 = value; }
        }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal 折扣
        {
            get { return _折扣; }
            set { _折扣 = value; }
        }

        /// <summary>
        /// Starting from zero and an empty string means a field with no column, or a DBNull value,
        /// still reads as a usable default. 帐备注 is therefore not null unless set so through its
        /// property.
        /// </summary>
        public o_Zhang_Out_Order()
        {
            this._订单帐ID = 0;
            this._订单票ID = 0;
            this._商品ID = 0;
            this._数量 = 0;
            this._售价 = 0;
            this._帐备注 = "";
            this._折扣 = 0;
        }

        /// <summary>
        /// 通过DataRow映射实体属性
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Mapping(DataRow dr)
        {
            // index serves only as a presence check: IndexOf returns -1 when the table has no
            // column of that name. Values are then read by name, so column order in the table does
            // not matter.
            int index;

            index = dr.Table.Columns.IndexOf("订单帐ID");
            // The value is converted through its string form, so int.Parse throws FormatException
            // on text that is not a whole number, such as "3.5". A row lacking this column leaves
            // the field unchanged.
            if (index >= 0 && dr["订单帐ID"] != System.DBNull.Value) { this._订单帐ID = int.Parse(dr["订单帐ID"].ToString()); }
            index = dr.Table.Columns.IndexOf("订单票ID");
            if (index >= 0 && dr["订单票ID"] != System.DBNull.Value) { this._订单票ID = int.Parse(dr["订单票ID"].ToString()); }
            index = dr.Table.Columns.IndexOf("商品ID");
            if (index >= 0 && dr["商品ID"] != System.DBNull.Value) { this._商品ID = int.Parse(dr["商品ID"].ToString()); }
            index = dr.Table.Columns.IndexOf("数量");
            // decimal.Parse reads the text with the current culture. For example, "12.50" becomes
            // 12.50m where "." is the decimal separator.
            if (index >= 0 && dr["数量"] != System.DBNull.Value) { this._数量 = decimal.Parse(dr["数量"].ToString()); }
            index = dr.Table.Columns.IndexOf("售价");
            if (index >= 0 && dr["售价"] != System.DBNull.Value) { this._售价 = decimal.Parse(dr["售价"].ToString()); }
            index = dr.Table.Columns.IndexOf("帐备注");
            // The remark is kept as text without parsing, so a column of any type maps without a
            // conversion error.
            if (index >= 0 && dr["帐备注"] != System.DBNull.Value) { this._帐备注 = dr["帐备注"].ToString(); }
            index = dr.Table.Columns.IndexOf("折扣");
            if (index >= 0 && dr["折扣"] != System.DBNull.Value) { this._折扣 = decimal.Parse(dr["折扣"].ToString()); }
        }
    }
}
