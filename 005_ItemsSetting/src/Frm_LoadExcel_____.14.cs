/*
 * Fills category cells in each dgv_Main row by matching them against the nodes of an
 * os_CustomerTree fetched at the start of AutoSet_顾客分类. A row is resolved first by its
 * DecodeString(96398) cell through return_By分类编号, then by its DecodeString(104622) cell through
 * retrun_By分类名称, which accepts only a single match; unresolved rows are cleared. Both lookups read
 * the _osCustomerTree field, so AutoSet_顾客分类 must assign it before they run. The other static
 * members are one-line wrappers that cast an object argument to a WinForms or DotNetBar type and
 * get or set one member, each marked NoInlining so the JIT never inlines it.
 */
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System;
using System.Collections.Generic;
namespace ItemsSetting
{
	public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
	{
		/// <summary>
		/// For each grid row, resolves one node and writes three cells from it, with the number
		/// cell taking precedence over the name cell. Example: a row whose number cell matches a
		/// node gets its name cell overwritten from that node even if the name typed there
		/// differed; a row with an unmatched number but a name held by exactly one node gets its
		/// number cell rewritten from that node. The grid is edited in place and nothing is
		/// returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AutoSet_顾客分类()
		{
			// Refetches the tree on every call, so the lookups use the node set returned for this
			// pass; the cast throws InvalidCastException if L6TPo6LEgndtvN6qH7P returns any other
			// type, and a null result passes the cast but makes the helpers throw on objs.
			_osCustomerTree = (os_CustomerTree)L6TPo6LEgndtvN6qH7P();
			o_CustomerTree customerTree = null;
			// Rows.Count includes the new-row placeholder when AllowUserToAddRows is true, so that
			// row is visited as well.
			for (int i = 0; i < dgv_Main.Rows.Count; i++)
			{
				// A null number cell skips straight to the name check; a non-null value goes
				// through ToString first, so a numeric cell value is compared in its string form.
				if (dgv_Main.Rows[i].Cells[(string)DecodeString(96398)].Value != null)
				{
					customerTree = return_By分类编号(dgv_Main.Rows[i].Cells[(string)DecodeString(96398)].Value.ToString());
					// A hit fills the DecodeString(104622) and DecodeString(96624) cells from the
					// node, and continue stops the name check below from overriding a number
					// match.
					if (customerTree != null)
					{
						dgv_Main.Rows[i].Cells[(string)DecodeString(104622)].Value = t1TRwYLG4nVSYGJCfnZ(customerTree);
						dgv_Main.Rows[i].Cells[(string)DecodeString(96624)].Value = KRH92VLpNl9sMMZy75R(customerTree);
						continue;
					}
				}
				// Reached when the number cell is null or matched no node; the name cell's text is
				// then compared against each node's 名称.
				if (dgv_Main.Rows[i].Cells[(string)DecodeString(104622)].Value != null)
				{
					List<o_CustomerTree> list = retrun_By分类名称(dgv_Main.Rows[i].Cells[(string)DecodeString(104622)].Value.ToString());
					// retrun_By分类名称 already returns null unless exactly one node matched, so a
					// name shared by two nodes falls through to the clearing step instead of
					// picking one.
					if (list != null && list.Count == 1)
					{
						dgv_Main.Rows[i].Cells[(string)DecodeString(96624)].Value = KRH92VLpNl9sMMZy75R(list[0]);
						// Writes the matched node's number back into the DecodeString(96398) cell,
						// so a resolved row's number and name cells come from the same node.
						dgv_Main.Rows[i].Cells[(string)DecodeString(96398)].Value = WPSN1TLFyNsx7p3pdFJ(list[0]);
						continue;
					}
				}
				// Fallback for rows that matched neither way, including rows whose number and name
				// cells were both null: the name and number cells are cleared and the
				// DecodeString(96624) cell gets -1, so the row keeps no values from an earlier
				// resolution.
				dgv_Main.Rows[i].Cells[(string)DecodeString(104622)].Value = null;
				dgv_Main.Rows[i].Cells[(string)DecodeString(96624)].Value = -1;
				dgv_Main.Rows[i].Cells[(string)DecodeString(96398)].Value = null;
			}
		}

		/// <summary>
		/// Linear scan of _osCustomerTree.objs that returns the first node for which
		/// ECtkc7lzOtM0XbZuW0A reports true when given the node's WPSN1TLFyNsx7p3pdFJ value and
		/// TypeNumber. When several nodes qualify, the earliest in array order wins; null means
		/// none did. An empty objs array returns null, while a null field or array throws
		/// NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private o_CustomerTree return_By分类编号(string TypeNumber)
		{
			for (int i = 0; i < _osCustomerTree.objs.Length; i++)
			{
				if (ECtkc7lzOtM0XbZuW0A(WPSN1TLFyNsx7p3pdFJ(_osCustomerTree.objs[i]), TypeNumber))
				{
					return _osCustomerTree.objs[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Collects every node whose 名称 compares equal to TypeName with ==, then returns the list
		/// only if it holds exactly one node. Example: with three nodes named A, B and B, TypeName
		/// "A" yields a one-item list, while "B" yields null, as does a name with no match, so
		/// callers never receive an empty or multi-item list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<o_CustomerTree> retrun_By分类名称(string TypeName)
		{
			List<o_CustomerTree> list = new List<o_CustomerTree>();
			for (int i = 0; i < _osCustomerTree.objs.Length; i++)
			{
				if (_osCustomerTree.objs[i].名称 == TypeName)
				{
					list.Add(_osCustomerTree.objs[i]);
				}
			}
			// This single-match rule is what keeps an ambiguous name from resolving; AutoSet_顾客分类
			// repeats the Count == 1 check, so widening the rule also needs that check changed.
			if (list.Count == 1)
			{
				return list;
			}
			return null;
		}

		/// <summary>
		/// Casts target to IDisposable and calls Dispose; an object that does not implement the
		/// interface throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// Forwards to the form's Dispose(bool) overload; target must be a Frm_LoadExcel_顾客资料 or
		/// the cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeFrame(object target, bool disposing)
		{
			((Frm_LoadExcel_顾客资料)target).Dispose(disposing);
		}

		/// <summary>
		/// Returns a constant with no inputs or side effects; because of NoInlining, callers get it
		/// through a real call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		/// <summary>
		/// Counterpart of AlwaysTrue, returning the constant false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Passes the integer token to JIeEb4un8IMKPGyRAi.M3rVYw9C4dON5ByYfI.ho5MQniNVVPVB and
		/// returns its handle as is; the result fits GetTypeFromHandle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return JIeEb4un8IMKPGyRAi.M3rVYw9C4dON5ByYfI.ho5MQniNVVPVB(token);
		}

		/// <summary>
		/// Type.GetTypeFromHandle returns null for a default handle rather than throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control; suspensions
		/// nest, so each call needs its own resume.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		/// <summary>
		/// BeginInit must be matched by EndInit on the same component before its deferred
		/// initialisation is applied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BeginInitComponent(object component)
		{
			((System.ComponentModel.ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// Same body as SuspendControlLayout; both accept any Control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		/// <summary>
		/// Size is in pixels; a changed value raises Resize and SizeChanged on the control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, System.Drawing.Size size)
		{
			((System.Windows.Forms.Control)control).Size = size;
		}

		/// <summary>
		/// Returns the panel's ItemStyle typed as object; the style wrappers below cast it back to
		/// ItemStyle before use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPanelStyle(object panel)
		{
			return ((PanelEx)panel).Style;
		}

		/// <summary>
		/// Alignment takes a StringAlignment value: Near, Center or Far.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleAlignment(object style, System.Drawing.StringAlignment alignment)
		{
			((ItemStyle)style).Alignment = alignment;
		}

		/// <summary>
		/// BackColor1 is a ColorEx, so the returned object fits SetColorExColor or
		/// SetColorSchemePart, which cast to ColorEx.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleBackColor1(object style)
		{
			return ((ItemStyle)style).BackColor1;
		}

		/// <summary>
		/// Color.White is opaque, with all three channels at 255.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhite()
		{
			return System.Drawing.Color.White;
		}

		/// <summary>
		/// The cast throws InvalidCastException unless colorEx is a ColorEx, such as the value from
		/// GetStyleBackColor1, GetStyleBackColor2, GetStyleBorderColor or GetStyleForeColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorExColor(object colorEx, System.Drawing.Color color)
		{
			((ColorEx)colorEx).Color = color;
		}

		/// <summary>
		/// Second gradient color; with BackColor1 and the angle from SetStyleGradientAngle it
		/// defines the fill.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleBackColor2(object style)
		{
			return ((ItemStyle)style).BackColor2;
		}

		/// <summary>
		/// Alpha is fixed at 255, and each channel must lie between 0 and 255 or Color.FromArgb
		/// throws ArgumentException. Example: (0, 128, 255) gives an opaque color with exactly
		/// those channel values.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
		{
			return System.Drawing.Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Also a ColorEx, usable with the same two ColorEx setters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleBorderColor(object style)
		{
			return ((ItemStyle)style).BorderColor;
		}

		/// <summary>
		/// Makes the ColorEx take its value from a part of the color scheme instead of a fixed
		/// Color.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorSchemePart(object colorEx, eColorSchemePart part)
		{
			((ColorEx)colorEx).ColorSchemePart = part;
		}

		/// <summary>
		/// The foreground is a ColorEx as well and fits the same setters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleForeColor(object style)
		{
			return ((ItemStyle)style).ForeColor;
		}

		/// <summary>
		/// Angle in degrees for the gradient between BackColor1 and BackColor2.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleGradientAngle(object style, int angle)
		{
			((ItemStyle)style).GradientAngle = angle;
		}

		/// <summary>
		/// Dock overrides Location and Size along the docked edge; with Fill the control takes the
		/// parent's remaining client area.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object control, System.Windows.Forms.DockStyle dockStyle)
		{
			((System.Windows.Forms.Control)control).Dock = dockStyle;
		}

		/// <summary>
		/// Location is relative to the parent's client area and is overridden while Dock is not
		/// None.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, System.Drawing.Point location)
		{
			((System.Windows.Forms.Control)control).Location = location;
		}

		/// <summary>
		/// Returns the result of btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA for the id as
		/// object; AutoSet_顾客分类 casts each result to string and uses it as a grid column key,
		/// reusing the same id for the same column throughout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object DecodeString(int id)
		{
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
		}

		/// <summary>
		/// A null text casts to a null string; any non-string object throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}

		/// <summary>
		/// Returns the ControlCollection as object, in the form AddControl expects.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}

		/// <summary>
		/// Adding a control that already has a parent moves it, removing it from the previous
		/// parent's collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
		}

		/// <summary>
		/// Affects only what accessibility clients are told about the control, not layout or input.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAccessibleRole(object control, System.Windows.Forms.AccessibleRole role)
		{
			((System.Windows.Forms.Control)control).AccessibleRole = role;
		}

		/// <summary>
		/// Setting Anchor resets Dock to None, so applying both leaves only the one set last in
		/// effect.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
		{
			((System.Windows.Forms.Control)control).Anchor = anchor;
		}

		/// <summary>
		/// Name is the key used by Controls.Find and the collection's string indexer; a non-string
		/// object throws on the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		/// <summary>
		/// Sets the control's position in the ascending tab order among its siblings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int tabIndex)
		{
			((System.Windows.Forms.Control)control).TabIndex = tabIndex;
		}

		/// <summary>
		/// Adds to Click without removing earlier handlers, so passing the same delegate twice
		/// makes it run twice per click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((System.Windows.Forms.Control)control).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Disabling a container also disables its child controls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool enabled)
		{
			((System.Windows.Forms.Control)control).Enabled = enabled;
		}

		/// <summary>
		/// DisplayMember names the property shown for each bound item; a null or empty name shows
		/// each item's ToString.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDisplayMember(object listControl, object displayMember)
		{
			((System.Windows.Forms.ListControl)listControl).DisplayMember = (string)displayMember;
		}

		/// <summary>
		/// With OwnerDrawFixed or OwnerDrawVariable the combo box relies on DrawItem handlers to
		/// paint its items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboDrawMode(object comboBox, System.Windows.Forms.DrawMode drawMode)
		{
			((System.Windows.Forms.ComboBox)comboBox).DrawMode = drawMode;
		}

		/// <summary>
		/// DropDownList limits input to listed items, while DropDown also accepts free text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboDropDownStyle(object comboBox, System.Windows.Forms.ComboBoxStyle comboBoxStyle)
		{
			((System.Windows.Forms.ComboBox)comboBox).DropDownStyle = comboBoxStyle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object listControl, bool enabled)
		{
			((System.Windows.Forms.ListControl)listControl).FormattingEnabled = enabled;
		}

		/// <summary>
		/// ComboBox.ItemHeight rejects values below 1 with ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboItemHeight(object comboBox, int itemHeight)
		{
			((System.Windows.Forms.ComboBox)comboBox).ItemHeight = itemHeight;
		}

		/// <summary>
		/// Takes the same eDotNetBarStyle enum as SetPanelColorSchemeStyle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComboStyle(object comboBox, eDotNetBarStyle style)
		{
			((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Style = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((System.Windows.Forms.Control)control).AutoSize = autoSize;
		}

		/// <summary>
		/// Transparent has alpha 0; a control accepts it as BackColor only if it supports
		/// transparent back colors, otherwise the setter throws ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetTransparent()
		{
			return System.Drawing.Color.Transparent;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object control, System.Drawing.Color color)
		{
			((System.Windows.Forms.Control)control).BackColor = color;
		}

		/// <summary>
		/// Returns the TextBoxX border ElementStyle as object, in the form the SetBorder wrappers
		/// and SetElementStyleClass cast back to ElementStyle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTextBoxBorder(object textBox)
		{
			return ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).Border;
		}

		/// <summary>
		/// Bottom border type; SetBorderBottomColor and SetBorderBottomWidth set its color and
		/// width.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderBottom(object style, eStyleBorderType borderType)
		{
			((ElementStyle)style).BorderBottom = borderType;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderBottomColor(object style, System.Drawing.Color color)
		{
			((ElementStyle)style).BorderBottomColor = color;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderBottomWidth(object style, int width)
		{
			((ElementStyle)style).BorderBottomWidth = width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetElementStyleClass(object style, object styleClass)
		{
			((ElementStyle)style).Class = (string)styleClass;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLineColor(object textBoxLine, System.Drawing.Color color)
		{
			((TextBoxLine)textBoxLine).LineColor = color;
		}

		/// <summary>
		/// ReadOnly blocks user edits, while code can still assign Text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object textBox, bool readOnly)
		{
			((System.Windows.Forms.TextBoxBase)textBox).ReadOnly = readOnly;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCanReorderTabs(object tabControl, bool canReorder)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).CanReorderTabs = canReorder;
		}

		/// <summary>
		/// FixedTabSize sets the size of every tab header in the control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFixedTabSize(object tabControl, System.Drawing.Size size)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).FixedTabSize = size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabFont(object tabControl, object font)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabFont = (System.Drawing.Font)font;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectedTabIndex(object tabControl, int index)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex = index;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabControlStyle(object tabControl, eTabStripStyle style)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).Style = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabLayoutType(object tabControl, eTabLayoutType layoutType)
		{
			((DevComponents.DotNetBar.TabControl)tabControl).TabLayoutType = layoutType;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTabs(object tabControl)
		{
			return ((DevComponents.DotNetBar.TabControl)tabControl).Tabs;
		}

		/// <summary>
		/// Returns the int that TabsCollection.Add gives back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddTab(object tabs, object tabItem)
		{
			return ((TabsCollection)tabs).Add((TabItem)tabItem);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, System.Windows.Forms.Padding padding)
		{
			((System.Windows.Forms.Control)control).Padding = padding;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleBorder(object style, eBorderType borderType)
		{
			((ItemStyle)style).Border = borderType;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderSide(object style, eBorderSide borderSide)
		{
			((ItemStyle)style).BorderSide = borderSide;
		}

		/// <summary>
		/// Links a panel to its TabItem; SetAttachedControl makes the link from the tab item to the
		/// control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelTabItem(object panel, object tabItem)
		{
			((TabControlPanel)panel).TabItem = (TabItem)tabItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBackgroundStyle(object control)
		{
			return ((BaseItemControl)control).BackgroundStyle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelWordWrap(object label, bool wordWrap)
		{
			((LabelX)label).WordWrap = wordWrap;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetControlSystemColor()
		{
			return System.Drawing.SystemColors.Control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelCanvasColor(object panel, System.Drawing.Color color)
		{
			((PanelEx)panel).CanvasColor = color;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelColorSchemeStyle(object panel, eDotNetBarStyle style)
		{
			((PanelEx)panel).ColorSchemeStyle = style;
		}

		/// <summary>
		/// GetObject returns null when no resource has that name, and SetStyleBackgroundImage's
		/// cast accepts null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleBackgroundImage(object style, object image)
		{
			((ItemStyle)style).BackgroundImage = (System.Drawing.Image)image;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAttachedControl(object tabItem, object control)
		{
			((TabItem)tabItem).AttachedControl = (System.Windows.Forms.Control)control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabItemName(object tabItem, object name)
		{
			((TabItem)tabItem).Name = (string)name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabItemText(object tabItem, object text)
		{
			((TabItem)tabItem).Text = (string)text;
		}

		/// <summary>
		/// When true the grid shows the new-row placeholder, which the loop in AutoSet_顾客分类 also
		/// visits.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToAddRows(object grid, bool allow)
		{
			((System.Windows.Forms.DataGridView)grid).AllowUserToAddRows = allow;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToDeleteRows(object grid, bool allow)
		{
			((System.Windows.Forms.DataGridView)grid).AllowUserToDeleteRows = allow;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToResizeRows(object grid, bool allow)
		{
			((System.Windows.Forms.DataGridView)grid).AllowUserToResizeRows = allow;
		}

		/// <summary>
		/// Alignment on a cell style applies to every cell that uses that style.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleAlignment(object cellStyle, System.Windows.Forms.DataGridViewContentAlignment alignment)
		{
			((System.Windows.Forms.DataGridViewCellStyle)cellStyle).Alignment = alignment;
		}
	}
}
