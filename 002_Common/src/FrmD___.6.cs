/*
 * Static one-line helpers on the dialog's partial class that take controls, styles and business
 * objects as plain object, cast each to its concrete WinForms, DevComponents DotNetBar or
 * application type, and then read or write a single member or forward one call. The class holds no
 * state. Each call acts only on the arguments it is given or on the static values it reads, so the
 * helpers can be called in any order. A wrong runtime type raises InvalidCastException at the
 * cast. A null argument passes the cast and then fails with NullReferenceException at the member
 * access. Getters hand back object, so their results must be cast again or passed to a setter that
 * does the cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public partial class FrmD_合并 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Returns the item style's BackColor2 boxed as object. A caller that needs its members
        /// must cast it back or pass it to a helper that casts, such as SetColorExSchemePart, which
        /// needs a DotNetBar ColorEx.
        /// </summary>
        internal static object GetItemStyleBackColor2(object itemStyle)
        {
            return ((DevComponents.DotNetBar.ItemStyle)itemStyle).BackColor2;
        }

        /// <summary>
        /// Builds an opaque colour: Color.FromArgb with three arguments sets alpha to 255, so (255,
        /// 0, 0) gives fully opaque red. A component outside 0 to 255, such as 256 or -1, makes
        /// FromArgb throw ArgumentException.
        /// </summary>
        internal static Color MakeColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Like the other ItemStyle getters, this returns the property as object and does no
        /// copying or checking of its own.
        /// </summary>
        internal static object GetItemStyleBorderColor(object itemStyle)
        {
            return ((DevComponents.DotNetBar.ItemStyle)itemStyle).BorderColor;
        }

        /// <summary>
        /// Sets the scheme part on a DotNetBar ColorEx. Any object that is not a ColorEx, including
        /// a style returned by another getter here, fails at the cast.
        /// </summary>
        internal static void SetColorExSchemePart(object colorEx, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ColorEx)colorEx).ColorSchemePart = value;
        }

        internal static object GetItemStyleForeColor(object itemStyle)
        {
            return ((DevComponents.DotNetBar.ItemStyle)itemStyle).ForeColor;
        }

        internal static void SetItemStyleGradientAngle(object itemStyle, int value)
        {
            ((DevComponents.DotNetBar.ItemStyle)itemStyle).GradientAngle = value;
        }

        /// <summary>
        /// SetChildIndex changes the control's z-order within the collection. Index 0 is the front.
        /// Docked controls are laid out in reverse z-order, so moving a docked child can change
        /// where it ends up. The child must already belong to this collection, or WinForms throws.
        /// </summary>
        internal static void SetControlChildIndex(object controls, object child, int index)
        {
            ((Control.ControlCollection)controls).SetChildIndex((Control)child, index);
        }

        /// <summary>
        /// Passes the integer id unchanged to StringCommon.GetString and returns its result as
        /// object. Any lookup, default value or failure for an unknown id comes from that method.
        /// </summary>
        internal static object GetLookupValueById(int id)
        {
            return StringCommon.GetString(id);
        }

        /// <summary>
        /// The text argument is cast with (string), so null is accepted and passed through. Any
        /// other non-string type throws InvalidCastException.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// The background style comes back as object. The SetElementStyle* setters below accept it
        /// only if its runtime type is DevComponents.DotNetBar.ElementStyle.
        /// </summary>
        internal static object GetBaseItemBackgroundStyle(object control)
        {
            return ((DevComponents.DotNetBar.BaseItemControl)control).BackgroundStyle;
        }

        /// <summary>
        /// The ElementStyle setters each write exactly one property. A full border needs the
        /// matching type, width and colour setters for each side.
        /// </summary>
        internal static void SetElementStyleBorderBottom(object style, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderBottom = value;
        }

        internal static void SetElementStyleBorderBottomColor(object style, Color value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderBottomColor = value;
        }

        internal static void SetElementStyleBorderBottomWidth(object style, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderBottomWidth = value;
        }

        /// <summary>
        /// Class is assigned the string as given, and a null value is passed through unchanged by
        /// the cast.
        /// </summary>
        internal static void SetElementStyleClass(object style, object value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).Class = (string)value;
        }

        /// <summary>
        /// The cast requires a Frame.MyControls.LableLine; the name is kept exactly as the type
        /// declares it.
        /// </summary>
        internal static void SetLableLineColor(object lableLine, Color value)
        {
            ((Frame.MyControls.LableLine)lableLine).LineColor = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// With AutoSize on, the control's growth is capped by MaximumSize, which
        /// SetControlMaximumSize sets. A 0 in either dimension of MaximumSize leaves that dimension
        /// unbounded.
        /// </summary>
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// WinForms accepts Color.Transparent, from GetTransparentColor, as BackColor only on
        /// controls whose style supports transparent back colours. Other controls throw
        /// ArgumentException.
        /// </summary>
        internal static void SetControlBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((Label)label).TextAlign = value;
        }

        /// <summary>
        /// allowDown, allowEnter and allowUp are written as members of Frame.TextNumBox, while
        /// AllowNegative in the next setters is a differently cased member. Each setter touches
        /// only its own member.
        /// </summary>
        internal static void SetTextNumBoxAllowDown(object textNumBox, bool value)
        {
            ((Frame.TextNumBox)textNumBox).allowDown = value;
        }

        internal static void SetTextNumBoxAllowEnter(object textNumBox, bool value)
        {
            ((Frame.TextNumBox)textNumBox).allowEnter = value;
        }

        internal static void SetTextNumBoxAllowNegative(object textNumBox, bool value)
        {
            ((Frame.TextNumBox)textNumBox).AllowNegative = value;
        }

        internal static void SetTextNumBoxAllowUp(object textNumBox, bool value)
        {
            ((Frame.TextNumBox)textNumBox).allowUp = value;
        }

        /// <summary>
        /// Returns the TextBoxX Border as object. Its ElementStyle setters can then be applied
        /// through the SetElementStyle* helpers if the value is of that type.
        /// </summary>
        internal static object GetTextBoxXBorder(object textBox)
        {
            return ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).Border;
        }

        /// <summary>
        /// DecimalPlaces is passed through unchecked. Any range rule belongs to Frame.TextNumBox.
        /// </summary>
        internal static void SetTextNumBoxDecimalPlaces(object textNumBox, int value)
        {
            ((Frame.TextNumBox)textNumBox).DecimalPlaces = value;
        }

        internal static void SetTextBoxXFocusHighlightEnabled(object textBox, bool value)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).FocusHighlightEnabled = value;
        }

        internal static void SetControlImeMode(object control, ImeMode value)
        {
            ((Control)control).ImeMode = value;
        }

        /// <summary>
        /// Both input setters take the TextNumBox's own nested enums, so only values of those types
        /// compile at the call site.
        /// </summary>
        internal static void SetTextNumBoxInputCharControl(object textNumBox, Frame.TextNumBox.enum_字符输入控制 value)
        {
            ((Frame.TextNumBox)textNumBox).Input_字符输入控制 = value;
        }

        internal static void SetTextNumBoxInputType(object textNumBox, Frame.TextNumBox.enumInputType value)
        {
            ((Frame.TextNumBox)textNumBox).InputType = value;
        }

        internal static void SetControlMaximumSize(object control, Size value)
        {
            ((Control)control).MaximumSize = value;
        }

        /// <summary>
        /// For a WinForms TextBox, a MaxLength of 0 lifts the length limit, and a negative value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTextBoxBaseMaxLength(object textBox, int value)
        {
            ((TextBoxBase)textBox).MaxLength = value;
        }

        /// <summary>
        /// Each call adds one more subscription. Calling it twice with the same handler makes the
        /// handler run twice per TextChanged.
        /// </summary>
        internal static void AddControlTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the current system colour for control surfaces, so the result follows the user's
        /// theme rather than a fixed RGB value.
        /// </summary>
        internal static Color GetControlSystemColor()
        {
            return SystemColors.Control;
        }

        internal static void SetPanelControlCanvasColor(object panel, Color value)
        {
            ((DevComponents.DotNetBar.PanelControl)panel).CanvasColor = value;
        }

        internal static void SetPanelControlColorSchemeStyle(object panel, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.PanelControl)panel).ColorSchemeStyle = value;
        }

        /// <summary>
        /// Returns the panel's normal-state style. StyleMouseDown and StyleMouseOver, returned
        /// further on, are the pressed and hover styles of the same panel.
        /// </summary>
        internal static object GetPanelControlStyle(object panel)
        {
            return ((DevComponents.DotNetBar.PanelControl)panel).Style;
        }

        internal static void SetElementStyleBackColor2SchemePart(object style, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColor2SchemePart = value;
        }

        /// <summary>
        /// The gradient angle is handed on unchanged. It only matters when the style also has a
        /// second back colour to blend toward.
        /// </summary>
        internal static void SetElementStyleBackColorGradientAngle(object style, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColorGradientAngle = value;
        }

        internal static void SetElementStyleBackColorSchemePart(object style, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColorSchemePart = value;
        }

        internal static void SetElementStyleBorderColorSchemePart(object style, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderColorSchemePart = value;
        }

        internal static void SetElementStyleBorderLeft(object style, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderLeft = value;
        }

        internal static void SetElementStyleBorderLeftWidth(object style, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderLeftWidth = value;
        }

        internal static void SetElementStyleBorderRight(object style, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderRight = value;
        }

        internal static void SetElementStyleBorderRightWidth(object style, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderRightWidth = value;
        }

        internal static void SetElementStyleBorderTop(object style, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderTop = value;
        }

        internal static void SetElementStyleBorderTopWidth(object style, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderTopWidth = value;
        }

        /// <summary>
        /// CornerDiameter and CornerType are set separately. The diameter takes effect according to
        /// the corner type chosen by SetElementStyleCornerType.
        /// </summary>
        internal static void SetElementStyleCornerDiameter(object style, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).CornerDiameter = value;
        }

        internal static void SetElementStyleCornerType(object style, DevComponents.DotNetBar.eCornerType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).CornerType = value;
        }

        internal static void SetElementStyleTextAlignment(object style, DevComponents.DotNetBar.eStyleTextAlignment value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).TextAlignment = value;
        }

        internal static void SetElementStyleTextColorSchemePart(object style, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).TextColorSchemePart = value;
        }

        internal static void SetElementStyleTextLineAlignment(object style, DevComponents.DotNetBar.eStyleTextAlignment value)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).TextLineAlignment = value;
        }

        internal static object GetPanelControlStyleMouseDown(object panel)
        {
            return ((DevComponents.DotNetBar.PanelControl)panel).StyleMouseDown;
        }

        internal static object GetPanelControlStyleMouseOver(object panel)
        {
            return ((DevComponents.DotNetBar.PanelControl)panel).StyleMouseOver;
        }

        internal static void SetButtonBaseUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// These MyComboBox setters each write one member of that type. An instance of a plain
        /// ComboBox or a DotNetBar ComboBoxEx that is not a MyComboBox fails at the cast.
        /// </summary>
        internal static void SetMyComboBoxAddSpace(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).Add_Space = value;
        }

        internal static void SetMyComboBoxAllowDown(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).allowDown = value;
        }

        internal static void SetMyComboBoxAllowEnter(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).allowEnter = value;
        }

        internal static void SetMyComboBoxAllowUp(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).allowUp = value;
        }

        internal static void SetMyComboBoxContentType(object comboBox, EnumContentType value)
        {
            ((MyComboBox)comboBox).ContentType = value;
        }

        /// <summary>
        /// DisplayMember names the data source property shown for each item. A name that matches no
        /// property makes the list fall back to the item's own string form.
        /// </summary>
        internal static void SetListControlDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        internal static void SetComboBoxDrawMode(object comboBox, DrawMode value)
        {
            ((ComboBox)comboBox).DrawMode = value;
        }

        internal static void SetComboBoxDropDownStyle(object comboBox, ComboBoxStyle value)
        {
            ((ComboBox)comboBox).DropDownStyle = value;
        }

        internal static void SetListControlFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        /// <summary>
        /// ComboBox.ItemHeight must be at least 1. A value of 0 or less makes WinForms throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetComboBoxItemHeight(object comboBox, int value)
        {
            ((ComboBox)comboBox).ItemHeight = value;
        }

        internal static void SetMyComboBoxOption(object comboBox, object option)
        {
            ((MyComboBox)comboBox).option = (string)option;
        }

        /// <summary>
        /// Style is set on the DotNetBar ComboBoxEx type, which is separate from the WinForms
        /// DropDownStyle set by SetComboBoxDropDownStyle.
        /// </summary>
        internal static void SetComboBoxExStyle(object comboBox, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Style = value;
        }

        internal static void AddComboBoxSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetPanelExCanvasColor(object panel, Color value)
        {
            ((DevComponents.DotNetBar.PanelEx)panel).CanvasColor = value;
        }

        internal static void SetPanelExColorSchemeStyle(object panel, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.PanelEx)panel).ColorSchemeStyle = value;
        }

        internal static void SetControlDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetControlForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        /// <summary>
        /// Links the button to a combo box by assigning Set_绑定MyComboBox. The button must be a
        /// btn_SmallDoc and the second argument a MyComboBox, or a cast throws.
        /// </summary>
        internal static void SetBtnSmallDocComboBox(object button, object comboBox)
        {
            ((btn_SmallDoc)button).Set_绑定MyComboBox = (MyComboBox)comboBox;
        }

        internal static void SetControlAccessibleRole(object control, AccessibleRole value)
        {
            ((Control)control).AccessibleRole = value;
        }

        internal static void SetButtonXColorTable(object button, DevComponents.DotNetBar.eButtonColor value)
        {
            ((DevComponents.DotNetBar.ButtonX)button).ColorTable = value;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// ClientSize sets the area inside the form's border and title bar, so the outer window
        /// ends up larger than the size given.
        /// </summary>
        internal static void SetFormClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static void SetControlIdentifier(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddFormShownHandler(object form, object handler)
        {
            ((Form)form).Shown += (EventHandler)handler;
        }

        /// <summary>
        /// ResumeLayout(true) runs any layout that was deferred since SuspendLayout. Passing false
        /// only lifts the suspension, and PerformControlLayout can be called afterwards to force
        /// the layout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeControlLayoutFlag(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Shows a modal box with only the text and an OK button, so the returned DialogResult is
        /// normally OK.
        /// </summary>
        internal static DialogResult ShowMessageBox(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Reads the current operator's rights from the static Parameters.biz_Right, so the result
        /// reflects whoever is signed in at the time of the call.
        /// </summary>
        internal static object GetCurrentOperatorRights()
        {
            return Parameters.biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// Casts rights to Parameters.os_Right and module and right to strings, then returns
        /// HaveRight's answer. The object from GetCurrentOperatorRights works here only if its
        /// runtime type is os_Right.
        /// </summary>
        internal static bool CheckOperatorRight(object rights, object module, object right)
        {
            return ((Parameters.os_Right)rights).HaveRight((string)module, (string)right);
        }

        /// <summary>
        /// The goods getters read 品名, 规格 and 单位 from a Parameters.o_Goods and return them as
        /// object. 零售价 and 商品ID come back as decimal and int.
        /// </summary>
        internal static object GetGoodsName(object goods)
        {
            return ((Parameters.o_Goods)goods).品名;
        }

        internal static object GetGoodsSpecification(object goods)
        {
            return ((Parameters.o_Goods)goods).规格;
        }

        internal static object GetGoodsUnit(object goods)
        {
            return ((Parameters.o_Goods)goods).单位;
        }

        internal static decimal GetGoodsRetailPrice(object goods)
        {
            return ((Parameters.o_Goods)goods).零售价;
        }

        /// <summary>
        /// LimitLibID and is_连锁模式 are static Frame.global_Set values read at call time. Nothing
        /// here caches them.
        /// </summary>
        internal static int GetLimitLibraryId()
        {
            return Frame.global_Set.LimitLibID;
        }

        internal static bool IsChainModeEnabled()
        {
            return Frame.global_Set.is_连锁模式;
        }

        /// <summary>
        /// The value is handed to ListControl.SelectedValue as is. Whether an item is matched
        /// depends on the list's data source and value member.
        /// </summary>
        internal static void SetListControlSelectedValue(object listControl, object value)
        {
            ((ListControl)listControl).SelectedValue = value;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// 仓库ID is read from a Parameters.o_Lib and returned as an int.
        /// </summary>
        internal static int GetWarehouseId(object lib)
        {
            return ((Parameters.o_Lib)lib).仓库ID;
        }

        internal static object GetListControlSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        /// <summary>
        /// Forwards the object to Frame.DataType.int_from_obj and returns its result. How null or
        /// unparsable input is handled is decided there.
        /// </summary>
        internal static int ConvertObjectToInt(object value)
        {
            return Frame.DataType.int_from_obj(value);
        }

        internal static int GetGoodsId(object goods)
        {
            return ((Parameters.o_Goods)goods).商品ID;
        }

        /// <summary>
        /// The nowLib object must be a Parameters.db_NowLib. The warehouse id comes first here and
        /// is handed on after the goods id, as SelectByID_库存数量 takes them.
        /// </summary>
        internal static decimal GetStockQuantityById(object nowLib, int libId, int goodsId)
        {
            return ((Parameters.db_NowLib)nowLib).SelectByID_库存数量(goodsId, libId);
        }

        /// <summary>
        /// The name is cast to string and passed with int_当前商品ID to CommonBiz.Get_同名商品. That
        /// method's result comes back untyped as object.
        /// </summary>
        internal static object FindSameNameGoods(object goodsName, int int_当前商品ID)
        {
            return CommonBiz.Get_同名商品((string)goodsName, int_当前商品ID);
        }

        /// <summary>
        /// Assigning DataSource rebinds the combo box's items. If DisplayMember was set earlier
        /// through SetListControlDisplayMember, it is applied to the new source.
        /// </summary>
        internal static void SetComboBoxDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }
    }
}
