/*
 * Holds one record in plain fields behind pass-through properties. The constructor gives each
 * field a default, and Mapping can then overwrite them from a DataRow. Mapping copies a column
 * only when the row's table has a column of that name and its value is not DBNull, so missing or
 * null columns keep the defaults (0, DateTime.MinValue, empty string). Each value is converted by
 * turning the cell into text with ToString and parsing that text back into the field's type.
 */
using System;
using System.Data;
using Frame;

namespace Parameters
{
    /// <summary>
    /// 盘点记录
    /// </summary>
    public class o_PanDian
    {
        /// <summary>盘点方式: 盘点, 货位盘点, 巡检</summary>
        public const string PanDian = "盘点";
        public const string HuoWei = "货位";
        public const string XunJian = "巡检";
        private int _盘点ID;
        private DateTime _开始日期;
        private DateTime _完成日期;
        private decimal _差异数量;
        private decimal _差异金额;
        private int _盘点结束;
        private string _备注;
        private int _区分批号;
        private int _区分供应商;

        #region 供外部使用的属性
        public int 盘点ID
        {
            get { return _盘点ID; }
            set { _盘点ID = value; }
        }
        public DateTime 开始日期
        {
            get { return _开始日期; }
            set { _开始日期 = value; }
        }
        public DateTime 完成日期
        {
            get { return _完成日期; }
            set { _完成日期 = value; }
        }
        public decimal 差异数量
        {
            get { return _差异数量; }
            set { _差异数量 = value; }
        }
        public decimal 差异金额
        {
            get { return _差异金额; }
            set { _差异金额 = value; }
        }
        public int 盘点结束
        {
            get { return _盘点结束; }
            set { _盘点结束 = value; }
        }
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
        public int 区分批号
        {
            get { return _区分批号; }
            set { _区分批号 = value; }
        }
        public int 区分供应商
        {
            get { return _区分供应商; }
            set { _区分供应商 = value; }
        }
        #endregion

        #region 构造函数
        public o_PanDian()
        {
            _盘点ID = 0;
            // DateTime.MinValue stands for a date that was never filled in, since a DateTime
            // cannot be null; Mapping leaves it in place when the column is missing or DBNull.
            _开始日期 = DateTime.MinValue;
            _完成日期 = DateTime.MinValue;
            _差异数量 = 0;
            _差异金额 = 0;
            _盘点结束 = 0;
            _备注 = "";
            _区分批号 = 0;
            _区分供应商 = 0;
        }
        #endregion

        #region 从DataRow数据集映射实体类
        /// <summary>
        /// 从DataRow数据集映射实体类
        /// </summary>
        /// <param name="dr">数据集</param>
        public void Mapping(DataRow dr)
        {
            // itemIndex is reused for every column, and a value below zero means the table has no
            // column of that name. The && tests the index first because looking up an unknown
            // column name on a DataRow throws.
            int itemIndex;

            #region 映射数据
            itemIndex = dr.Table.Columns.IndexOf("盘点ID");
            if (itemIndex >= 0 && dr["盘点ID"] != DBNull.Value)
            {
                // Because the cell goes through ToString, any column type whose text reads as a
                // whole number works: an Int64 cell holding 42 becomes 42. Text that is not an
                // int, such as "4.5", throws FormatException and ends the mapping, and fields
                // assigned before that point keep their new values.
                _盘点ID = int.Parse( dr["盘点ID"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("开始日期");
            if (itemIndex >= 0 && dr["开始日期"] != DBNull.Value)
            {
                // DateTime.Parse reads the text under the current culture, the same culture that
                // ToString used to write it.
                _开始日期 = DateTime.Parse(dr["开始日期"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("完成日期");
            if (itemIndex >= 0 && dr["完成日期"] != DBNull.Value)
            {
                _完成日期 = DateTime.Parse(dr["完成日期"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("差异数量");
            if (itemIndex >= 0 && dr["差异数量"] != DBNull.Value)
            {
                // decimal.Parse keeps fractions and signs, so a cell of -3.50 becomes -3.50m; 差异金额
                // below is read the same way.
                _差异数量 = decimal.Parse(dr["差异数量"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("差异金额");
            if (itemIndex >= 0 && dr["差异金额"] != DBNull.Value)
            {
                _差异金额 = decimal.Parse(dr["差异金额"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("盘点结束");
            if (itemIndex >= 0 && dr["盘点结束"] != DBNull.Value)
            {
                _盘点结束 = int.Parse(dr["盘点结束"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("备注");
            if (itemIndex >= 0 && dr["备注"] != DBNull.Value)
            {
                // 备注 needs no parsing, and a DBNull cell leaves the constructor's empty string
                // rather than null.
                _备注 = dr["备注"].ToString();
            }

            itemIndex = dr.Table.Columns.IndexOf("区分批号");
            if (itemIndex >= 0 && dr["区分批号"] != DBNull.Value)
            {
                _区分批号 = int.Parse( dr["区分批号"].ToString());
            }

            itemIndex = dr.Table.Columns.IndexOf("区分供应商");
            if (itemIndex >= 0 && dr["区分供应商"] != DBNull.Value)
            {
                _区分供应商 = int.Parse(dr["区分供应商"].ToString());
            }
            #endregion
        }
        #endregion 从DataRow数据集映射实体类
    }
}
