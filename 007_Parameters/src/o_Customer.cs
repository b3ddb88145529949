/*
 * Holds one customer record as typed fields behind plain get/set properties, and fills those
 * fields from an ADO.NET DataRow through Mapping. Mapping takes each field in turn, checks that
 * the row's table has a column with the same name as the property, skips it when the cell is
 * DBNull, and otherwise converts the cell's text with the Parse method of the field's type. Fields
 * that Mapping does not touch keep their previous values, so a new object keeps the initial values
 * declared below. The properties add no checks, so values set by callers and values set by Mapping
 * are treated the same.
 */
using System;

using System.Data;
namespace Parameters
{
    /// <summary>
    /// 顾客类
    /// </summary>
    public class o_Customer
    {
        #region 实体属性字段
        /// <summary>
        /// Each backing field starts non-null: strings are empty, numbers are zero and dates are
        /// DateTime.MinValue. These are the values a caller reads back when Mapping was never
        /// called, or when the row lacked the column or held DBNull for it.
        /// </summary>
        private int _顾客ID = 0;
        private string _顾客名称 = "";
        private string _拼音码 = "";
        private string _条码 = "";
        private string _证件号码 = "";
        private int _顾客类型ID = 0;
        private string _所属区域 = "";
        /// <summary>
        /// DateTime.MinValue stays here until a row supplies a non-null 开户日期, so code reading this
        /// property can compare against MinValue to tell that no date was loaded.
        /// </summary>
        private DateTime _开户日期 = DateTime.MinValue;
        private string _联系电话 = "";
        private string _顾客地址 = "";
        /// <summary>
        /// Money and point amounts are kept as decimal, so sums of values such as 0.1 and 0.2 stay
        /// exact at 0.3 instead of picking up binary rounding.
        /// </summary>
        private decimal _积分 = 0;
        private decimal _期初应收额 = 0;
        private decimal _期初已收额 = 0;
        private decimal _期初欠款额 = 0;
        private decimal _期初优惠额 = 0;
        private decimal _应收额 = 0;
        private decimal _储值金额 = 0;
        private string _上次积分兑现 = "";
        private string _上次兑现内容 = "";
        /// <summary>
        /// These yes/no style fields are plain ints. Neither the setters nor Mapping limit them to
        /// 0 or 1, so any integer the row holds, such as 2 or -1, is stored as is.
        /// </summary>
        private int _是否允许欠款 = 0;
        private int _是否正式会员 = 0;
        private int _是否默认顾客 = 0;
        private int _已停用 = 0;
        private string _顾客备注 = "";
        private decimal _预收款 = 0;
        private decimal _期初预收额 = 0;
        private string _分类编号 = "";
        /// <summary>
        /// Like 开户日期, 生日 stays at DateTime.MinValue unless a row or caller sets it.
        /// </summary>
        private DateTime _生日 = DateTime.MinValue;
        private string _选定价格 = "";
        private int _默认资产分类ID = 0;
        private int _默认业务员ID = 0;
        private string _传真号 = "";
        private string _Email = "";
        private string _QQ = "";
        private string _联系方式2 = "";
        private string _联系人 = "";
        private decimal _欠款限额 = 0;
        private decimal _累计积分 = 0;
        private decimal _累计消费金额 = 0;
        /// <summary>
        /// Each property reads and writes its backing field directly, with no validation or change
        /// notification, so a null string or a negative amount set here is kept unchanged.
        /// </summary>
        public int 顾客ID
        {
            get { return _顾客ID; }
            set { _顾客ID = value; }
        }
        public string 顾客名称
        {
            get { return _顾客名称; }
            set { _顾客名称 = value; }
        }
        public string 拼音码
        {
            get { return _拼音码; }
            set { _拼音码 = value; }
        }
        public string 条码
        {
            get { return _条码; }
            set { _条码 = value; }
        }
        public string 证件号码
        {
            get { return _证件号码; }
            set { _证件号码 = value; }
        }
        public int 顾客类型ID
        {
            get { return _顾客类型ID; }
            set { _顾客类型ID = value; }
        }
        public string 所属区域
        {
            get { return _所属区域; }
            set { _所属区域 = value; }
        }
        public DateTime 开户日期
        {
            get { return _开户日期; }
            set { _开户日期 = value; }
        }
        public string 联系电话
        {
            get { return _联系电话; }
            set { _联系电话 = value; }
        }
        public string 顾客地址
        {
            get { return _顾客地址; }
            set { _顾客地址 = value; }
        }
        public decimal 积分
        {
            get { return _积分; }
            set { _积分 = value; }
        }
        public decimal 期初应收额
        {
            get { return _期初应收额; }
            set { _期初应收额 = value; }
        }
        public decimal 期初已收额
        {
            get { return _期初已收额; }
            set { _期初已收额 = value; }
        }
        public decimal 期初欠款额
        {
            get { return _期初欠款额; }
            set { _期初欠款额 = value; }
        }
        public decimal 期初优惠额
        {
            get { return _期初优惠额; }
            set { _期初优惠额 = value; }
        }
        public decimal 应收额
        {
            get { return _应收额; }
            set { _应收额 = value; }
        }
        public decimal 储值金额
        {
            get { return _储值金额; }
            set { _储值金额 = value; }
        }
        public string 上次积分兑现
        {
            get { return _上次积分兑现; }
            set { _上次积分兑现 = value; }
        }
        public string 上次兑现内容
        {
            get { return _上次兑现内容; }
            set { _上次兑现内容 = value; }
        }
        public int 是否允许欠款
        {
            get { return _是否允许欠款; }
            set { _是否允许欠款 = value; }
        }
        public int 是否正式会员
        {
            get { return _是否正式会员; }
            set { _是否正式会员 = value; }
        }
        public int 是否默认顾客
        {
            get { return _是否默认顾客; }
            set { _是否默认顾客 = value; }
        }
        public int 已停用
        {
            get { return _已停用; }
            set { _已停用 = value; }
        }
        public string 顾客备注
        {
            get { return _顾客备注; }
            set { _顾客备注 = value; }
        }
        public decimal 预收款
        {
            get { return _预收款; }
            set { _预收款 = value; }
        }
        public decimal 期初预收额
        {
            get { return _期初预收额; }
            set { _期初预收额 = value; }
        }
        public string 分类编号
        {
            get { return _分类编号; }
            set { _分类编号 = value; }
        }
        public DateTime 生日
        {
            get { return _生日; }
            set { _生日 = value; }
        }
        public string 选定价格
        {
            get { return _选定价格; }
            set { _选定价格 = value; }
        }
        public int 默认资产分类ID
        {
            get { return _默认资产分类ID; }
            set { _默认资产分类ID = value; }
        }
        public int 默认业务员ID
        {
            get { return _默认业务员ID; }
            set { _默认业务员ID = value; }
        }
        public string 传真号
        {
            get { return _传真号; }
            set { _传真号 = value; }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public string QQ
        {
            get { return _QQ; }
            set { _QQ = value; }
        }
        public string 联系方式2
        {
            get { return _联系方式2; }
            set { _联系方式2 = value; }
        }
        public string 联系人
        {
            get { return _联系人; }
            set { _联系人 = value; }
        }
        /// <summary>
        /// 欠款限额 is only stored here. Nothing in this class compares it with 应收额 or any other
        /// balance.
        /// </summary>
        public decimal 欠款限额
        {
            get { return _欠款限额; }
            set { _欠款限额 = value; }
        }

        public decimal 累计积分
        {
            get { return _累计积分; }
            set { _累计积分 = value; }
        }

        public decimal 累计消费金额
        {
            get { return _累计消费金额; }
            set { _累计消费金额 = value; }
        }

        #endregion

        #region Mapping方法
        /// <summary>
        /// 数据字段映射
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // tableIndex is used only to test whether a column exists: IndexOf returns -1 when the
            // table has no column with that name, and the cell is then read by name, not by this
            // index.
            int tableIndex;
            tableIndex = dr.Table.Columns.IndexOf("顾客ID");
            // A missing column is skipped silently, so a row from a query that selects only some
            // of the columns still maps. For example, a row with only 顾客ID and 顾客名称 sets those two
            // fields and leaves every other field unchanged.
            if (tableIndex >= 0)
            {
                // The DBNull test matters because DBNull.Value.ToString() gives an empty string,
                // and int.Parse of an empty string throws FormatException. A cell holding 42
                // becomes the text "42" and then the int 42. A cell holding text such as "3.5"
                // makes int.Parse throw.
                if (dr["顾客ID"] != DBNull.Value)
                    _顾客ID = int.Parse(dr["顾客ID"].ToString());
            }

            // String fields take the cell's ToString() text whatever the column type, so a numeric
            // cell holding 123 is stored as "123". A DBNull cell leaves the previous string in
            // place rather than clearing it.
            tableIndex = dr.Table.Columns.IndexOf("顾客名称");
            if (tableIndex >= 0)
            {
                if (dr["顾客名称"] != DBNull.Value)
                    _顾客名称 = dr["顾客名称"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("拼音码");
            if (tableIndex >= 0)
            {
                if (dr["拼音码"] != DBNull.Value)
                    _拼音码 = dr["拼音码"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("条码");
            if (tableIndex >= 0)
            {
                if (dr["条码"] != DBNull.Value)
                    _条码 = dr["条码"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("证件号码");
            if (tableIndex >= 0)
            {
                if (dr["证件号码"] != DBNull.Value)
                    _证件号码 = dr["证件号码"].ToString();
            }

            // 顾客类型ID goes through the same text-then-int.Parse path as 顾客ID, so the column may be
            // any type whose text form is a plain integer.
            tableIndex = dr.Table.Columns.IndexOf("顾客类型ID");
            if (tableIndex >= 0)
            {
                if (dr["顾客类型ID"] != DBNull.Value)
                    _顾客类型ID = int.Parse(dr["顾客类型ID"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("所属区域");
            if (tableIndex >= 0)
            {
                if (dr["所属区域"] != DBNull.Value)
                    _所属区域 = dr["所属区域"].ToString();
            }

            // The date goes through ToString() and then DateTime.Parse, both under the current
            // culture, so a date cell turns into text and then back into the same date. If the
            // cell is a string in a format the current culture cannot read, DateTime.Parse throws
            // FormatException.
            tableIndex = dr.Table.Columns.IndexOf("开户日期");
            if (tableIndex >= 0)
            {
                if (dr["开户日期"] != DBNull.Value)
                    _开户日期 = DateTime.Parse(dr["开户日期"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("联系电话");
            if (tableIndex >= 0)
            {
                if (dr["联系电话"] != DBNull.Value)
                    _联系电话 = dr["联系电话"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("顾客地址");
            if (tableIndex >= 0)
            {
                if (dr["顾客地址"] != DBNull.Value)
                    _顾客地址 = dr["顾客地址"].ToString();
            }

            // Decimal cells are converted by decimal.Parse on their text. For example, 12.50
            // becomes "12.50" and then 12.50m. Text that decimal.Parse's default number style
            // rejects, such as exponent form, throws FormatException.
            tableIndex = dr.Table.Columns.IndexOf("积分");
            if (tableIndex >= 0)
            {
                if (dr["积分"] != DBNull.Value)
                    _积分 = decimal.Parse(dr["积分"].ToString());
            }

            // The opening balance amounts from here to 期初优惠额 are loaded one by one. Mapping does
            // not check or compute any relation among them, or between them and 应收额.
            tableIndex = dr.Table.Columns.IndexOf("期初应收额");
            if (tableIndex >= 0)
            {
                if (dr["期初应收额"] != DBNull.Value)
                    _期初应收额 = decimal.Parse(dr["期初应收额"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("期初已收额");
            if (tableIndex >= 0)
            {
                if (dr["期初已收额"] != DBNull.Value)
                    _期初已收额 = decimal.Parse(dr["期初已收额"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("期初欠款额");
            if (tableIndex >= 0)
            {
                if (dr["期初欠款额"] != DBNull.Value)
                    _期初欠款额 = decimal.Parse(dr["期初欠款额"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("期初优惠额");
            if (tableIndex >= 0)
            {
                if (dr["期初优惠额"] != DBNull.Value)
                    _期初优惠额 = decimal.Parse(dr["期初优惠额"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("应收额");
            if (tableIndex >= 0)
            {
                if (dr["应收额"] != DBNull.Value)
                    _应收额 = decimal.Parse(dr["应收额"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("储值金额");
            if (tableIndex >= 0)
            {
                if (dr["储值金额"] != DBNull.Value)
                    _储值金额 = decimal.Parse(dr["储值金额"].ToString());
            }

            // Although the names sound like points or dates, 上次积分兑现 and 上次兑现内容 are stored as raw
            // text, with no parsing.
            tableIndex = dr.Table.Columns.IndexOf("上次积分兑现");
            if (tableIndex >= 0)
            {
                if (dr["上次积分兑现"] != DBNull.Value)
                    _上次积分兑现 = dr["上次积分兑现"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("上次兑现内容");
            if (tableIndex >= 0)
            {
                if (dr["上次兑现内容"] != DBNull.Value)
                    _上次兑现内容 = dr["上次兑现内容"].ToString();
            }

            // Flag columns must give integer text. A bool column prints "True" or "False", and
            // int.Parse rejects those, so such a column would throw here.
            tableIndex = dr.Table.Columns.IndexOf("是否允许欠款");
            if (tableIndex >= 0)
            {
                if (dr["是否允许欠款"] != DBNull.Value)
                    _是否允许欠款 = int.Parse(dr["是否允许欠款"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("是否正式会员");
            if (tableIndex >= 0)
            {
                if (dr["是否正式会员"] != DBNull.Value)
                    _是否正式会员 = int.Parse(dr["是否正式会员"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("是否默认顾客");
            if (tableIndex >= 0)
            {
                if (dr["是否默认顾客"] != DBNull.Value)
                    _是否默认顾客 = int.Parse(dr["是否默认顾客"].ToString());
            }

            // 已停用 is loaded like the other int flags. This class never reads it, so nothing here
            // blocks use of a customer marked this way.
            tableIndex = dr.Table.Columns.IndexOf("已停用");
            if (tableIndex >= 0)
            {
                if (dr["已停用"] != DBNull.Value)
                    _已停用 = int.Parse(dr["已停用"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("顾客备注");
            if (tableIndex >= 0)
            {
                if (dr["顾客备注"] != DBNull.Value)
                    _顾客备注 = dr["顾客备注"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("预收款");
            if (tableIndex >= 0)
            {
                if (dr["预收款"] != DBNull.Value)
                    _预收款 = decimal.Parse(dr["预收款"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("期初预收额");
            if (tableIndex >= 0)
            {
                if (dr["期初预收额"] != DBNull.Value)
                    _期初预收额 = decimal.Parse(dr["期初预收额"].ToString());
            }

            // 分类编号 is kept as a string, so leading zeros in a code such as "007" are kept.
            tableIndex = dr.Table.Columns.IndexOf("分类编号");
            if (tableIndex >= 0)
            {
                if (dr["分类编号"] != DBNull.Value)
                    _分类编号 = dr["分类编号"].ToString();
            }

            // 生日 follows the same text round trip and culture rules as 开户日期.
            tableIndex = dr.Table.Columns.IndexOf("生日");
            if (tableIndex >= 0)
            {
                if (dr["生日"] != DBNull.Value)
                    _生日 = DateTime.Parse(dr["生日"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("选定价格");
            if (tableIndex >= 0)
            {
                if (dr["选定价格"] != DBNull.Value)
                    _选定价格 = dr["选定价格"].ToString();
            }

            // The two default ID fields use int.Parse. A cell holding a larger value such as a
            // long beyond int range makes int.Parse throw OverflowException.
            tableIndex = dr.Table.Columns.IndexOf("默认资产分类ID");
            if (tableIndex >= 0)
            {
                if (dr["默认资产分类ID"] != DBNull.Value)
                    _默认资产分类ID = int.Parse(dr["默认资产分类ID"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("默认业务员ID");
            if (tableIndex >= 0)
            {
                if (dr["默认业务员ID"] != DBNull.Value)
                    _默认业务员ID = int.Parse(dr["默认业务员ID"].ToString());
            }

            tableIndex = dr.Table.Columns.IndexOf("传真号");
            if (tableIndex >= 0)
            {
                if (dr["传真号"] != DBNull.Value)
                    _传真号 = dr["传真号"].ToString();
            }

            // Email and QQ are copied as plain text with no format check.
            tableIndex = dr.Table.Columns.IndexOf("Email");
            if (tableIndex >= 0)
            {
                if (dr["Email"] != DBNull.Value)
                    _Email = dr["Email"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("QQ");
            if (tableIndex >= 0)
            {
                if (dr["QQ"] != DBNull.Value)
                    _QQ = dr["QQ"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("联系方式2");
            if (tableIndex >= 0)
            {
                if (dr["联系方式2"] != DBNull.Value)
                    _联系方式2 = dr["联系方式2"].ToString();
            }

            tableIndex = dr.Table.Columns.IndexOf("联系人");
            if (tableIndex >= 0)
            {
                if (dr["联系人"] != DBNull.Value)
                    _联系人 = dr["联系人"].ToString();
            }

            // Mapping loads 欠款限额 without comparing it to any balance or to the 是否允许欠款 flag.
            tableIndex = dr.Table.Columns.IndexOf("欠款限额");
            if (tableIndex >= 0)
            {
                if (dr["欠款限额"] != DBNull.Value)
                    _欠款限额 = decimal.Parse(dr["欠款限额"].ToString());
            }

            // 累计积分 and 累计消费金额 are replaced by the row's values, not added to the current ones, so
            // mapping a second row overwrites the totals.
            tableIndex = dr.Table.Columns.IndexOf("累计积分");
            if (tableIndex >= 0)
            {
                if (dr["累计积分"] != DBNull.Value)
                    _累计积分 = decimal.Parse(dr["累计积分"].ToString());
            }

            // Fields are assigned in the order the blocks appear. If one Parse throws, every field
            // before it has already been updated and every field after it keeps its old value, so
            // the object can be left partly mapped. Calling Mapping on one object with several
            // rows merges them, with later non-null columns winning.
            tableIndex = dr.Table.Columns.IndexOf("累计消费金额");
            if (tableIndex >= 0)
            {
                if (dr["累计消费金额"] != DBNull.Value)
                    _累计消费金额 = decimal.Parse(dr["累计消费金额"].ToString());
            }

        }

        #endregion
    }
}
