using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class o_Server_Backup
	{
		private int 备份记录IDField;
		
		private int 租用服务器IDField;
		
		private System.DateTime 备份日期Field;
		
		private string 数据库帐套名Field;
		
		private string 备份情况说明Field;
		
		public int 备份记录ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.备份记录IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.备份记录IDField = value;
			}
		}
		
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
		
		public System.DateTime 备份日期
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.备份日期Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.备份日期Field = value;
			}
		}
		
		public string 数据库帐套名
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.数据库帐套名Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.数据库帐套名Field = value;
			}
		}
		
		public string 备份情况说明
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.备份情况说明Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.备份情况说明Field = value;
			}
		}
	}
}
