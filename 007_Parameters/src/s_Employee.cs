/*
 * Copies employee rows from an ADO.NET DataSet into plain objects. os_Employee.Mapping reads only
 * the first table, creates one o_Employee per row in row order, and has each one fill itself from
 * its DataRow. Non-null column values are converted by formatting them to a string and parsing the
 * result, while DBNull columns leave the field at its initial default.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Employee
    {
        #region 变量申明
        private int   _员工ID=0;
        private string _姓名="";
        private string _性别="";
        private string _职务 = "";
        private string _身份证号="";
        private string _联系电话="";
        private string _住址="";
        /// <summary>
        /// DateTime.MinValue stays in place when the row's date column is null, so callers can use
        /// it to spot a missing birth date.
        /// </summary>
        private DateTime _出生日期 = DateTime.MinValue;
        private int _采购管理权 = 0;
        private int _销售管理权 = 0;
        private int _库存管理权 = 0;
        private decimal _提成比例 = 0;
        private string _备注="";
        #endregion

        #region 属性
        public int 员工ID
        {
            get { return this._员工ID; }
            set { this._员工ID = value; }
        }
        public string 姓名
        {
            get { return this._姓名; }
            set { this._姓名 = value; }
        }
        public string 性别
        {
            get { return this._性别; }
            set { this._性别 = value; }
        }
        public string 职务
        {
            get { return this._职务; }
            set { this._职务 = value; }
        }
        public string 身份证号
        {
            get { return this._身份证号; }
            set { this._身份证号 = value; }
        }
        public string 联系电话
        {
            get { return this._联系电话; }
            set { this._联系电话 = value; }
        }
        public string 住址
        {
            get { return this._住址; }
            set { this._住址 = value; }
        }
        public DateTime 出生日期
        {
            get { return this._出生日期; }
            set { this._出生日期 = value; }
        }
        public int 采购管理权
        {
            get { return this._采购管理权; }
            set { this._采购管理权 = value; }
        }
        public int 销售管理权
        {
            get { return this._销售管理权; }
            set { this._销售管理权 = value; }
        }
        public int 库存管理权
        {
            get { return this._库存管理权 ; }
            set { this._库存管理权 = value; }
        }
        public decimal 提成比例
        {
            get { return this._提成比例 ; }
            set { this._提成比例 = value; }
        }
        public string 备注
        {
            get { return this._备注; }
            set { this._备注 = value; }
        }
        #endregion
        /// <summary>
        /// Each column is looked up by name, so every listed column must exist in the row's table
        /// or the indexer throws. Parse failures also throw, and leave the fields already assigned
        /// above that column changed.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // Each column follows the same pattern. On a fresh object, a DBNull keeps the
            // initializer default (0, empty string or MinValue). On a reused object, it keeps the
            // value from the previous mapping.
            if (dr["员工ID"] != DBNull.Value)
                this._员工ID = int.Parse(dr["员工ID"].ToString());
            if (dr["姓名"] != DBNull.Value)
                this._姓名 = dr["姓名"].ToString();
            if (dr["性别"] != DBNull.Value)
                this._性别 = dr["性别"].ToString();
            if (dr["职务"] != DBNull.Value)
                this._职务 = dr["职务"].ToString();
            if (dr["身份证号"] != DBNull.Value)
                this._身份证号 = dr["身份证号"].ToString();
            if (dr["联系电话"] != DBNull.Value)
                this._联系电话 = dr["联系电话"].ToString();
            if (dr["住址"] != DBNull.Value)
                this._住址 = dr["住址"].ToString();
            if (dr["出生日期"] != DBNull.Value)
                this._出生日期 = DateTime.Parse(dr["出生日期"].ToString());
            if (dr["采购管理权"] != DBNull.Value)
                this._采购管理权 = int.Parse(dr["采购管理权"].ToString());
            if (dr["销售管理权"] != DBNull.Value)
                this._销售管理权 = int.Parse(dr["销售管理权"].ToString());
            if (dr["库存管理权"] != DBNull.Value)
                this._库存管理权 = int.Parse(dr["库存管理权"].ToString());
            // Both the string form and the parse use the current culture, so a value such as 0.05
            // converts back unchanged.
            if (dr["提成比例"] != DBNull.Value)
                this._提成比例 = decimal.Parse(dr["提成比例"].ToString());
            if (dr["备注"] != DBNull.Value)
                this._备注 = dr["备注"].ToString();
        }
    }
    /// <summary>
    /// Holds the outcome of one mapping call: the employee array and a flag that is set only on
    /// success.
    /// </summary>
    public class os_Employee
    {
        #region 变量申明
        public o_Employee[] objs;
        public bool isValid;
        #endregion

        #region 方法
        public bool Mapping(System.Data.DataSet ds)
        {
            // A null set, a set with no tables, or an empty first table returns false. In these
            // cases objs and isValid are not touched, so they keep earlier values (null and false
            // on a new instance).
            if (ds == null || ds.Tables.Count == 0)
                return false;
            DataTable dt = (DataTable)ds.Tables[0];
            if (dt.Rows.Count < 1)
                return false;
            this.isValid = true;
            this.objs = new o_Employee[dt.Rows.Count];

            // Array index i matches row i. For example, a 3-row table yields objs[0] to objs[2].
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.objs[i] = new o_Employee();
                this.objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
        #endregion
    }
}
