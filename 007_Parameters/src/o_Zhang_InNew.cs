/*
 * Holds one flat record of integer IDs, decimal quantities and prices, strings and two DateTime
 * values, and fills it from an ADO.NET DataRow. The constructor first gives every field a neutral
 * default: 0, an empty string or DateTime.MinValue. Mapping then overwrites only the fields whose
 * column exists in the row's table and holds a non-null value. So a field keeps its default, or
 * whatever it held before, when the row lacks its column or has DBNull there. Numeric and date
 * columns go through their text form and a Parse call, so parsing follows the current culture and
 * a bad value throws partway through.
 */
using System;
using System.Data;
using System.Xml.Serialization;

namespace Parameters
{
    /// <summary>
    /// o_Zhang_InNew 基础属性。
    /// </summary>
    public class o_Zhang_InNew
    {
        /// <summary>
        /// Each private field backs one public property whose getter and setter pass the value
        /// through unchanged, so setting a property neither validates nor triggers anything. A zero
        /// ID after Mapping means the column was absent, was null, or really held 0.
        /// </summary>
        private int _入库帐ID;
        /// <summary>
        /// 入库帐ID
        /// </summary>
        public int 入库帐ID
        {
            get{ return _入库帐ID;}
            set{ _入库帐ID = value;}
        }
        private int _入库票ID;
        /// <summary>
        /// 入库票ID
        /// </summary>
        public int 入库票ID
        {
            get{ return _入库票ID;}
            set{ _入库票ID = value;}
        }
        private int _商品ID;
        /// <summary>
        /// 商品ID
        /// </summary>
        public int 商品ID
        {
            get{ return _商品ID;}
            set{ _商品ID = value;}
        }
        private int _序号;
        /// <summary>
        /// 序号
        /// </summary>
        public int 序号
        {
            get{ return _序号;}
            set{ _序号 = value;}
        }
        /// <summary>
        /// Left at DateTime.MinValue by the constructor, and by Mapping when the 时间 column is
        /// missing or null. Callers can only tell an unset time from a set one by comparing with
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _时间;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime 时间
        {
            get{ return _时间;}
            set{ _时间 = value;}
        }
        private decimal _数量;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal 数量
        {
            get{ return _数量;}
            set{ _数量 = value;}
        }
        private decimal _副数量;
        /// <summary>
        /// 副数量
        /// </summary>
        public decimal 副数量
        {
            get{ return _副数量;}
            set{ _副数量 = value;}
        }
        private decimal _进价;
        /// <summary>
        /// 进价
        /// </summary>
        public decimal 进价
        {
            get{ return _进价;}
            set{ _进价 = value;}
        }
        private decimal _金额;
        /// <summary>
        /// 金额
        /// </summary>
        public decimal 金额
        {
            get{ return _金额;}
            set{ _金额 = value;}
        }
        /// <summary>
        /// String fields start as "" rather than null, so reading 品名 and the other string
        /// properties gives an empty string even when Mapping found no value. Only a caller
        /// assigning null through a property can make one null.
        /// </summary>
        private string _品名;
        /// <summary>
        /// 品名
        /// </summary>
        public string 品名
        {
            get{ return _品名;}
            set{ _品名 = value;}
        }
        private string _规格;
        /// <summary>
        /// 规格
        /// </summary>
        public string 规格
        {
            get{ return _规格;}
            set{ _规格 = value;}
        }
        private string _单位;
        /// <summary>
        /// 单位
        /// </summary>
        public string 单位
        {
            get{ return _单位;}
            set{ _单位 = value;}
        }
        private string _副单位;
        /// <summary>
        /// 副单位
        /// </summary>
        public string 副单位
        {
            get{ return _副单位;}
            set{ _副单位 = value;}
        }
        private decimal _零售价;
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal 零售价
        {
            get{ return _零售价;}
            set{ _零售价 = value;}
        }
        private string _分类编号;
        /// <summary>
        /// 分类编号
        /// </summary>
        public string 分类编号
        {
            get{ return _分类编号;}
            set{ _分类编号 = value;}
        }
        private string _条码;
        /// <summary>
        /// 条码
        /// </summary>
        public string 条码
        {
            get{ return _条码;}
            set{ _条码 = value;}
        }
        private string _批号;
        /// <summary>
        /// 批号
        /// </summary>
        public string 批号
        {
            get{ return _批号;}
            set{ _批号 = value;}
        }
        private string _备注;
        /// <summary>
        /// 备注
        /// </summary>
        public string 备注
        {
            get{ return _备注;}
            set{ _备注 = value;}
        }
        private string _品牌;
        /// <summary>
        /// 品牌
        /// </summary>
        public string 品牌
        {
            get{ return _品牌;}
            set{ _品牌 = value;}
        }
        private string _序列号;
        /// <summary>
        /// 序列号
        /// </summary>
        public string 序列号
        {
            get{ return _序列号;}
            set{ _序列号 = value;}
        }
        private string _帐备注;
        /// <summary>
        /// 帐备注
        /// </summary>
        public string 帐备注
        {
            get{ return _帐备注;}
            set{ _帐备注 = value;}
        }
        /// <summary>
        /// Like 时间, 有效期 stays at DateTime.MinValue unless the row supplies a non-null value that
        /// DateTime.Parse accepts.
        /// </summary>
        private DateTime _有效期;
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime 有效期
        {
            get{ return _有效期;}
            set{ _有效期 = value;}
        }
        private string _商家编码;
        /// <summary>
        /// 商家编码
        /// </summary>
        public string 商家编码
        {
            get{ return _商家编码;}
            set{ _商家编码 = value;}
        }
        private decimal _预警下限;
        /// <summary>
        /// 预警下限
        /// </summary>
        public decimal 预警下限
        {
            get{ return _预警下限;}
            set{ _预警下限 = value;}
        }
        private decimal _默认进价;
        /// <summary>
        /// 默认进价
        /// </summary>
        public decimal 默认进价
        {
            get{ return _默认进价;}
            set{ _默认进价 = value;}
        }
        private decimal _参考售价1;
        /// <summary>
        /// 参考售价1
        /// </summary>
        public decimal 参考售价1
        {
            get{ return _参考售价1;}
            set{ _参考售价1 = value;}
        }
        private decimal _参考售价2;
        /// <summary>
        /// 参考售价2
        /// </summary>
        public decimal 参考售价2
        {
            get{ return _参考售价2;}
            set{ _参考售价2 = value;}
        }
        private decimal _参考售价3;
        /// <summary>
        /// 参考售价3
        /// </summary>
        public decimal 参考售价3
        {
            get{ return _参考售价3;}
            set{ _参考售价3 = value;}
        }
        private decimal _最低限价;
        /// <summary>
        /// 最低限价
        /// </summary>
        public decimal 最低限价
        {
            get{ return _最低限价;}
            set{ _最低限价 = value;}
        }
        /// <summary>
        /// Sets every backing field explicitly. The int, decimal and DateTime values equal the C#
        /// defaults anyway, since default(DateTime) is DateTime.MinValue. The strings are the one
        /// case that differs: they become "" instead of null.
        /// </summary>
        public o_Zhang_InNew()
        {
            _入库帐ID = 0;
            _入库票ID = 0;
            _商品ID = 0;
            _序号 = 0;
            _时间 = DateTime.MinValue;
            _数量 = 0;
            _副数量 = 0;
            _进价 = 0;
            _金额 = 0;
            _品名 = "";
            _规格 = "";
            _单位 = "";
            _副单位 = "";
            _零售价 = 0;
            _分类编号 = "";
            _条码 = "";
            _批号 = "";
            _备注 = "";
            _品牌 = "";
            _序列号 = "";
            _帐备注 = "";
            _有效期 = DateTime.MinValue;
            _商家编码 = "";
            _预警下限 = 0;
            _默认进价 = 0;
            _参考售价1 = 0;
            _参考售价2 = 0;
            _参考售价3 = 0;
            _最低限价 = 0;
        }

