using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class o_ServerRent_Backup
	{
		private int 租用服务器IDField;
		
		private int 成功次数Field;
		
		private int 失败次数Field;
		
		private System.DateTime 最新备份日期Field;
		
		public int 租用服务器ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.租用服务器IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.租用服务器IDField = value;
			}
		}
		
		public int 成功次数
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.成功次数Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.成功次数Field = value;
			}
		}
		
		public int 失败次数
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.失败次数Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.失败次数Field = value;
			}
		}
		
		public System.DateTime 最新备份日期
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.最新备份日期Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.最新备份日期Field = value;
			}
		}
	}
}
