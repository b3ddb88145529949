using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
	public class CertificationProxy : System.Web.Services.Protocols.SoapHeader
	{
		private string keyField;
		private string cardNameField;
		private System.Xml.XmlAttribute[] anyAttrField;
		
		public string Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.keyField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.keyField = value;
			}
		}
		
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
		
		[System.Xml.Serialization.XmlAnyAttributeAttribute()]
		public System.Xml.XmlAttribute[] AnyAttr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.anyAttrField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.anyAttrField = value;
			}
		}
	}
}
