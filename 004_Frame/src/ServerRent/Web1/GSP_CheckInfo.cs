using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Frame.ServerRent.Web1
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3221.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class GSP_CheckInfo
	{
		private string msgField;
		
		private string softTypeField;
		
		private int number_PCField;
		
		private int number_PadField;
		
		public string Msg
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.msgField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.msgField = value;
			}
		}
		
		public string SoftType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.softTypeField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.softTypeField = value;
			}
		}
		
		public int Number_PC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.number_PCField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.number_PCField = value;
			}
		}
		
		public int Number_Pad
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.number_PadField;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.number_PadField = value;
			}
		}
	}
}
