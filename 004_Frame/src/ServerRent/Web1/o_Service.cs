using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class o_Service
	{
		private int 服务IDField;
		
		private int 客户IDField;
		
		private string 服务类型Field;
		
		private int 关联IDField;
		
		private System.DateTime 服务开始时间Field;
		
		private System.DateTime 服务结束时间Field;
		
		private string 合同编号Field;
		
		private string 关联编号Field;
		
		private int 是否停用Field;
		
		private string 服务备注Field;

		public int 服务ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.服务IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.服务IDField = value;
			}
		}
		
		public int 客户ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.客户IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.客户IDField = value;
			}
		}
		
		public string 服务类型
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.服务类型Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.服务类型Field = value;
			}
		}
		
		public int 关联ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.关联IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.关联IDField = value;
			}
		}
		
		public System.DateTime 服务开始时间
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.服务开始时间Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.服务开始时间Field = value;
			}
		}
		
		public System.DateTime 服务结束时间
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.服务结束时间Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.服务结束时间Field = value;
			}
		}
		
		public string 合同编号
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.合同编号Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.合同编号Field = value;
			}
		}
		
		public string 关联编号
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.关联编号Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.关联编号Field = value;
			}
		}
		
		public int 是否停用
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.是否停用Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.是否停用Field = value;
			}
		}
		
		public string 服务备注
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.服务备注Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.服务备注Field = value;
			}
		}
	}
}
