/*
 * Holds one stock-count detail record and fills it from a database DataRow. The constructor sets
 * the numeric fields to 0 and the strings to "", so any field that Mapping skips keeps that
 * default. Mapping looks up each column by name and copies it only when the column exists and its
 * value is not DBNull, parsing numbers from their string form. 是否清空 is set by neither the
 * constructor nor Mapping, so it stays false until a caller assigns it.
 */
using System;

namespace Parameters
{
    public class o_PanDianDetail
    {
        /// <summary>盘点批ID的列名</summary>
        public const string ProName_盘点批ID = "盘点批ID";
        /// <summary>盘点明细的表名</summary>
        public string TableName { get { return "db_PanDianDetail"; } }
        private int _盘点明细ID;
        private int _盘点批ID;
        private int _商品ID;
        private string _批号;
        private decimal _库存数量;
        private decimal _盘点数量;
        private decimal _差异数量;
        private string _操作员;
        private int _供应商ID;
        /// <summary>
        /// No database column feeds this field, and the constructor does not set it, so it starts
        /// at the bool default false.
        /// </summary>
        private bool _是否清空;
        /// <summary>
        /// 盘点明细ID
        /// </summary>
        public int 盘点明细ID
        {
            get { return _盘点明细ID; }
            set { _盘点明细ID = value; }
        }
        /// <summary>
        /// 盘点批ID
        /// </summary>
        public int 盘点批ID
        {
            get { return _盘点批ID; }
            set { _盘点批ID = value; }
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
        /// 批号
        /// </summary>
        public string 批号
        {
            get { return _批号; }
            set { _批号 = value; }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal 库存数量
        {
            get { return _库存数量; }
            set { _库存数量 = value; }
        }
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal 盘点数量
        {
            get { return _盘点数量; }
            set { _盘点数量 = value; }
        }
        /// <summary>
        /// 差异数量
        /// </summary>
        public decimal 差异数量
        {
            get { return _差异数量; }
            set { _差异数量 = value; }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string 操作员
        {
            get { return _操作员; }
            set { _操作员 = value; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int 供应商ID
        {
            get { return _供应商ID; }
            set { _供应商ID = value; }
        }
        /// <summary>
        /// 默认构造器
        /// </summary>
        public o_PanDianDetail()
        {
            // These defaults let callers read 0 or "" instead of null for any column that is
            // missing from the row or null in it.
            _盘点明细ID = 0;
            _盘点批ID = 0;
            _商品ID = 0;
            _批号 = "";
            _库存数量 = 0;
            _盘点数量 = 0;
            _差异数量 = 0;
            _操作员 = "";
            _供应商ID = 0;
        }
        /// <summary>
        /// 数据库Mapping映射方法
        /// </summary>
        /// <param name="dr">数据库获取的数据行</param>
        public void Mapping(System.Data.DataRow dr)
        {
            int indexOfColumn;
            // IndexOf returns -1 for a missing column. The check skips such columns instead of
            // letting the row indexer throw.
            indexOfColumn = dr.Table.Columns.IndexOf("盘点明细ID");
            if (indexOfColumn >= 0 && dr["盘点明细ID"] != DBNull.Value)
                _盘点明细ID = int.Parse(dr["盘点明细ID"].ToString());
            indexOfColumn = dr.Table.Columns.IndexOf("盘点批ID");
            if (indexOfColumn >= 0 && dr["盘点批ID"] != DBNull.Value)
                _盘点批ID = int.Parse(dr["盘点批ID"].ToString());
            indexOfColumn = dr.Table.Columns.IndexOf("商品ID");
            if (indexOfColumn >= 0 && dr["商品ID"] != DBNull.Value)
                _商品ID = int.Parse(dr["商品ID"].ToString());
            indexOfColumn = dr.Table.Columns.IndexOf("批号");
            if (indexOfColumn >= 0 && dr["批号"] != DBNull.Value)
                _批号 = dr["批号"].ToString();
            indexOfColumn = dr.Table.Columns.IndexOf("库存数量");
            if (indexOfColumn >= 0 && dr["库存数量"] != DBNull.Value)
                _库存数量 = decimal.Parse(dr["库存数量"].ToString());
            indexOfColumn = dr.Table.Columns.IndexOf("盘点数量");
            if (indexOfColumn >= 0 && dr["盘点数量"] != DBNull.Value)
                _盘点数量 = decimal.Parse(dr["盘点数量"].ToString());
            indexOfColumn = dr.Table.Columns.IndexOf("差异数量");
            // 差异数量 is copied from the row as stored. It is not computed here from 库存数量 and 盘点数量.
            if (indexOfColumn >= 0 && dr["差异数量"] != DBNull.Value)
                _差异数量 = decimal.Parse(dr["差异数量"].ToString());
            indexOfColumn = dr.Table.Columns.IndexOf("操作员");
            if (indexOfColumn >= 0 && dr["操作员"] != DBNull.Value)
                _操作员 = dr["操作员"].ToString();
            indexOfColumn = dr.Table.Columns.IndexOf("供应商ID");
            if (indexOfColumn >= 0 && dr["供应商ID"] != DBNull.Value)
                _供应商ID = int.Parse(dr["供应商ID"].ToString());
        }
        /// <summary>
        /// Caller-set flag. Mapping and the constructor leave it alone.
        /// </summary>
        public bool 是否清空
        {
            get { return _是否清空; }
            set { _是否清空 = value; }
        }
    }
}
