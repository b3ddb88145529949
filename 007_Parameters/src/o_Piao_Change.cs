/*
 * Holds one record of fifteen fields, each behind a plain get/set property, and fills it from a
 * DataRow. The constructor gives every field a default: 0 for numbers, an empty string for text,
 * DateTime.MinValue for dates. Mapping then overwrites only the columns whose value is not DBNull,
 * so a null column keeps that default. Because of this, a null ID reads as 0, the same as a stored
 * zero.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Piao_Change
    {

        private Int32 _转换票ID;
        public Int32 转换票ID
        {
            get { return this._转换票ID; }
            set { this._转换票ID = value; }
        }

        private Int32 _商品ID;
        public Int32 商品ID
        {
            get { return this._商品ID; }
            set { this._商品ID = value; }
        }

        private Int32 _仓库ID;
        public Int32 仓库ID
        {
            get { return this._仓库ID; }
            set { this._仓库ID = value; }
        }

        private String _拆分或合并;
        public String 拆分或合并
        {
            get { return this._拆分或合并; }
            set { this._拆分或合并 = value; }
        }

        private DateTime _日期;
        public DateTime 日期
        {
            get { return this._日期; }
            set { this._日期 = value; }
        }

        private DateTime _时间;
        public DateTime 时间
        {
            get { return this._时间; }
            set { this._时间 = value; }
        }

        private String _票号;
        public String 票号
        {
            get { return this._票号; }
            set { this._票号 = value; }
        }

        private String _操作员;
        public String 操作员
        {
            get { return this._操作员; }
            set { this._操作员 = value; }
        }

        private String _经办人;
        public String 经办人
        {
            get { return this._经办人; }
            set { this._经办人 = value; }
        }

        private Decimal _数量;
        public Decimal 数量
        {
            get { return this._数量; }
            set { this._数量 = value; }
        }

        private Decimal _单价;
        public Decimal 单价
        {
            get { return this._单价; }
            set { this._单价 = value; }
        }

        private Decimal _金额;
        public Decimal 金额
        {
            get { return this._金额; }
            set { this._金额 = value; }
        }

        private String _批号;
        public String 批号
        {
            get { return this._批号; }
            set { this._批号 = value; }
        }

        private String _备注;
        public String 备注
        {
            get { return this._备注; }
            set { this._备注 = value; }
        }

        private Int32 _票供应商ID;
        public Int32 票供应商ID
        {
            get { return this._票供应商ID; }
            set { this._票供应商ID = value; }
        }


        /// <summary>
        /// These defaults are what callers see for any column that Mapping finds null, and for
        /// every field if Mapping is never called.
        /// </summary>
        public o_Piao_Change()
        {
            this._转换票ID = 0;
            this._商品ID = 0;
            this._仓库ID = 0;
            this._拆分或合并 = "";
            this._日期 = DateTime.MinValue;
            this._时间 = DateTime.MinValue;
            this._票号 = "";
            this._操作员 = "";
            this._经办人 = "";
            this._数量 = 0;
            this._单价 = 0;
            this._金额 = 0;
            this._批号 = "";
            this._备注 = "";
            this._票供应商ID = 0;

        }

        /// <summary>
        /// Each field is read by its TableField key, and the row's table must contain every one of
        /// these columns, or the indexer throws. Non-string values are turned into text with
        /// ToString and parsed back with the current culture. A value that fails to parse throws
        /// midway, leaving the fields before it already set and the rest unchanged.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // The integer fields go through int.Parse on the text, so a stored 42 becomes "42" and
            // then 42; text with a decimal point, such as "42.0", throws.
            if (dr[TableField.转换票ID] != DBNull.Value) { this._转换票ID = int.Parse(dr[TableField.转换票ID].ToString()); }

            if (dr[TableField.商品ID] != DBNull.Value) { this._商品ID = int.Parse(dr[TableField.商品ID].ToString()); }

            if (dr[TableField.仓库ID] != DBNull.Value) { this._仓库ID = int.Parse(dr[TableField.仓库ID].ToString()); }

            if (dr[TableField.拆分或合并] != DBNull.Value) { this._拆分或合并 = dr[TableField.拆分或合并].ToString(); }

            // 日期 and 时间 are both parsed as full DateTime values, so each keeps whatever date and
            // time parts the stored text carries.
            if (dr[TableField.日期] != DBNull.Value) { this._日期 = DateTime.Parse(dr[TableField.日期].ToString()); }

            if (dr[TableField.时间] != DBNull.Value) { this._时间 = DateTime.Parse(dr[TableField.时间].ToString()); }

            if (dr[TableField.票号] != DBNull.Value) { this._票号 = dr[TableField.票号].ToString(); }

            if (dr[TableField.操作员] != DBNull.Value) { this._操作员 = dr[TableField.操作员].ToString(); }

            if (dr[TableField.经办人] != DBNull.Value) { this._经办人 = dr[TableField.经办人].ToString(); }

            // 数量, 单价 and 金额 are each parsed on their own; none is computed from the others here.
            if (dr[TableField.数量] != DBNull.Value) { this._数量 = decimal.Parse(dr[TableField.数量].ToString()); }

            if (dr[TableField.单价] != DBNull.Value) { this._单价 = decimal.Parse(dr[TableField.单价].ToString()); }

            if (dr[TableField.金额] != DBNull.Value) { this._金额 = decimal.Parse(dr[TableField.金额].ToString()); }

            if (dr[TableField.批号] != DBNull.Value) { this._批号 = dr[TableField.批号].ToString(); }

            if (dr[TableField.备注] != DBNull.Value) { this._备注 = dr[TableField.备注].ToString(); }

            // 票供应商ID is the last column read and follows the same null check and int.Parse path as
            // the other IDs.
            if (dr[TableField.票供应商ID] != DBNull.Value) { this._票供应商ID = int.Parse(dr[TableField.票供应商ID].ToString()); }

        }

    }
}
