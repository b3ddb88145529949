/*
 * A plain data holder for one row of sales-line data: private fields with matching get/set
 * properties, a constructor that resets every field, and a Mapping method that copies values from
 * an ADO.NET DataRow. Callers construct the object and then call Mapping. Any column the row
 * lacks, or holds as DBNull, leaves the field's existing value in place. Because Mapping only
 * overwrites, calling it on several rows in turn layers their non-null columns onto one object.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// Every property is a bare pass-through to its backing field, with no validation. Setting a
    /// property and assigning its field have the same effect.
    /// </summary>
    public class o_Zhang_Out
    {
        #region 字段定义

        /// <summary>
        /// The trailing notes give each field's SQL column type and whether it is nullable (是 =
        /// nullable, 否 = not null). Nullable columns still use non-nullable C# types here, so a
        /// database NULL cannot be stored; the field keeps its default instead.
        /// </summary>
        private int _销售帐ID; //销售帐ID 	int 否		
        private int _销售票ID; //销售票ID 	int 否		
        private int _商品ID; //商品ID 	int 否		
        private int _仓库ID; //仓库ID 	int 否		
        private int _序号; //序号 	int 否		
        /// <summary>
        /// DateTime cannot be null, so DateTime.MinValue from the constructor is what a missing or
        /// NULL 时间 looks like to callers.
        /// </summary>
        private DateTime _时间; //时间 	datetime 是		
        private decimal _数量; //数量 	decimal 是		
        private decimal _进价; //进价 	decimal 是		
        private decimal _卖价; //卖价 	decimal 是		
        private decimal _成本金额; //成本金额 	decimal 是		
        private decimal _销售金额; //销售金额 	decimal 是		
        private decimal _利润; //利润 	decimal 是		
        /// <summary>
        /// String fields start as "" rather than null, so callers can use them without a null check
        /// unless a setter assigns null.
        /// </summary>
        private string _批号; //批号 	nvarchar(50) 是		
        private string _是否积分; //是否积分 	nvarchar(50) 是		
        private decimal _副数量; //副数量 	decimal 是		
        private int _赠品标志; //赠品标志 	int 是		
        private string _序列号; //序列号 	nvarchar(50) 是		
        private string _帐备注; //帐备注 	nvarchar(50) 是		
        /// <summary>
        /// This field has no column note, but Mapping fills it from the 有效期 column and treats it
        /// like 时间.
        /// </summary>
        private DateTime _有效期; 		
        private int _帐供应商ID; //帐供应商ID 	int 否		
        private decimal _折前售价; //折前售价 	decimal 是		
        private int _退入仓库ID; //退入仓库ID 	int 否		
        private decimal _折扣; //折扣 	decimal 是		
        #endregion

        #region 公共属性
        /// <summary>
        /// Accessors exist for every field listed in the region above, in the same order.
        /// </summary>
        public int 销售帐ID
        {
            get { return _销售帐ID; }
            set { _销售帐ID = value; }
        }
        public int 销售票ID
        {
            get { return _销售票ID; }
            set { _销售票ID = value; }
        }
        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }
        public int 仓库ID
        {
            get { return _仓库ID; }
            set { _仓库ID = value; }
        }
        public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
        public DateTime 时间
        {
            get { return _时间; }
            set { _时间 = value; }
        }
        public decimal 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }
        public decimal 进价
        {
            get { return _进价; }
            set { _进价 = value; }
        }
        public decimal 卖价
        {
            get { return _卖价; }
            set { _卖价 = value; }
        }
        public decimal 成本金额
        {
            get { return _成本金额; }
            set { _成本金额 = value; }
        }
        public decimal 销售金额
        {
            get { return _销售金额; }
            set { _销售金额 = value; }
        }
        public decimal 利润
        {
            get { return _利润; }
            set { _利润 = value; }
        }
        public string 批号
        {
            get { return _批号; }
            set { _批号 = value; }
        }
        public string 是否积分
        {
            get { return _是否积分; }
            set { _是否积分 = value; }
        }
        public decimal 副数量
        {
            get { return _副数量; }
            set { _副数量 = value; }
        }
        public int 赠品标志
        {
            get { return _赠品标志; }
            set { _赠品标志 = value; }
        }
        public string 序列号
        {
            get { return _序列号; }
            set { _序列号 = value; }
        }
        public string 帐备注
        {
            get { return _帐备注; }
            set { _帐备注 = value; }
        }
        public DateTime 有效期
        {
            get { return _有效期; }
            set { _有效期 = value; }
        }
        public int 帐供应商ID
        {
            get { return _帐供应商ID; }
            set { _帐供应商ID = value; }
        }
        public decimal 折前售价
        {
            get { return _折前售价; }
            set { _折前售价 = value; }
        }
        public int 退入仓库ID
        {
            get { return _退入仓库ID; }
            set { _退入仓库ID = value; }
        }
        public decimal 折扣
        {
            get { return _折扣; }
            set { _折扣 = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 缺省的构造函数 把所有属性值赋缺省值 nothing
        /// </summary>
        public o_Zhang_Out()
        {
            // Each numeric field is set to 0, each DateTime to DateTime.MinValue and each string
            // to "". Mapping relies on these values as the result for columns it skips.
            _销售帐ID = 0;
            _销售票ID = 0;
            _商品ID = 0;
            _仓库ID = 0;
            _序号 = 0;
            _时间 = DateTime.MinValue;
            _数量 = 0;
            _进价 = 0;
            _卖价 = 0;
            _成本金额 = 0;
            _销售金额 = 0;
            _利润 = 0;
            _批号 = "";
            _是否积分 = "";
            _副数量 = 0;
            _赠品标志 = 0;
            _序列号 = "";
            _帐备注 = "";
            _有效期 = DateTime.MinValue;
            _帐供应商ID = 0;
            _折前售价 = 0;
            _退入仓库ID = 0;
            _折扣 = 0;
        }
        #endregion


        #region 辅助方法

        /// <summary>
        /// 带Row参数的构造
        /// 利用变量 _null 判断数据行某列存在性  _null= dr.Table.Columns.IndexOf (数据列名) 
        /// 返回 _null < 0 时 ( 数据列名 ) 在数据行中不存在 否 在数据行中存在 
        /// 利用返回值判断某列在数据行中的存在性后 再进行赋值替代原来的判断赋值 
        /// 这样处理后 使得构造该对象时 一次只构造该_null对象需要的_字段 充分提高了速度 
        /// </summary>

        public void Mapping(DataRow dr)
        {
            // Each step runs IndexOf on the row's table. A negative result means the column is
            // absent, and the empty block skips it. Otherwise, a non-DBNull value is turned to
            // text and parsed into the field's type. Example: a row with only 商品ID = 5 and 数量 =
            // DBNull sets _商品ID to 5 and leaves _数量 and all other fields unchanged. A null dr
            // throws at dr.Table, and text that does not parse throws a FormatException partway
            // through, so fields already copied keep their new values.
            int _null;
            // _null is only a column index reused for every column. The value is then read by
            // name, not by this index.
            _null= dr.Table.Columns.IndexOf  ( "销售帐ID" );
            if  ( _null < 0 ) { }  else  if  ( dr["销售帐ID" ] != System.DBNull.Value ) 销售帐ID = int.Parse(dr["销售帐ID" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "销售票ID" );
            if  ( _null < 0 ) { }  else  if  ( dr["销售票ID" ] != System.DBNull.Value ) 销售票ID = int.Parse(dr["销售票ID" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "商品ID" );
            // This line assigns the field directly while some others go through the property.
            // Since the setters only assign, both forms behave the same.
            if  ( _null < 0 ) { }  else  if  ( dr["商品ID" ] != System.DBNull.Value ) _商品ID = int.Parse(dr["商品ID" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "仓库ID" );
            if  ( _null < 0 ) { }  else  if  ( dr["仓库ID" ] != System.DBNull.Value ) _仓库ID = int.Parse(dr["仓库ID" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "序号" );
            if  ( _null < 0 ) { }  else  if  ( dr["序号" ] != System.DBNull.Value ) _序号 = int.Parse(dr["序号" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "时间" );
            // The DateTime goes through ToString and back through DateTime.Parse under the current
            // culture. Only what the general format prints survives, so fractions of a second are
            // dropped.
            if  ( _null < 0 ) { }  else  if  ( dr["时间" ] != System.DBNull.Value ) _时间 = DateTime.Parse(dr["时间" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "数量" );
            // Decimal columns round-trip through text under the current culture. A value an int or
            // decimal Parse cannot read, such as 12.5 in an int column, raises an exception
            // instead of being skipped.
            if  ( _null < 0 ) { }  else  if  ( dr["数量" ] != System.DBNull.Value ) _数量 = decimal.Parse(dr["数量" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "进价" );
            if  ( _null < 0 ) { }  else  if  ( dr["进价" ] != System.DBNull.Value ) _进价 = decimal.Parse(dr["进价" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "卖价" );
            if  ( _null < 0 ) { }  else  if  ( dr["卖价" ] != System.DBNull.Value ) _卖价 = decimal.Parse(dr["卖价" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "成本金额" );
            if  ( _null < 0 ) { }  else  if  ( dr["成本金额" ] != System.DBNull.Value ) _成本金额 = decimal.Parse(dr["成本金额" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "销售金额" );
            if  ( _null < 0 ) { }  else  if  ( dr["销售金额" ] != System.DBNull.Value ) _销售金额 = decimal.Parse(dr["销售金额" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "利润" );
            if  ( _null < 0 ) { }  else  if  ( dr["利润" ] != System.DBNull.Value ) _利润 = decimal.Parse(dr["利润" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "批号" );
            // String columns are copied as text with no parsing, so any column type is accepted
            // here.
            if  ( _null < 0 ) { }  else  if  ( dr["批号" ] != System.DBNull.Value ) 批号 = dr["批号" ].ToString();
            _null= dr.Table.Columns.IndexOf  ( "是否积分" );
            if  ( _null < 0 ) { }  else  if  ( dr["是否积分" ] != System.DBNull.Value ) 是否积分 = dr["是否积分" ].ToString();
            _null= dr.Table.Columns.IndexOf  ( "副数量" );
            if  ( _null < 0 ) { }  else  if  ( dr["副数量" ] != System.DBNull.Value ) _副数量 = decimal.Parse(dr["副数量" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "赠品标志" );
            // 赠品标志 is a nullable int column, so a NULL leaves the constructor's 0 in place.
            if  ( _null < 0 ) { }  else  if  ( dr["赠品标志" ] != System.DBNull.Value ) 赠品标志 = int.Parse(dr["赠品标志" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "序列号" );
            if  ( _null < 0 ) { }  else  if  ( dr["序列号" ] != System.DBNull.Value ) _序列号 = dr["序列号" ].ToString();
            _null= dr.Table.Columns.IndexOf  ( "帐备注" );
            if  ( _null < 0 ) { }  else  if  ( dr["帐备注" ] != System.DBNull.Value ) _帐备注 = dr["帐备注" ].ToString();
            _null= dr.Table.Columns.IndexOf  ( "有效期" );
            if  ( _null < 0 ) { }  else  if  ( dr["有效期" ] != System.DBNull.Value ) _有效期 = DateTime.Parse(dr["有效期" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "帐供应商ID" );
            if  ( _null < 0 ) { }  else  if  ( dr["帐供应商ID" ] != System.DBNull.Value ) 帐供应商ID = int.Parse(dr["帐供应商ID" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "折前售价" );
            if  ( _null < 0 ) { }  else  if  ( dr["折前售价" ] != System.DBNull.Value ) _折前售价 = decimal.Parse(dr["折前售价" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "退入仓库ID" );
            if  ( _null < 0 ) { }  else  if  ( dr["退入仓库ID" ] != System.DBNull.Value ) 退入仓库ID = int.Parse(dr["退入仓库ID" ].ToString());
            _null= dr.Table.Columns.IndexOf  ( "折扣" );
            // 折扣 is the last mapped column. Every field in the class has a matching step above, so
            // adding a field means adding both a constructor default and a step here.
            if  ( _null < 0 ) { }  else  if  ( dr["折扣" ] != System.DBNull.Value ) 折扣 = decimal.Parse(dr["折扣" ].ToString());
        }

        #endregion
    }
}
