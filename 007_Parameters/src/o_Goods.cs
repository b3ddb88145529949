/*
 * Holds one product record as private fields exposed through get/set properties, and can fill
 * itself from a DataRow. The constructor gives every int and decimal field 0 and every string
 * field an empty string, so a new object holds no null strings. Mapping then overwrites only those
 * fields whose same-named column exists in the row's table and holds a non-DBNull value. Callers
 * therefore construct first and map second. Any column the row lacks, or holds as NULL, leaves
 * that field at its default or at whatever value was set before.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;


namespace Parameters
{  
	/// <summary>
	/// 实体类o_Goods。
	/// </summary>
	public class o_Goods
	{
		#region 属性================================================
        /// <summary>
        /// Backing fields, one for each public property below. Each property's name repeats its
        /// field's name without the underscore, and Mapping looks up columns by that same name, so
        /// renaming a property means renaming the matching column string in Mapping too.
        /// </summary>
        private int _商品ID;
		private int _分类1ID;
		private int _分类2ID;
		private string _拼音码;
		private string _条码;
		private string _品名;
		private string _规格;
		private string _单位;
		private decimal _零售价;
		private decimal _参考售价;
		private int _是否特价商品;
		private decimal _特价;
		private decimal _预警下限;
		private string _品牌;
		private int _已停用;
		private string _商品备注;
		private string _分类编号;
		private string _副单位;
		private decimal _副单位比率;
		private decimal _普通限价;
		private decimal _最低限价;
		private decimal _默认进价;
		private decimal _商品折扣;
		private decimal _参考价2;
		private decimal _参考价3;
		private decimal _库存总金额;
		private int _不计算库存;
		private decimal _积分金额;
		private string _商家编码;
		private int _启用序列号;
		/// <summary>
		/// constructor of Goods
		/// </summary> 
		public o_Goods()
		{
			// Every field starts at 0 or an empty string, so a field that Mapping skips because
			// its column is missing or NULL still holds a usable value rather than null.
			_商品ID=0;
			_分类1ID=0;
			_分类2ID=0;
			_拼音码="";
			_条码="";
			_品名="";
			_规格="";
			_单位="";
			_零售价=0;
			_参考售价=0;
			_是否特价商品=0;
			_特价=0;
			_预警下限=0;
			_品牌="";
			_已停用=0;
			_商品备注="";
			_分类编号="";
			_副单位="";
			_副单位比率=0;
			_普通限价=0;
			_最低限价=0;
			_默认进价=0;
			_商品折扣=0;
			_参考价2=0;
			_参考价3=0;
			_库存总金额=0;
			_不计算库存=0;
			_积分金额=0;
			_商家编码="";
			_启用序列号=0;
		}
        /// <summary>
        /// 商品ID
        /// </summary> 
        public int 商品ID
        {
            // The properties do no checks. Any int, decimal or string value is stored exactly as
            // given, including negative numbers and null strings.
            set{ _商品ID=value;}
            get{return _商品ID;}
        }
        /// <summary>
        /// 分类1ID
        /// </summary> 
        public int 分类1ID
        {
            set{ _分类1ID=value;}
            get{return _分类1ID;}
        }
        /// <summary>
        /// 分类2ID
        /// </summary> 
        public int 分类2ID
        {
            set{ _分类2ID=value;}
            get{return _分类2ID;}
        }
        /// <summary>
        /// 拼音码
        /// </summary> 
        public string 拼音码
        {
            set{ _拼音码=value;}
            get{return _拼音码;}
        }
        /// <summary>
        /// 条码
        /// </summary> 
        public string 条码
        {
            set{ _条码=value;}
            get{return _条码;}
        }
        /// <summary>
        /// 品名
        /// </summary> 
        public string 品名
        {
            set{ _品名=value;}
            get{return _品名;}
        }
        /// <summary>
        /// 规格
        /// </summary> 
        public string 规格
        {
            set{ _规格=value;}
            get{return _规格;}
        }
        /// <summary>
        /// 单位
        /// </summary> 
        public string 单位
        {
            set{ _单位=value;}
            get{return _单位;}
        }
        /// <summary>
        /// 零售价
        /// </summary> 
        public decimal 零售价
        {
            set{ _零售价=value;}
            get{return _零售价;}
        }
        /// <summary>
        /// 参考售价
        /// </summary> 
        public decimal 参考售价
        {
            set{ _参考售价=value;}
            get{return _参考售价;}
        }
        /// <summary>
        /// 是否特价商品
        /// </summary> 
        public int 是否特价商品
        {
            set{ _是否特价商品=value;}
            get{return _是否特价商品;}
        }
        /// <summary>
        /// 特价
        /// </summary> 
        public decimal 特价
        {
            set{ _特价=value;}
            get{return _特价;}
        }
        /// <summary>
        /// 预警下限
        /// </summary> 
        public decimal 预警下限
        {
            set{ _预警下限=value;}
            get{return _预警下限;}
        }
        /// <summary>
        /// 品牌
        /// </summary> 
        public string 品牌
        {
            set{ _品牌=value;}
            get{return _品牌;}
        }
        /// <summary>
        /// 已停用
        /// </summary> 
        public int 已停用
        {
            set{ _已停用=value;}
            get{return _已停用;}
        }
        /// <summary>
        /// 商品备注
        /// </summary> 
        public string 商品备注
        {
            set{ _商品备注=value;}
            get{return _商品备注;}
        }
        /// <summary>
        /// 分类编号
        /// </summary> 
        public string 分类编号
        {
            set{ _分类编号=value;}
            get{return _分类编号;}
        }
        /// <summary>
        /// 副单位
        /// </summary> 
        public string 副单位
        {
            set{ _副单位=value;}
            get{return _副单位;}
        }
        /// <summary>
        /// 副单位比率
        /// </summary> 
        public decimal 副单位比率
        {
            set{ _副单位比率=value;}
            get{return _副单位比率;}
        }
        /// <summary>
        /// 普通限价
        /// </summary> 
        public decimal 普通限价
        {
            set{ _普通限价=value;}
            get{return _普通限价;}
        }
        /// <summary>
        /// 最低限价
        /// </summary> 
        public decimal 最低限价
        {
            set{ _最低限价=value;}
            get{return _最低限价;}
        }
        /// <summary>
        /// 默认进价
        /// </summary> 
        public decimal 默认进价
        {
            set{ _默认进价=value;}
            get{return _默认进价;}
        }
        /// <summary>
        /// 商品折扣
        /// </summary> 
        public decimal 商品折扣
        {
            set{ _商品折扣=value;}
            get{return _商品折扣;}
        }
        /// <summary>
        /// 参考价2
        /// </summary> 
        public decimal 参考价2
        {
            set{ _参考价2=value;}
            get{return _参考价2;}
        }
        /// <summary>
        /// 参考价3
        /// </summary> 
        public decimal 参考价3
        {
            set{ _参考价3=value;}
            get{return _参考价3;}
        }
        /// <summary>
        /// 库存总金额
        /// </summary> 
        public decimal 库存总金额
        {
            set{ _库存总金额=value;}
            get{return _库存总金额;}
        }
        /// <summary>
        /// 不计算库存
        /// </summary> 
        public int 不计算库存
        {
            set{ _不计算库存=value;}
            get{return _不计算库存;}
        }
        /// <summary>
        /// 积分金额
        /// </summary> 
        public decimal 积分金额
        {
            set{ _积分金额=value;}
            get{return _积分金额;}
        }
        /// <summary>
        /// 商家编码
        /// </summary> 
        public string 商家编码
        {
            set{ _商家编码=value;}
            get{return _商家编码;}
        }
        /// <summary>
        /// 启用序列号
        /// </summary> 
        public int 启用序列号
        {
            set{ _启用序列号=value;}
            get{return _启用序列号;}
        }
		#endregion================================================
		/// <summary>
		/// 将DataRow类型的数据转换成Model里的属性
		/// </summary>
		public void Mapping(System.Data.DataRow dr)
		{
			// i holds the column's position in the row's table. IndexOf returns -1 when no column
			// has that name, and the i>=0 tests use this to skip the column.
			int i;
			// A null row changes nothing, and every field keeps its current value.
			if(dr==null)
				return;
			// Each step checks that the column exists before reading it, because indexing a
			// DataRow by a column name it lacks throws. DBNull is tested next because it cannot be
			// parsed into these field types.
			i=dr.Table.Columns.IndexOf("商品ID");
			if(i>=0&&dr["商品ID"]!=System.DBNull.Value)
				this.商品ID=int.Parse(dr["商品ID"].ToString());
			i=dr.Table.Columns.IndexOf("分类1ID");
			if(i>=0&&dr["分类1ID"]!=System.DBNull.Value)
				this.分类1ID=int.Parse(dr["分类1ID"].ToString());
			i=dr.Table.Columns.IndexOf("分类2ID");
			if(i>=0&&dr["分类2ID"]!=System.DBNull.Value)
				this.分类2ID=int.Parse(dr["分类2ID"].ToString());
			i=dr.Table.Columns.IndexOf("拼音码");
			// String columns are copied through ToString, so a column of another type still maps
			// here. A numeric 123, for example, becomes the text "123".
			if(i>=0&&dr["拼音码"]!=System.DBNull.Value)
				this.拼音码=dr["拼音码"].ToString();
			i=dr.Table.Columns.IndexOf("条码");
			if(i>=0&&dr["条码"]!=System.DBNull.Value)
				this.条码=dr["条码"].ToString();
			i=dr.Table.Columns.IndexOf("品名");
			if(i>=0&&dr["品名"]!=System.DBNull.Value)
				this.品名=dr["品名"].ToString();
			i=dr.Table.Columns.IndexOf("规格");
			if(i>=0&&dr["规格"]!=System.DBNull.Value)
				this.规格=dr["规格"].ToString();
			i=dr.Table.Columns.IndexOf("单位");
			if(i>=0&&dr["单位"]!=System.DBNull.Value)
				this.单位=dr["单位"].ToString();
			i=dr.Table.Columns.IndexOf("零售价");
			if(i>=0&&dr["零售价"]!=System.DBNull.Value)
				this.零售价=decimal.Parse(dr["零售价"].ToString());
			i=dr.Table.Columns.IndexOf("参考售价");
			if(i>=0&&dr["参考售价"]!=System.DBNull.Value)
				this.参考售价=decimal.Parse(dr["参考售价"].ToString());
			i=dr.Table.Columns.IndexOf("是否特价商品");
			// int.Parse needs digit text such as "0" or "1". A column whose values format as
			// "True" or "False" throws here instead of mapping.
			if(i>=0&&dr["是否特价商品"]!=System.DBNull.Value)
				this.是否特价商品=int.Parse(dr["是否特价商品"].ToString());
			i=dr.Table.Columns.IndexOf("特价");
			if(i>=0&&dr["特价"]!=System.DBNull.Value)
				this.特价=decimal.Parse(dr["特价"].ToString());
			i=dr.Table.Columns.IndexOf("预警下限");
			if(i>=0&&dr["预警下限"]!=System.DBNull.Value)
				this.预警下限=decimal.Parse(dr["预警下限"].ToString());
			i=dr.Table.Columns.IndexOf("品牌");
			if(i>=0&&dr["品牌"]!=System.DBNull.Value)
				this.品牌=dr["品牌"].ToString();
			i=dr.Table.Columns.IndexOf("已停用");
			if(i>=0&&dr["已停用"]!=System.DBNull.Value)
				this.已停用=int.Parse(dr["已停用"].ToString());
			i=dr.Table.Columns.IndexOf("商品备注");
			if(i>=0&&dr["商品备注"]!=System.DBNull.Value)
				this.商品备注=dr["商品备注"].ToString();
			i=dr.Table.Columns.IndexOf("分类编号");
			if(i>=0&&dr["分类编号"]!=System.DBNull.Value)
				this.分类编号=dr["分类编号"].ToString();
			i=dr.Table.Columns.IndexOf("副单位");
			if(i>=0&&dr["副单位"]!=System.DBNull.Value)
				this.副单位=dr["副单位"].ToString();
			i=dr.Table.Columns.IndexOf("副单位比率");
			// Columns are read in a fixed order that follows the field list. The order matters
			// only for deciding which fields are already overwritten when a later parse throws.
			if(i>=0&&dr["副单位比率"]!=System.DBNull.Value)
				this.副单位比率=decimal.Parse(dr["副单位比率"].ToString());
			i=dr.Table.Columns.IndexOf("普通限价");
			if(i>=0&&dr["普通限价"]!=System.DBNull.Value)
				this.普通限价=decimal.Parse(dr["普通限价"].ToString());
			i=dr.Table.Columns.IndexOf("最低限价");
			if(i>=0&&dr["最低限价"]!=System.DBNull.Value)
				this.最低限价=decimal.Parse(dr["最低限价"].ToString());
			i=dr.Table.Columns.IndexOf("默认进价");
			if(i>=0&&dr["默认进价"]!=System.DBNull.Value)
				this.默认进价=decimal.Parse(dr["默认进价"].ToString());
			i=dr.Table.Columns.IndexOf("商品折扣");
			// Decimal columns such as this one follow the same route: a stored 0.85 is formatted
			// as "0.85" and parsed back to 0.85. A non-numeric string in the column throws
			// FormatException.
			if(i>=0&&dr["商品折扣"]!=System.DBNull.Value)
				this.商品折扣=decimal.Parse(dr["商品折扣"].ToString());
			i=dr.Table.Columns.IndexOf("参考价2");
			if(i>=0&&dr["参考价2"]!=System.DBNull.Value)
				this.参考价2=decimal.Parse(dr["参考价2"].ToString());
			i=dr.Table.Columns.IndexOf("参考价3");
			if(i>=0&&dr["参考价3"]!=System.DBNull.Value)
				this.参考价3=decimal.Parse(dr["参考价3"].ToString());
			i=dr.Table.Columns.IndexOf("库存总金额");
			// Whatever sits in this column, including a negative value, is stored as given,
			// because neither Mapping nor the property checks ranges.
			if(i>=0&&dr["库存总金额"]!=System.DBNull.Value)
				this.库存总金额=decimal.Parse(dr["库存总金额"].ToString());
			i=dr.Table.Columns.IndexOf("不计算库存");
			// A NULL here leaves this field at the 0 the constructor set, or at the value set by
			// an earlier Mapping call.
			if(i>=0&&dr["不计算库存"]!=System.DBNull.Value)
				this.不计算库存=int.Parse(dr["不计算库存"].ToString());
			i=dr.Table.Columns.IndexOf("积分金额");
			if(i>=0&&dr["积分金额"]!=System.DBNull.Value)
				this.积分金额=decimal.Parse(dr["积分金额"].ToString());
			i=dr.Table.Columns.IndexOf("商家编码");
			// An empty string in the column is copied as an empty string. Only DBNull or a missing
			// column leaves the previous value.
			if(i>=0&&dr["商家编码"]!=System.DBNull.Value)
				this.商家编码=dr["商家编码"].ToString();
			i=dr.Table.Columns.IndexOf("启用序列号");
			// This is the last column read. After it, every field either came from this row or
			// kept the value it had before the call.
			if(i>=0&&dr["启用序列号"]!=System.DBNull.Value)
				this.启用序列号=int.Parse(dr["启用序列号"].ToString());
		}
	}
}
