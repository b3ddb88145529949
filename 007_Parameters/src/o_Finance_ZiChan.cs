using System;
using System.Data;
using Frame;

namespace Parameters
{
    /// <summary>
    /// 财务中心_资产契约 类代码文件 数据库表对象
    /// </summary>
    public class o_Finance_ZiChan
    {
        private int _资产分类ID;
        /// <summary>
        /// 资产分类ID
        /// </summary>
        public int 资产分类ID
        {
            get { return _资产分类ID; }
            set { _资产分类ID = value; }
        }
        private string _资产类别;
        /// <summary>
        /// 资产类别
        /// </summary>
        public string 资产类别
        {
            get { return _资产类别; }
            set { _资产类别 = value; }
        }
        private string _名称;
        /// <summary>
        /// 名称
        /// </summary>
        public string 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }
        private decimal _金额;
        /// <summary>
        /// 金额
        /// </summary>
        public decimal 金额
        {
            get { return _金额; }
            set { _金额 = value; }
        }
        private string _图片编号;
        /// <summary>
        /// 图片编号
        /// </summary>
        public string 图片编号
        {
            get { return _图片编号; }
            set { _图片编号 = value; }
        }
        private string _备注;
        /// <summary>
        /// 备注
        /// </summary>
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }
        private int _停用;
        /// <summary>
        /// 停用
        /// </summary>
        public int 停用
        {
            get { return _停用; }
            set { _停用 = value; }
        }
        /// <summary>
        /// 构造函数,实例化结构表对象
        /// </summary>
        public o_Finance_ZiChan()
        {
            _资产分类ID = 0;
            _资产类别 = "";
            _名称 = "";
            _金额 = 0;
            _图片编号 = "";
            _备注 = "";
            _停用 = 0;
        }
        /// <summary>
        /// 映射数据行
        /// </summary>
        /// <param name="dr"></param>
        public void Mapping(DataRow dr)
        {
            // Each field is set only when the row's table has a column with exactly this name and
            // the value is not DBNull; otherwise the field keeps its earlier value, which is the
            // constructor default on a fresh object. Numbers are parsed from the value's ToString
            // text, so a value of 12 gives 12, while text such as "abc" throws a FormatException.
            if (dr.Table.Columns.IndexOf("资产分类ID") >= 0 && dr["资产分类ID"] != DBNull.Value)
                _资产分类ID = int.Parse(dr["资产分类ID"].ToString());

            if (dr.Table.Columns.IndexOf("资产类别") >= 0 && dr["资产类别"] != DBNull.Value)
                _资产类别 = dr["资产类别"].ToString();

            if (dr.Table.Columns.IndexOf("名称") >= 0 && dr["名称"] != DBNull.Value)
                _名称 = dr["名称"].ToString();

            // The text from ToString and decimal.Parse both use the current culture, so a decimal
            // stored in the column gets the same value back.
            if (dr.Table.Columns.IndexOf("金额") >= 0 && dr["金额"] != DBNull.Value)
                _金额 = decimal.Parse(dr["金额"].ToString());

            if (dr.Table.Columns.IndexOf("图片编号") >= 0 && dr["图片编号"] != DBNull.Value)
                _图片编号 = dr["图片编号"].ToString();

            if (dr.Table.Columns.IndexOf("备注") >= 0 && dr["备注"] != DBNull.Value)
                _备注 = dr["备注"].ToString();

            // Any integer that parses is kept as it is; there is no check on its range or meaning.
            if (dr.Table.Columns.IndexOf("停用") >= 0 && dr["停用"] != DBNull.Value)
                _停用 = int.Parse(dr["停用"].ToString());
        }
    }
    /// <summary>
    /// 财务中心_资产契约 类代码文件 数据库表对象集
    /// </summary>
    public class os_Finance_ZiChan
    {
        /// <summary>
        /// Stays null until Mapping succeeds, then holds one object per row of the first table, in
        /// row order.
        /// </summary>
        public o_Finance_ZiChan[] objs;
        /// <summary>
        /// Only Mapping sets this to true, and nothing in this class sets it back to false.
        /// </summary>
        public bool isValid;
        /// <summary>
        /// 构造函数,实例化结构表对象集
        /// </summary>
        public os_Finance_ZiChan()
        {
            objs = null;
            isValid = false;
        }
        /// <summary>
        /// 映射数据集
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool Mapping(DataSet ds)
        {
            // Only the first table of the set is read. A null set, a set with no tables or an
            // empty first table makes Mapping return false and leaves objs and isValid unchanged.
            if (ds == null) return false;
            if (ds.Tables.Count < 1) return false;
            if (ds.Tables[0].Rows.Count < 1) return false;
            // This is set before any row is mapped, so if a row throws during parsing, isValid is
            // already true while objs is only partly filled.
            isValid = true;
            DataTable dt = (DataTable)ds.Tables[0];
            objs = new o_Finance_ZiChan[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Finance_ZiChan();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
