using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class o_WEBJxcInfo
	{
		private string 卡号Field;
		
		private string 数据库帐号Field;
		
		private string 数据库密码Field;
		
		private string 数据库端口Field;
		
		private string 数据库帐套Field;
		
		private string ipField;

		public string 卡号
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.卡号Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.卡号Field = value;
			}
		}
		
		public string 数据库帐号
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.数据库帐号Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.数据库帐号Field = value;
			}
		}
		
		public string 数据库密码
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.数据库密码Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.数据库密码Field = value;
			}
		}
		
		public string 数据库端口
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.数据库端口Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.数据库端口Field = value;
			}
		}
		
		public string 数据库帐套
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.数据库帐套Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.数据库帐套Field = value;
			}
		}
		
		public string IP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ipField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.ipField = value;
			}
		}
	}
}
