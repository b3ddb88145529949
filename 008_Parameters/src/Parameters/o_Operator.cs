/*
 * Holds one operator record as a set of properties and fills it from a DataRow. The constructor
 * sets every property to zero, an empty string or DateTime.MinValue. Mapping then overwrites only
 * the columns whose cell is not DBNull, so a null column keeps that default. Numeric and date
 * cells are read by turning the cell into text and parsing that text.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Operator
    {
        public o_Operator()
        {
            操作员ID = 0;
            科室ID = 0;
            性别 = "";
            // DateTime.MinValue stands for no expiry date when 有效日期 is null in the row.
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
        /// The row must have every listed column, because indexing a DataRow by an absent name
        /// throws ArgumentException. A cell that does not parse throws FormatException, and fields
        /// assigned before it keep their new values. If Mapping runs twice on one object, a DBNull
        /// cell keeps the value from the first call rather than the default.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["操作员ID"] != System.DBNull.Value)
            {
                // int.Parse throws OverflowException for text outside the int range, such as
                // "3000000000" from a wider integer column.
                操作员ID = int.Parse(dr["操作员ID"].ToString());
            }
            if (dr["科室ID"] != System.DBNull.Value)
            {
                科室ID = int.Parse(dr["科室ID"].ToString());
            }
            if (dr["性别"] != System.DBNull.Value)
            {
                性别 = dr["性别"].ToString();
            }
            if (dr["有效日期"] != System.DBNull.Value)
            {
                // The date goes to text and back under the current culture, so the value this
                // produces depends on that culture's date format.
                有效日期 = DateTime.Parse(dr["有效日期"].ToString());
            }
            if (dr["联系方式"] != System.DBNull.Value)
            {
                联系方式 = dr["联系方式"].ToString();
            }
            if (dr["输入码"] != System.DBNull.Value)
            {
                输入码 = dr["输入码"].ToString();
            }
            if (dr["权限类别"] != System.DBNull.Value)
            {
                权限类别 = dr["权限类别"].ToString();
            }
            if (dr["姓名"] != System.DBNull.Value)
            {
                姓名 = dr["姓名"].ToString();
            }
            if (dr["密码"] != System.DBNull.Value)
            {
                密码 = dr["密码"].ToString();
            }
            if (dr["是否停用"] != System.DBNull.Value)
            {
                是否停用 = dr["是否停用"].ToString();
            }
            if (dr["销售优惠限额"] != System.DBNull.Value)
            {
                // A decimal cell holding 12.50 becomes the text "12.50" and parses back to 12.50;
                // a culture that uses a comma as the decimal separator changes the text being
                // parsed.
                销售优惠限额 = decimal.Parse(dr["销售优惠限额"].ToString());
            }
            if (dr["备注"] != System.DBNull.Value)
            {
                备注 = dr["备注"].ToString();
            }
        }
              
        /// <summary>
        /// Plain backing fields. The setters below store any value without checks.
        /// </summary>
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
