using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class o_ALiYunServer
	{
		private int 阿里云服务器IDField;
		
		private string 名称Field;
		
		private string 外网IPField;

		public int 阿里云服务器ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.阿里云服务器IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.阿里云服务器IDField = value;
			}
		}
		
		public string 名称
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.名称Field;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.名称Field = value;
			}
		}
		
		public string 外网IP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.外网IPField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.外网IPField = value;
			}
		}
	}
}
