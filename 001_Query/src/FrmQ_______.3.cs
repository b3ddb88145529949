/*
 * Resumes suspended layout logic on a control passed as an untyped object, optionally forcing an
 * immediate layout pass.
 */
using System.Windows.Forms;

namespace Query
{
	public partial class FrmQ_采购订单查询 : Frame.FrmBaseFrame
	{
		/// <summary>
		/// The cast throws InvalidCastException for a non-Control argument; NoInlining keeps this
		/// helper as its own stack frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
