using System;
using Frame;

namespace Parameters
{
    /// <summary>
    /// 实现库存类
    /// </summary>
    public class o_NowLib : Frame.ObjBase
	{
		/// <summary>
		/// 数量
		/// </summary>
		private decimal _数量 = (decimal)0;
		/// <summary>
		/// 副数量
		/// </summary>
		private decimal _副数量 = (decimal)0;
		/// <summary>
		/// 入库单的单价
		/// </summary>
		private decimal _进价 = (decimal)0;
		/// <summary>
		/// 仓库ID
		/// </summary>
		private int _仓库ID;
		/// <summary>
		/// 商品ID
		/// </summary>
		private int _商品ID;
		/// <summary>
		/// 库存ID
		/// </summary>
		private int _库存ID;
		/// <summary>
		/// 供应商ID
		/// </summary>
		private int _供应商ID;
		/// <summary>
		/// 批号
		/// </summary>
		private string _批号 = "";
		/// <summary>
		/// 有效期
		/// </summary>
		private DateTime _有效期;
		/// <summary>
		/// 进入库存的时间
		/// </summary>
		private DateTime _入库日期;
		/// <summary>
		/// 销售完的时间
		/// </summary>
		private DateTime _销完日期;
		/// <summary>
		/// 备注
		/// </summary>
		private string _备注 = "";
		/// <summary>
		/// 序列号
		/// </summary>
		private string _序列号 = "";

		/// <summary>
		/// 出库前要计算的库存销售成本
		/// </summary>
		public string obj_对出前立即要计算的库存销售成本;
		/// <summary>
		/// 库存ID属性
		/// </summary>
		public int 库存ID
		{
			get
			{
				return _库存ID;
			}
			set
			{
				_库存ID = value;
			}
		}
		/// <summary>
		/// 供应商ID属性
		/// </summary>
		public int 供应商ID
		{
			get
			{
				return _供应商ID;
			}
			set
			{
				_供应商ID = value;
			}
		}

		/// <summary>
		/// 仓库ID属性
		/// </summary>
		public int 仓库ID
		{
			get
			{
				return _仓库ID;
			}
			set
			{
				_仓库ID = value;
			}
		}
		/// <summary>
		/// 商品ID属性
		/// </summary>
		public int 商品ID
		{
			get
			{
				return _商品ID;
			}
			set
			{
				_商品ID = value;
			}
		}

		/// <summary>
		/// 批号属性
		/// </summary>
		public string 批号
		{
			get
			{
				return _批号;
			}
			set
			{
				_批号 = value;
			}
		}
		/// <summary>
		/// 数量属性
		/// </summary>
		public decimal 数量
		{
			get
			{
				return _数量;
			}
			set
			{
				_数量 = value;
			}
		}
		/// <summary>
		/// 副数量属性
		/// </summary>
		public decimal 副数量
		{
			get
			{
				return _副数量;
			}
			set
			{
				_副数量 = value;
			}
		}
		/// <summary>
		///进价属性
		/// </summary>
		public decimal 进价
		{
			get
			{
				return _进价;
			}
			set
			{
				_进价 = value;
			}
		}
		/// <summary>
		/// 有效期属性
		/// </summary>
		public DateTime 有效期
		{
			get
			{
				return _有效期;
			}
			set
			{
				_有效期 = value;
			}
		}
		/// <summary>
		/// 入库日期属性
		/// </summary>
		public DateTime 入库日期
		{
			get
			{
				return _入库日期;
			}
			set
			{
				_入库日期 = value;
			}
		}
		/// <summary>
		/// 销完日期属性
		/// </summary>
		public DateTime 销完日期
		{
			get
			{
				return _销完日期;
			}
			set
			{
				_销完日期 = value;
			}
		}
		/// <summary>
		/// 备注属性
		/// </summary>
		public string 备注
		{
			get
			{
				return _备注;
			}
			set
			{
				_备注 = value;
			}
		}
		/// <summary>
		/// 序列号
		/// </summary>
		public string 序列号
		{
			get
			{
				return _序列号;
			}
			set
			{
				_序列号 = value;
			}
		}
	}
}
