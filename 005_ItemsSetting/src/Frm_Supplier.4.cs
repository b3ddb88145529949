/*
 * Static helpers that each take their target as a plain object, cast it to a WinForms or DotNetBar
 * type, and then set one property, attach one handler or run one layout or initialization step on
 * it. They share no state and none uses another's result, except that GetListViewColumns returns
 * the collection that AddColumnHeaders expects. A target of the wrong type makes the cast throw
 * InvalidCastException, and a null target fails on the member access.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using Frame;
using Common;
using RightManage;
using ItemsSetting.Properties;

namespace ItemsSetting
{
	public partial class Frm_Supplier : FrmBaseFrame
	{
    	internal static void SetTabItemAttachedControl(object e, object o)
    	{
    		((TabItem)e).AttachedControl = (Control)o;
    	}
    
    	internal static void SetTabItemName(object e, object o)
    	{
    		((TabItem)e).Name = (string)o;
    	}
    
    	internal static void SetTabItemText(object e, object o)
    	{
    		((TabItem)e).Text = (string)o;
    	}
    
    	internal static void SetListViewBorderStyle(object e, System.Windows.Forms.BorderStyle o)
    	{
    		((ListView)e).BorderStyle = o;
    	}
    
    	internal static object GetListViewColumns(object e)
    	{
    		// Returns the ListView's own column collection typed as object, so AddColumnHeaders
    		// can cast it back and append to it.
    		return ((ListView)e).Columns;
    	}
    
    	/// <summary>
    	/// The argument must be a ColumnHeader array; its headers are appended after any existing
    	/// columns, in array order.
    	/// </summary>
    	internal static void AddColumnHeaders(object e, object o)
    	{
    		((ListView.ColumnHeaderCollection)e).AddRange((System.Windows.Forms.ColumnHeader[])o);
    	}
    
    	internal static void SetListViewHideSelection(object e, bool o)
    	{
    		((ListView)e).HideSelection = o;
    	}
    
    	internal static void SetListViewLargeImageList(object e, object o)
    	{
    		((ListView)e).LargeImageList = (ImageList)o;
    	}
    
    	internal static void SetListViewShowItemToolTips(object e, bool o)
    	{
    		((ListView)e).ShowItemToolTips = o;
    	}
    
    	internal static void SetListViewTileSize(object e, Size o)
    	{
    		((ListView)e).TileSize = o;
    	}
    
    	internal static void SetListViewUseCompatibleStateImageBehavior(object e, bool o)
    	{
    		((ListView)e).UseCompatibleStateImageBehavior = o;
    	}
    
    	/// <summary>
    	/// Uses +=, so passing the same delegate twice makes it run twice on each double click.
    	/// </summary>
    	internal static void AddMouseDoubleClickHandler(object e, object o)
    	{
    		((Control)e).MouseDoubleClick += (MouseEventHandler)o;
    	}
    
    	internal static void SetColumnHeaderWidth(object e, int o)
    	{
    		((System.Windows.Forms.ColumnHeader)e).Width = o;
    	}
    
    	internal static void SetImageListImageSize(object e, Size o)
    	{
    		((ImageList)e).ImageSize = o;
    	}
    
    	internal static void SetImageListTransparentColor(object e, Color o)
    	{
    		((ImageList)e).TransparentColor = o;
    	}
    
    	internal static void SetUseVisualStyleBackColor(object e, bool o)
    	{
    		((ButtonBase)e).UseVisualStyleBackColor = o;
    	}
    
    	/// <summary>
    	/// Handlers accumulate as with AddMouseDoubleClickHandler; nothing here removes one.
    	/// </summary>
    	internal static void AddCheckedChangedHandler(object e, object o)
    	{
    		((System.Windows.Forms.CheckBox)e).CheckedChanged += (EventHandler)o;
    	}
    
    	/// <summary>
    	/// The object must implement IButtonControl; pressing Enter on the form then triggers that
    	/// button.
    	/// </summary>
    	internal static void SetFormAcceptButton(object e, object o)
    	{
    		((Form)e).AcceptButton = (IButtonControl)o;
    	}
    
    	internal static void SetFormClientSize(object e, Size o)
    	{
    		((Form)e).ClientSize = o;
    	}
    
    	internal static void SetControlName(object e, object o)
    	{
    		((Control)e).Name = (string)o;
    	}
    
    	internal static void AddFormLoadHandler(object e, object o)
    	{
    		((Form)e).Load += (EventHandler)o;
    	}
    
    	internal static void AddFormShownHandler(object e, object o)
    	{
    		((Form)e).Shown += (EventHandler)o;
    	}
    
    	/// <summary>
    	/// With true, pending layout runs at once; with false, it waits for the next layout pass.
    	/// </summary>
    	internal static void ResumeControlLayout(object e, bool o)
    	{
    		((Control)e).ResumeLayout(o);
    	}
    
    	internal static void PerformControlLayout(object e)
    	{
    		((Control)e).PerformLayout();
    	}
    
    	/// <summary>
    	/// The target must implement ISupportInitialize, or the cast throws.
    	/// </summary>
    	internal static void EndInitialize(object e)
    	{
    		((System.ComponentModel.ISupportInitialize)e).EndInit();
    	}

    	/// <summary>
    	/// Accepts only the DotNetBar TabControl, whereas ResumeLayoutOfControl and
    	/// ResumeControlLayout accept any Control.
    	/// </summary>
    	internal static void ResumeTabControlLayout(object e, bool o)
    	{
    		((DevComponents.DotNetBar.TabControl)e).ResumeLayout(o);
    	}

    	internal static void ResumeLayoutOfControl(object e, bool o)
    	{
    		((Control)e).ResumeLayout(o);
    	}
	}
}