        /// <summary>
        /// 映射方法
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Mapping(DataRow dr)
        {
            // Every field follows the same steps: look the column up by name, skip it if the table
            // has no such column, skip it if the cell is DBNull, and otherwise convert and assign.
            // Fields are handled in a fixed order. An exception from any Parse call leaves earlier
            // fields already overwritten and later ones untouched.
            int iColIndex;
            // IndexOf returns -1 for a name the table does not contain. Checking it first avoids
            // the ArgumentException that the DataRow name indexer raises for a column that does
            // not belong to the table.
            iColIndex = dr.Table.Columns.IndexOf("入库帐ID");
            if (iColIndex >= 0)
            {
                // DBNull.Value is the ADO.NET marker for a database NULL. Comparing against it
                // lets a null cell leave the field at its current value instead of being parsed.
                if (dr["入库帐ID"] != DBNull.Value)
                {
                    // The value goes through ToString and int.Parse rather than a cast, so int,
                    // long or string columns all work if the text is a whole number in int range.
                    // For example, "42" gives 42, while "42.0" or "abc" throws FormatException and
                    // a value above Int32.MaxValue throws OverflowException.
                    this._入库帐ID = int.Parse(dr["入库帐ID"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("入库票ID");
            if (iColIndex >= 0)
            {
                if (dr["入库票ID"] != DBNull.Value)
                {
                    this._入库票ID = int.Parse(dr["入库票ID"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("商品ID");
            if (iColIndex >= 0)
            {
                if (dr["商品ID"] != DBNull.Value)
                {
                    this._商品ID = int.Parse(dr["商品ID"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("序号");
            if (iColIndex >= 0)
            {
                if (dr["序号"] != DBNull.Value)
                {
                    this._序号 = int.Parse(dr["序号"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("时间");
            if (iColIndex >= 0)
            {
                if (dr["时间"] != DBNull.Value)
                {
                    // DateTime.Parse reads the text that ToString produced, both under the current
                    // culture, so a DateTime column round-trips except for fractional seconds. The
                    // default format has none, so 10:15:30.250 comes back as 10:15:30. A string
                    // column must hold text the current culture can parse, or FormatException is
                    // thrown.
                    this._时间 = DateTime.Parse(dr["时间"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("数量");
            if (iColIndex >= 0)
            {
                if (dr["数量"] != DBNull.Value)
                {
                    // Decimals also pass through text. A decimal column holding 12.50 becomes
                    // "12.50" and parses back to 12.50. A double column holding 0.1 gives "0.1"
                    // and so an exact decimal 0.1. A double whose text uses exponent notation,
                    // such as 1E-05, is not accepted by decimal.Parse and throws.
                    this._数量 = decimal.Parse(dr["数量"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("副数量");
            if (iColIndex >= 0)
            {
                if (dr["副数量"] != DBNull.Value)
                {
                    this._副数量 = decimal.Parse(dr["副数量"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("进价");
            if (iColIndex >= 0)
            {
                if (dr["进价"] != DBNull.Value)
                {
                    this._进价 = decimal.Parse(dr["进价"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("金额");
            if (iColIndex >= 0)
            {
                if (dr["金额"] != DBNull.Value)
                {
                    // 金额 is read from its own column, not computed from 数量 and 进价. Whatever
                    // relation holds between the three comes only from the row.
                    this._金额 = decimal.Parse(dr["金额"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("品名");
            if (iColIndex >= 0)
            {
                if (dr["品名"] != DBNull.Value)
                {
                    // String columns are copied through ToString with no trimming or length limit,
                    // so surrounding spaces are kept. A non-string column, such as a number, is
                    // stored as its text.
                    this._品名 = dr["品名"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("规格");
            if (iColIndex >= 0)
            {
                if (dr["规格"] != DBNull.Value)
                {
                    this._规格 = dr["规格"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("单位");
            if (iColIndex >= 0)
            {
                if (dr["单位"] != DBNull.Value)
                {
                    this._单位 = dr["单位"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("副单位");
            if (iColIndex >= 0)
            {
                if (dr["副单位"] != DBNull.Value)
                {
                    this._副单位 = dr["副单位"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("零售价");
            if (iColIndex >= 0)
            {
                if (dr["零售价"] != DBNull.Value)
                {
                    // Same text-and-parse conversion as 数量. An empty string in a string-typed
                    // column is not DBNull, so it reaches decimal.Parse and throws
                    // FormatException.
                    this._零售价 = decimal.Parse(dr["零售价"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("分类编号");
            if (iColIndex >= 0)
            {
                if (dr["分类编号"] != DBNull.Value)
                {
                    this._分类编号 = dr["分类编号"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("条码");
            if (iColIndex >= 0)
            {
                if (dr["条码"] != DBNull.Value)
                {
                    this._条码 = dr["条码"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("批号");
            if (iColIndex >= 0)
            {
                if (dr["批号"] != DBNull.Value)
                {
                    this._批号 = dr["批号"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("备注");
            if (iColIndex >= 0)
            {
                if (dr["备注"] != DBNull.Value)
                {
                    this._备注 = dr["备注"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("品牌");
            if (iColIndex >= 0)
            {
                if (dr["品牌"] != DBNull.Value)
                {
                    this._品牌 = dr["品牌"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("序列号");
            if (iColIndex >= 0)
            {
                if (dr["序列号"] != DBNull.Value)
                {
                    this._序列号 = dr["序列号"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("帐备注");
            if (iColIndex >= 0)
            {
                if (dr["帐备注"] != DBNull.Value)
                {
                    this._帐备注 = dr["帐备注"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("有效期");
            if (iColIndex >= 0)
            {
                if (dr["有效期"] != DBNull.Value)
                {
                    // Same DateTime.Parse path as 时间, including the loss of fractional seconds in
                    // the ToString round-trip.
                    this._有效期 = DateTime.Parse(dr["有效期"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("商家编码");
            if (iColIndex >= 0)
            {
                if (dr["商家编码"] != DBNull.Value)
                {
                    this._商家编码 = dr["商家编码"].ToString();
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("预警下限");
            if (iColIndex >= 0)
            {
                if (dr["预警下限"] != DBNull.Value)
                {
                    // 预警下限 and the price fields after it use the same decimal conversion. Each is
                    // mapped independently, and no check ties them to one another or to 进价.
                    this._预警下限 = decimal.Parse(dr["预警下限"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("默认进价");
            if (iColIndex >= 0)
            {
                if (dr["默认进价"] != DBNull.Value)
                {
                    this._默认进价 = decimal.Parse(dr["默认进价"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("参考售价1");
            if (iColIndex >= 0)
            {
                if (dr["参考售价1"] != DBNull.Value)
                {
                    // 参考售价1 to 参考售价3 are three separate columns mapped one after another. A row
                    // with only some of them updates just those fields and keeps the rest at their
                    // earlier values.
                    this._参考售价1 = decimal.Parse(dr["参考售价1"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("参考售价2");
            if (iColIndex >= 0)
            {
                if (dr["参考售价2"] != DBNull.Value)
                {
                    this._参考售价2 = decimal.Parse(dr["参考售价2"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("参考售价3");
            if (iColIndex >= 0)
            {
                if (dr["参考售价3"] != DBNull.Value)
                {
                    this._参考售价3 = decimal.Parse(dr["参考售价3"].ToString());
                }
            }
            iColIndex = dr.Table.Columns.IndexOf("最低限价");
            if (iColIndex >= 0)
            {
                if (dr["最低限价"] != DBNull.Value)
                {
                    // Last field mapped. If this parse throws, every earlier field has already
                    // been overwritten, so a caller that catches the exception holds a partly
                    // updated object.
                    this._最低限价 = decimal.Parse(dr["最低限价"].ToString());
                }
            }
        }
    } // End class o_Zhang_InNew
} // End of namespace Parameters
