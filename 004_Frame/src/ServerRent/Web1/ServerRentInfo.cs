using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class ServerRentInfo
	{
		private string cardNameField;
		
		private int 备份方案IDField;
		
		private string dBNameField;
		
		private int 服务器IDField;

		public string CardName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cardNameField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.cardNameField = value;
			}
		}
		
		public int 备份方案ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.备份方案IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.备份方案IDField = value;
			}
		}
		
		public string DBName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dBNameField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.dBNameField = value;
			}
		}
		
		public int 服务器ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.服务器IDField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.服务器IDField = value;
			}
		}
	}
}
