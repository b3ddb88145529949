/*
 * Gives untyped access to Windows Forms, DotNetBar and form-library members: each static helper
 * takes plain object arguments, casts them to one concrete type, and then sets a property, reads a
 * property, adds an item or subscribes a handler. None of them keeps any state, so each helper is
 * independent of the others. The order in which a caller invokes them still matters wherever the
 * underlying members interact, as with Dock and Anchor. A target of the wrong type throws
 * InvalidCastException. A null target gets through the cast and then throws NullReferenceException
 * when the member is accessed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Frame;
using Parameters;
using Common;
using Frame.MyControls;
using DevComponents.DotNetBar;
namespace Stock
{  
    public partial class Frm_InOrder : FrmBaseFrame
    {
        #region Methods
        /// <summary>
        /// The value is assigned directly to the ColorEx, so its other settings, such as the scheme
        /// part or alpha, stay as they are.
        /// </summary>
        internal static void SetColorExColor(object target, Color value)
        {
            ((ColorEx)target).Color = value;
        }

        /// <summary>
        /// The result comes back as object. A caller must cast it back to the property's real type
        /// before it can use it.
        /// </summary>
        internal static object GetItemStyleBackColor2(object target)
        {
            return ((ItemStyle)target).BackColor2;
        }

        /// <summary>
        /// Each argument must be in 0 to 255 or Color.FromArgb throws ArgumentException. Alpha is
        /// fixed at 255, so the result is always fully opaque: for example, (135, 206, 235) gives
        /// an opaque light blue.
        /// </summary>
        internal static Color ColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Returns the ItemStyle's border colour boxed as object, so the caller has to cast it to
        /// use it.
        /// </summary>
        internal static object GetItemStyleBorderColor(object target)
        {
            return ((ItemStyle)target).BorderColor;
        }

        /// <summary>
        /// Sets the scheme part on the ColorEx, which lives next to the explicit Color on the same
        /// object. The enum value is passed straight through without any check.
        /// </summary>
        internal static void SetColorSchemePart(object target, eColorSchemePart value)
        {
            ((ColorEx)target).ColorSchemePart = value;
        }

        internal static object GetItemStyleForeColor(object target)
        {
            return ((ItemStyle)target).ForeColor;
        }

        /// <summary>
        /// Sets the gradient angle as an int, passed through without a range check here.
        /// </summary>
        internal static void SetGradientAngle(object target, int value)
        {
            ((ItemStyle)target).GradientAngle = value;
        }

        internal static void SetLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        /// <summary>
        /// The value must be a string or null. Any other type fails the (string) cast with
        /// InvalidCastException before Text is touched.
        /// </summary>
        internal static void SetText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        /// <summary>
        /// Returns the live child collection, not a copy. Adding to what this returns, as
        /// AddControl does, changes the control's children immediately.
        /// </summary>
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Both arguments are cast: the first to Control.ControlCollection and the second to
        /// Control. A child added this way becomes parented to the collection's owner.
        /// </summary>
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// Color.Transparent only works as a BackColor on controls that allow transparent
        /// backgrounds. Other controls throw ArgumentException when SetBackColor receives it.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Windows Forms rejects Color.Transparent here with ArgumentException unless the control
        /// supports transparent back colours.
        /// </summary>
        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        internal static void SetCanReorderTabs(object target, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)target).CanReorderTabs = value;
        }

        internal static void SetName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetSelectedTabFont(object target, object value)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabFont = (Font)value;
        }

        /// <summary>
        /// Selects a tab by its position in the Tabs collection, so the tabs must already have been
        /// added through AddTab for the index to refer to anything.
        /// </summary>
        internal static void SetSelectedTabIndex(object target, int value)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabIndex = value;
        }

        /// <summary>
        /// TabIndex orders keyboard focus only among controls that share the same parent.
        /// </summary>
        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        internal static void SetTabLayoutType(object target, eTabLayoutType value)
        {
            ((DevComponents.DotNetBar.TabControl)target).TabLayoutType = value;
        }

        /// <summary>
        /// In Windows Forms, Dock and Anchor are exclusive: setting Dock resets Anchor to Top|Left.
        /// Whichever of SetDock and SetAnchor runs last therefore decides the layout.
        /// </summary>
        internal static void SetDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        internal static void SetPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        internal static void SetItemStyleBorder(object target, eBorderType value)
        {
            ((ItemStyle)target).Border = value;
        }

        internal static void SetItemStyleBorderSide(object target, eBorderSide value)
        {
            ((ItemStyle)target).BorderSide = value;
        }

        internal static void SetPanelTabStop(object target, bool value)
        {
            ((Panel)target).TabStop = value;
        }

        /// <summary>
        /// Setting Anchor resets Dock to None. For example, calling SetDock(Fill) and then
        /// SetAnchor(Top|Right) leaves the control anchored rather than filling its parent.
        /// </summary>
        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        internal static void SetCanvasColor(object target, Color value)
        {
            ((PanelEx)target).CanvasColor = value;
        }

        internal static void SetPanelColorSchemeStyle(object target, eDotNetBarStyle value)
        {
            ((PanelEx)target).ColorSchemeStyle = value;
        }

        /// <summary>
        /// The byte parameter keeps the value within 0 to 255 at the type level, so no further
        /// range check is needed.
        /// </summary>
        internal static void SetColorExAlpha(object target, byte value)
        {
            ((ColorEx)target).Alpha = value;
        }

        /// <summary>
        /// When AutoSize is true, the control's size follows its content but stays within any
        /// MinimumSize and MaximumSize it has.
        /// </summary>
        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// SystemColors.Control follows the user's Windows colour settings, so the actual shade can
        /// differ from one machine to another.
        /// </summary>
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// Reads the image from the project's generated resource class and returns it as object.
        /// </summary>
        internal static object GetOrderPageImage1()
        {
            return Properties.Resources.订单分页1;
        }

        internal static void SetItemStyleBackgroundImage(object target, object value)
        {
            ((ItemStyle)target).BackgroundImage = (Image)value;
        }

        /// <summary>
        /// Returns the PanelEx's mouse-down style object itself, so setting members on the result
        /// changes how the panel looks while it is pressed.
        /// </summary>
        internal static object GetStyleMouseDown(object target)
        {
            return ((PanelEx)target).StyleMouseDown;
        }

        internal static object GetOrderPageImage3()
        {
            return Properties.Resources.订单分页3;
        }

        /// <summary>
        /// Like GetStyleMouseDown, this returns the live hover style object, and changes to it take
        /// effect on the panel.
        /// </summary>
        internal static object GetStyleMouseOver(object target)
        {
            return ((PanelEx)target).StyleMouseOver;
        }

        internal static object GetOrderPageImage2()
        {
            return Properties.Resources.订单分页2;
        }

        /// <summary>
        /// Each call adds the handler once more with +=. Calling this twice with the same delegate
        /// makes it run twice per click. The handler must be an EventHandler or the cast fails.
        /// </summary>
        internal static void AddClickHandler(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so a caller
        /// that casts the result must be ready for null.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        /// <summary>
        /// A null value passes the cast and leaves the PictureBox with no image.
        /// </summary>
        internal static void SetPictureBoxImage(object target, object value)
        {
            ((PictureBox)target).Image = (Image)value;
        }

        internal static void SetPictureBoxTabIndex(object target, int value)
        {
            ((PictureBox)target).TabIndex = value;
        }

        internal static void SetPictureBoxTabStop(object target, bool value)
        {
            ((PictureBox)target).TabStop = value;
        }

        /// <summary>
        /// Sets the role that accessibility clients see for the control; how it is drawn does not
        /// change.
        /// </summary>
        internal static void SetAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        /// <summary>
        /// Disabling a container also makes all of its child controls unusable.
        /// </summary>
        internal static void SetEnabled(object target, bool value)
        {
            ((Control)target).Enabled = value;
        }

        internal static void SetTabControlStyle(object target, eTabStripStyle value)
        {
            ((DevComponents.DotNetBar.TabControl)target).Style = value;
        }

        internal static object GetTabs(object target)
        {
            return ((DevComponents.DotNetBar.TabControl)target).Tabs;
        }

        /// <summary>
        /// Passes back the int that TabsCollection.Add returns for the newly added TabItem.
        /// </summary>
        internal static int AddTab(object tabs, object tab)
        {
            return ((TabsCollection)tabs).Add((TabItem)tab);
        }

        /// <summary>
        /// The handler must be a TabStrip.SelectedTabChangedEventHandler. Subscribing the same
        /// handler more than once makes it fire once for each subscription.
        /// </summary>
        internal static void AddSelectedTabChangedHandler(object target, object handler)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabChanged += (TabStrip.SelectedTabChangedEventHandler)handler;
        }

        /// <summary>
        /// Sets which TabItem this TabControlPanel belongs to.
        /// </summary>
        internal static void SetPanelTabItem(object target, object value)
        {
            ((TabControlPanel)target).TabItem = (TabItem)value;
        }

        internal static void SetColumnCount(object target, int value)
        {
            ((TableLayoutPanel)target).ColumnCount = value;
        }

        internal static object GetColumnStyles(object target)
        {
            return ((TableLayoutPanel)target).ColumnStyles;
        }

        /// <summary>
        /// Returns the position of the new style in ColumnStyles. Styles are matched to columns in
        /// the order they are added.
        /// </summary>
        internal static int AddColumnStyle(object styles, object style)
        {
            return ((TableLayoutColumnStyleCollection)styles).Add((ColumnStyle)style);
        }

        internal static object GetTableControls(object target)
        {
            return ((TableLayoutPanel)target).Controls;
        }

        /// <summary>
        /// Passing column and row as -1 lets TableLayoutPanel put the control in the next free
        /// cell. Explicit values place it in that exact cell.
        /// </summary>
        internal static void AddTableControl(object collection, object control, int column, int row)
        {
            ((TableLayoutControlCollection)collection).Add((Control)control, column, row);
        }

        internal static void SetRowCount(object target, int value)
        {
            ((TableLayoutPanel)target).RowCount = value;
        }

        internal static object GetRowStyles(object target)
        {
            return ((TableLayoutPanel)target).RowStyles;
        }

        internal static int AddRowStyle(object styles, object style)
        {
            // Returns the position of the new style in RowStyles. The first style added applies to
            // row 0.
            return ((TableLayoutRowStyleCollection)styles).Add((RowStyle)style);
        }

        internal static void SetListViewBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((ListView)target).BorderStyle = value;
        }

        internal static object GetListViewColumns(object target)
        {
            return ((ListView)target).Columns;
        }

        /// <summary>
        /// The headers argument must really be a ColumnHeader[]. An object[] holding headers fails
        /// the array cast. AddRange appends the headers in the order they appear in the array.
        /// </summary>
        internal static void AddColumnHeaders(object columns, object headers)
        {
            ((ListView.ColumnHeaderCollection)columns).AddRange((ColumnHeader[])headers);
        }

        /// <summary>
        /// With HideSelection false, selected items stay highlighted even after the ListView loses
        /// focus.
        /// </summary>
        internal static void SetHideSelection(object target, bool value)
        {
            ((ListView)target).HideSelection = value;
        }

        /// <summary>
        /// The ListView uses the large image list in LargeIcon and Tile views.
        /// </summary>
        internal static void SetLargeImageList(object target, object value)
        {
            ((ListView)target).LargeImageList = (ImageList)value;
        }

        /// <summary>
        /// With MultiSelect false, selecting an item clears the previous selection, so
        /// SelectedIndexChanged can fire for both the deselection and the new selection.
        /// </summary>
        internal static void SetMultiSelect(object target, bool value)
        {
            ((ListView)target).MultiSelect = value;
        }

        internal static void SetShowItemToolTips(object target, bool value)
        {
            ((ListView)target).ShowItemToolTips = value;
        }

        /// <summary>
        /// TileSize only affects layout when View is View.Tile.
        /// </summary>
        internal static void SetTileSize(object target, Size value)
        {
            ((ListView)target).TileSize = value;
        }

        internal static void SetUseCompatibleStateImageBehavior(object target, bool value)
        {
            ((ListView)target).UseCompatibleStateImageBehavior = value;
        }

        internal static void SetView(object target, View value)
        {
            ((ListView)target).View = value;
        }

        /// <summary>
        /// This subscribes with += like the other Add*Handler helpers, so repeated calls mean
        /// repeated invocations.
        /// </summary>
        internal static void AddSelectedIndexChangedHandler(object target, object handler)
        {
            ((ListView)target).SelectedIndexChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The handler must be a KeyEventHandler. It receives key events only while the control has
        /// focus.
        /// </summary>
        internal static void AddKeyDownHandler(object target, object handler)
        {
            ((Control)target).KeyDown += (KeyEventHandler)handler;
        }

        internal static void AddMouseDoubleClickHandler(object target, object handler)
        {
            ((Control)target).MouseDoubleClick += (MouseEventHandler)handler;
        }

        internal static void AddMouseUpHandler(object target, object handler)
        {
            ((Control)target).MouseUp += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Besides a pixel width, a ListView column width of -1 sizes the column to its content and
        /// -2 sizes it to its header.
        /// </summary>
        internal static void SetColumnWidth(object target, int value)
        {
            ((ColumnHeader)target).Width = value;
        }

        internal static void SetImageListColorDepth(object target, ColorDepth value)
        {
            ((ImageList)target).ColorDepth = value;
        }

        /// <summary>
        /// ImageList accepts only widths and heights from 1 to 256 and throws otherwise. For
        /// example, new Size(32, 32) is valid.
        /// </summary>
        internal static void SetImageListImageSize(object target, Size value)
        {
            ((ImageList)target).ImageSize = value;
        }

        /// <summary>
        /// Pixels of this colour in images added to the list are drawn as transparent.
        /// </summary>
        internal static void SetImageListTransparentColor(object target, Color value)
        {
            ((ImageList)target).TransparentColor = value;
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static void SetPanelBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((Panel)target).BorderStyle = value;
        }

        /// <summary>
        /// The caption is stored for the given control, so one BalloonTip can show a different
        /// caption for each control.
        /// </summary>
        internal static void SetBalloonCaption(object balloonTip, object control, object caption)
        {
            ((BalloonTip)balloonTip).SetBalloonCaption((Control)control, (string)caption);
        }

        /// <summary>
        /// The text is attached to the control argument in the same way as the caption in
        /// SetBalloonCaption.
        /// </summary>
        internal static void SetBalloonText(object balloonTip, object control, object text)
        {
            ((BalloonTip)balloonTip).SetBalloonText((Control)control, (string)text);
        }

        internal static void SetButtonColorTable(object target, eButtonColor value)
        {
            ((ButtonX)target).ColorTable = value;
        }

        /// <summary>
        /// Assigning a null Font makes the control take its font from its parent again.
        /// </summary>
        internal static void SetFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        internal static void SetPopupSide(object target, ePopupSide value)
        {
            ((ButtonX)target).PopupSide = value;
        }

        internal static void SetPopupItemStyle(object target, eDotNetBarStyle value)
        {
            ((PopupItemControl)target).Style = value;
        }

        internal static void SetVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        /// <summary>
        /// Sets the ButtonX's ImageFixedSize directly from the value given.
        /// </summary>
        internal static void SetImageFixedSize(object target, Size value)
        {
            ((ButtonX)target).ImageFixedSize = value;
        }

        /// <summary>
        /// Writes straight to the DateInterval member with no checking in this helper.
        /// </summary>
        internal static void SetBeginDate(object target, DateTime value)
        {
            ((DateInterval)target)._BeginDate = value;
        }

        internal static void SetCurrentDate(object target, DateTime value)
        {
            ((DateInterval)target)._CurrentDate = value;
        }

        internal static void SetEndDate(object target, DateTime value)
        {
            ((DateInterval)target)._EndDate = value;
        }

        internal static void SetIsHorizontal(object target, bool value)
        {
            ((DateInterval)target)._IsHorizontal = value;
        }

        /// <summary>
        /// A zero width or height in MaximumSize means no limit in that direction.
        /// </summary>
        internal static void SetMaximumSize(object target, Size value)
        {
            ((Control)target).MaximumSize = value;
        }

        /// <summary>
        /// MinimumSize together with MaximumSize bounds any size set later, including sizes that
        /// come from AutoSize.
        /// </summary>
        internal static void SetMinimumSize(object target, Size value)
        {
            ((Control)target).MinimumSize = value;
        }

        /// <summary>
        /// Returns the TextBoxX's border style object itself. Helpers such as SetBorderBottom
        /// change it directly.
        /// </summary>
        internal static object GetTextBoxBorder(object target)
        {
            return ((TextBoxX)target).Border;
        }

        internal static void SetElementStyleClass(object target, object value)
        {
            ((ElementStyle)target).Class = (string)value;
        }

        /// <summary>
        /// Toggles FocusHighlightEnabled on the TextBoxX.
        /// </summary>
        internal static void SetFocusHighlightEnabled(object target, bool value)
        {
            ((TextBoxX)target).FocusHighlightEnabled = value;
        }

        internal static void SetImeMode(object target, ImeMode value)
        {
            ((Control)target).ImeMode = value;
        }

        /// <summary>
        /// Returns the live background ElementStyle of the item control, which the ElementStyle
        /// setters in this class can then change.
        /// </summary>
        internal static object GetBackgroundStyle(object target)
        {
            return ((BaseItemControl)target).BackgroundStyle;
        }

        internal static void SetBorderBottom(object target, eStyleBorderType value)
        {
            ((ElementStyle)target).BorderBottom = value;
        }

        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        /// <summary>
        /// Only the bottom border gets this colour. It is drawn only if SetBorderBottom has given
        /// that border a visible type and its width is above zero.
        /// </summary>
        internal static void SetBorderBottomColor(object target, Color value)
        {
            ((ElementStyle)target).BorderBottomColor = value;
        }

        internal static void SetBorderBottomWidth(object target, int value)
        {
            ((ElementStyle)target).BorderBottomWidth = value;
        }

        /// <summary>
        /// Casts to LableLine and assigns LineColor.
        /// </summary>
        internal static void SetLineColor(object target, Color value)
        {
            ((LableLine)target).LineColor = value;
        }

        internal static Color GetSkyBlueColor()
        {
            return Color.SkyBlue;
        }

        /// <summary>
        /// The header is the text shown above the group's items.
        /// </summary>
        internal static void SetGroupHeader(object target, object value)
        {
            ((ListViewGroup)target).Header = (string)value;
        }

        /// <summary>
        /// The Name works as the group's key, so ListView.Groups can look the group up by this
        /// string.
        /// </summary>
        internal static void SetGroupName(object target, object value)
        {
            ((ListViewGroup)target).Name = (string)value;
        }

        /// <summary>
        /// Returns the ListView's live Groups collection. Groups added to it only appear while
        /// groups are shown.
        /// </summary>
        internal static object GetListViewGroups(object target)
        {
            return ((ListView)target).Groups;
        }
        #endregion
    }
}
