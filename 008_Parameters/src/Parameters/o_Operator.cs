using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// Holds one operator record; every field has a non-null default, so a record filled from a row
    /// with empty columns still reads as empty strings, zero or DateTime.MinValue.
    /// </summary>
    public class o_Operator
    {
        public o_Operator()
        {
            操作员ID = 0;
            科室ID = 0;
            性别 = "";
            // DateTime.MinValue stands for no expiry date when ValidDate is null in the row.
            有效日期 = DateTime.MinValue;
            联系方式 = "";
            输入码 = "";
            权限类别 = "";
            姓名 = "";
            密码 = "";
            是否停用 = "";
            销售优惠限额 = 0;
            备注 = "";
        }
        
        /// <summary>
        /// Copies each non-null column into its property and leaves the constructor default where
        /// the column is DBNull. Every column named here must exist in the row, or the indexer
        /// throws; parse failures also throw and leave earlier fields already set.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["PK_Operator"] != System.DBNull.Value)
            {
                // Values go through ToString and back through int.Parse, so the text must be a
                // plain integer in the current culture, e.g. "12"; a value beyond int range throws
                // OverflowException.
                操作员ID = int.Parse(dr["PK_Operator"].ToString());
            }
            if (dr["FK_DeptID"] != System.DBNull.Value)
            {
                科室ID = int.Parse(dr["FK_DeptID"].ToString());
            }
            if (dr["Sex"] != System.DBNull.Value)
            {
                性别 = dr["Sex"].ToString();
            }
            if (dr["ValidDate"] != System.DBNull.Value)
            {
                // Parsing the string form depends on the current culture matching the one that
                // produced it.
                有效日期 = DateTime.Parse(dr["ValidDate"].ToString());
            }
            if (dr["S_Phone"] != System.DBNull.Value)
            {
                联系方式 = dr["S_Phone"].ToString();
            }
            if (dr["S_InputCode"] != System.DBNull.Value)
            {
                输入码 = dr["S_InputCode"].ToString();
            }
            if (dr["S_CategoryCode"] != System.DBNull.Value)
            {
                权限类别 = dr["S_CategoryCode"].ToString();
            }
            if (dr["Name"] != System.DBNull.Value)
            {
                姓名 = dr["Name"].ToString();
            }
            if (dr["Password"] != System.DBNull.Value)
            {
                密码 = dr["Password"].ToString();
            }
            if (dr["IsStop"] != System.DBNull.Value)
            {
                是否停用 = dr["IsStop"].ToString();
            }
            if (dr["SaleDiscount"] != System.DBNull.Value)
            {
                // decimal.Parse is culture-sensitive, so "0.5" fails under a culture that uses a
                // comma separator.
                销售优惠限额 = decimal.Parse(dr["SaleDiscount"].ToString());
            }
            if (dr["Comment"] != System.DBNull.Value)
            {
                备注 = dr["Comment"].ToString();
            }
        }
              
        int _操作员ID;
        int _科室ID;
        string _输入码;
        string _权限类别;
        string _姓名;
        string _性别;
        DateTime _有效日期;
        string _联系方式;
        string _密码;
        string _是否停用;
        decimal _销售优惠限额;
        string _备注;

        public int 操作员ID
        {
            set { _操作员ID = value; }
            get { return _操作员ID; }
        }

        public int 科室ID
        {
            set { _科室ID = value; }
            get { return _科室ID; }
        }

        public string 输入码
        {
            set { _输入码 = value; }
            get { return _输入码; }
        }

        public string 权限类别
        {
            set { _权限类别 = value; }
            get { return _权限类别; }
        }

        public string 姓名
        {
            set { _姓名 = value; }
            get { return _姓名; }
        }

        public string 性别
        {
            set { _性别 = value; }
            get { return _性别; }
        }

        public DateTime 有效日期
        {
            set { _有效日期 = value; }
            get { return _有效日期; }
        }

        public string 联系方式
        {
            set { _联系方式 = value; }
            get { return _联系方式; }
        }

        public string 密码
        {
            set { _密码 = value; }
            get { return _密码; }
        }

        public string 是否停用
        {
            set { _是否停用 = value; }
            get { return _是否停用; }
        }

        public decimal 销售优惠限额
        {
            set { _销售优惠限额 = value; }
            get { return _销售优惠限额; }
        }

        public string 备注
        {
            set { _备注 = value; }
            get { return _备注; }
        }

    }
}
