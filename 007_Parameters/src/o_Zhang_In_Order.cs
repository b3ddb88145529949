/*
 * Holds one record of six values (three integer IDs, two decimals and a string) and fills them
 * from a DataRow by column name. The constructor sets every field to zero or an empty string, so a
 * field keeps that default whenever Mapping finds its column absent or DBNull. Mapping parses each
 * present value from its string form, so non-numeric text in a numeric column throws a
 * FormatException.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Zhang_In_Order
    {
        
        private int _订单帐ID;

        private int _订单票ID;

        private int _商品ID;

        private decimal _数量;

        private decimal _进价;

        private string _帐备注;

        public int 订单帐ID
        {
            get
            {
                return this._订单帐ID;
            }
            set
            {
                this._订单帐ID = value;
            }
        }

        public int 订单票ID
        {
            get
            {
                return this._订单票ID;
            }
            set
            {
                this._订单票ID = value;
            }
        }

        public int 商品ID
        {
            get
            {
                return this._商品ID;
            }
            set
            {
                this._商品ID = value;
            }
        }

        public decimal 数量
        {
            get
            {
                return this._数量;
            }
            set
            {
                this._数量 = value;
            }
        }

        public decimal 进价
        {
            get
            {
                return this._进价;
            }
            set
            {
                this._进价 = value;
            }
        }

        public string 帐备注
        {
            get
            {
                return this._帐备注;
            }
            set
            {
                this._帐备注 = value;
            }
        }

        /// <summary>
        /// With these defaults 帐备注 is not null after construction, and it stays non-null unless it
        /// is set to null through its property.
        /// </summary>
        public o_Zhang_In_Order()
        {
            this._订单帐ID = 0;
            this._订单票ID = 0;
            this._商品ID = 0;
            this._数量 = 0M;
            this._进价 = 0M;
            this._帐备注 = "";
        }

        /// <summary>
        /// Each column is checked on its own, since IndexOf returns -1 for a missing name. A table
        /// without 进价 leaves _进价 unchanged while the other columns still map, so calling Mapping on
        /// rows from different tables can mix values from both.
        /// </summary>
        public void Mapping(System.Data.DataRow dr)
        {
            if (dr.Table.Columns.IndexOf("订单帐ID") >= 0)
            {
                if (dr["订单帐ID"] != System.DBNull.Value)
                {
                    // The value goes through ToString before int.Parse, so a stored 42 maps to 42,
                    // but text such as "42.5" or a number outside the int range throws.
                    this._订单帐ID = int.Parse(dr["订单帐ID"].ToString());
                }
            }
            if (dr.Table.Columns.IndexOf("订单票ID") >= 0)
            {
                if (dr["订单票ID"] != System.DBNull.Value)
                {
                    this._订单票ID = int.Parse(dr["订单票ID"].ToString());

                }
            }
            if (dr.Table.Columns.IndexOf("商品ID") >= 0)
            {
                if (dr["商品ID"] != System.DBNull.Value)
                {
                    this._商品ID = int.Parse(dr["商品ID"].ToString());

                }
            }
            if (dr.Table.Columns.IndexOf("数量") >= 0)
            {
                if (dr["数量"] != System.DBNull.Value)
                {
                    // ToString and decimal.Parse both use the current culture, so they agree on
                    // the decimal separator.
                    this._数量 = decimal.Parse(dr["数量"].ToString());

                }
            }
            if (dr.Table.Columns.IndexOf("进价") >= 0)
            {
                if (dr["进价"] != System.DBNull.Value)
                {
                    this._进价 = decimal.Parse(dr["进价"].ToString());

                }
            }
            if (dr.Table.Columns.IndexOf("帐备注") >= 0)
            {
                if (dr["帐备注"] != System.DBNull.Value)
                {
                    // Any non-DBNull value is kept as its ToString text, so a numeric value in
                    // this column becomes its string form.
                    this._帐备注 = dr["帐备注"].ToString();

                }
            }
        }

    }
}
