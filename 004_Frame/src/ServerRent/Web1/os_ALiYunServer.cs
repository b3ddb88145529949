using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class os_ALiYunServer
	{
		private o_ALiYunServer[] objsField;
		
		private bool isValidField;

		public o_ALiYunServer[] objs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.objsField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.objsField = value;
			}
		}
		
		public bool isValid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isValidField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.isValidField = value;
			}
		}
	}
}
