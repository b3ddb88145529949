/*
 * Static helpers for the FrmQ_日报表 form, most of which take their target as object, cast it to a
 * Windows Forms or DotNetBar type, and set one property, attach one handler, or finish one layout
 * or init phase. They hold no state, and a target of the wrong type fails with
 * InvalidCastException at the cast.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RightManage;
using DevComponents.DotNetBar;

namespace Query
{
	public partial class FrmQ_日报表 : Frame.FrmBaseFrame
	{
		/// <summary>
		/// NoInlining keeps each helper as a distinct call instead of letting it be folded into the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object e, object i)
		{
			((DataGridViewColumn)e).HeaderText = (string)i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object e, object i)
		{
			((DataGridViewColumn)e).Name = (string)i;
		}

		/// <summary>
		/// The cast is to DataGridViewBand, so this accepts rows as well as columns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandReadOnly(object e, bool i)
		{
			((DataGridViewBand)e).ReadOnly = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object e, int i)
		{
			((DataGridViewColumn)e).Width = i;
		}

		/// <summary>
		/// DataGridView applies this format when displaying cell values; for example, "N2" shows
		/// 1234.5 as 1,234.50 under an English culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleFormat(object e, object i)
		{
			((DataGridViewCellStyle)e).Format = (string)i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAxHostEnabled(object e, bool i)
		{
			((AxHost)e).Enabled = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object e, object i)
		{
			// GetObject returns null when the key is absent, and the caller receives that null.
			return ((System.Resources.ResourceManager)e).GetObject((string)i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAxHostOcxState(object e, object i)
		{
			((AxHost)e).OcxState = (AxHost.State)i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightSteelBlue()
		{
			return Color.LightSteelBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object e, Color i)
		{
			((Control)e).ForeColor = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxColumnSortMode(object e, DataGridViewColumnSortMode i)
		{
			((DataGridViewTextBoxColumn)e).SortMode = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object e, Size i)
		{
			((Form)e).ClientSize = i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object e, object i)
		{
			((Control)e).Name = (string)i;
		}

		/// <summary>
		/// Attaching the same delegate twice makes it run twice on each Load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object e, object i)
		{
			((Form)e).Load += (EventHandler)i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormShownHandler(object e, object i)
		{
			((Form)e).Shown += (EventHandler)i;
		}

		/// <summary>
		/// Passing true performs any pending layout at once; false only re-enables layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object e, bool i)
		{
			((Control)e).ResumeLayout(i);
		}

		/// <summary>
		/// This must pair with an earlier BeginInit on the same component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInit(object e)
		{
			((ISupportInitialize)e).EndInit();
		}

		/// <summary>
		/// Uses the DotNetBar TabControl type rather than the Windows Forms one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeTabControlLayout(object e, bool i)
		{
			((DevComponents.DotNetBar.TabControl)e).ResumeLayout(i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object e)
		{
			((Control)e).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object e, bool i)
		{
			((Control)e).ResumeLayout(i);
		}
	}
}
