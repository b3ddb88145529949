/*
 * Static helpers for this form, each taking its target as object, casting it to a WinForms or
 * DevComponents DotNetBar type, and then reading or setting one member or attaching one handler.
 * Together they cover building a DataGridView (header and cell styles, the column collection, the
 * row template, selection behaviour, and per-column binding and formatting), naming and titling
 * tab items, and finishing form layout. None of them keeps state: every effect lands on the object
 * passed in. An argument of the wrong type raises InvalidCastException at the cast, before
 * anything changes. Each is marked NoInlining, so the JIT keeps it as a separate call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Frame;

namespace Finance
{
	/// <summary>
	/// Q_查询异常应付 的摘要说明。
	/// </summary>
	public partial class FrmQ_查询异常应付 : FrmBaseFrame
	{
		/// <summary>
		/// Reads SystemColors on every call, so the colour follows the current system theme rather
		/// than a stored value; the Window and ControlText getters work the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHighlightTextColor()
		{
			return SystemColors.HighlightText;
		}

		/// <summary>
		/// Style arguments must be DataGridViewCellStyle instances; SetWrapMode and SetFormat use
		/// the same cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionForeColor(object style, Color color)
		{
			((DataGridViewCellStyle)style).SelectionForeColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWrapMode(object style, DataGridViewTriState mode)
		{
			((DataGridViewCellStyle)style).WrapMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
		{
			((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
		}

		/// <summary>
		/// Returns the grid's own column collection, which is the object AddColumnRange expects as
		/// its first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object grid)
		{
			return ((DataGridView)grid).Columns;
		}

		/// <summary>
		/// The range must cast to DataGridViewColumn[]; through array covariance a
		/// DataGridViewTextBoxColumn[] also passes. Columns are added in array order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnRange(object columns, object range)
		{
			((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlTextColor()
		{
			return SystemColors.ControlText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridDefaultCellStyle(object grid, object style)
		{
			((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridColor(object grid, Color color)
		{
			((DataGridView)grid).GridColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiSelect(object grid, bool value)
		{
			((DataGridView)grid).MultiSelect = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridReadOnly(object grid, bool value)
		{
			((DataGridView)grid).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeadersWidth(object grid, int width)
		{
			((DataGridView)grid).RowHeadersWidth = width;
		}

		/// <summary>
		/// The row template is the row that new grid rows are based on, so passing it to
		/// SetRowHeight sets the height that new rows start with.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object grid)
		{
			return ((DataGridView)grid).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object row, int height)
		{
			((DataGridViewRow)row).Height = height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode)
		{
			((DataGridView)grid).SelectionMode = mode;
		}

		/// <summary>
		/// Uses += rather than replacing, so calling this twice with the same handler makes it run
		/// twice per selection change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSelectionChanged(object grid, object handler)
		{
			((DataGridView)grid).SelectionChanged += (EventHandler)handler;
		}

		/// <summary>
		/// The name object is cast to string, so any non-string value throws InvalidCastException;
		/// SetHeaderText and SetColumnName behave the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataPropertyName(object column, object name)
		{
			((DataGridViewColumn)column).DataPropertyName = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderText(object column, object text)
		{
			((DataGridViewColumn)column).HeaderText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object column, object name)
		{
			((DataGridViewColumn)column).Name = (string)name;
		}

		/// <summary>
		/// Casting to DataGridViewBand lets rows and columns share this helper;
		/// SetBandDefaultCellStyle and SetBandVisible take the same route.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandReadOnly(object band, bool value)
		{
			((DataGridViewBand)band).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object column, int width)
		{
			((DataGridViewColumn)column).Width = width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormat(object style, object format)
		{
			((DataGridViewCellStyle)style).Format = (string)format;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandDefaultCellStyle(object band, object style)
		{
			((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;
		}

		/// <summary>
		/// Both casts target types outside System.Windows.Forms for the tab item, while the
		/// attached object must still be a WinForms Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAttachedControl(object tabItem, object control)
		{
			((DevComponents.DotNetBar.TabItem)tabItem).AttachedControl = (Control)control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemName(object tabItem, object name)
		{
			((DevComponents.DotNetBar.TabItem)tabItem).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemText(object tabItem, object text)
		{
			((DevComponents.DotNetBar.TabItem)tabItem).Text = (string)text;
		}

		/// <summary>
		/// Unlike the other column helpers, this casts to DataGridViewTextBoxColumn, so any other
		/// column type, such as a check-box column, throws here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSortMode(object column, DataGridViewColumnSortMode mode)
		{
			((DataGridViewTextBoxColumn)column).SortMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object band, bool value)
		{
			((DataGridViewBand)band).Visible = value;
		}

		/// <summary>
		/// ClientSize is the area inside the borders and title bar, not the outer window size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		/// <summary>
		/// Like AddSelectionChanged, this subscribes with +=, so each call adds one more Load
		/// handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoad(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		/// <summary>
		/// Undoes one SuspendLayout on the control; with performLayout true, any pending layout
		/// runs at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// ISupportInitialize expects this call to close an earlier BeginInit on the same
		/// component.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		/// <summary>
		/// Casts to the DotNetBar TabControl, so a System.Windows.Forms.TabControl passed here
		/// throws InvalidCastException even though it has ResumeLayout too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Same body as ResumeControlLayout; the two are interchangeable for any Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
