namespace Stock
{
    public partial class Frm_InLib : Frame.FrmBaseFrame
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPanelExStyle(object e)
        {
            return ((DevComponents.DotNetBar.PanelEx)e).Style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleAlignment(object e, System.Drawing.StringAlignment o)
        {
            ((DevComponents.DotNetBar.ItemStyle)e).Alignment = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBackColor1(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).BackColor1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetColorWhite()
        {
            return System.Drawing.Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object e, System.Drawing.Color o)
        {
            ((DevComponents.DotNetBar.ColorEx)e).Color = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBackColor2(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).BackColor2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int e, int o, int p)
        {
            return System.Drawing.Color.FromArgb(e, o, p);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBorderColor(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).BorderColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorExSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
        {
            ((DevComponents.DotNetBar.ColorEx)e).ColorSchemePart = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleForeColor(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).ForeColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleGradientAngle(object e, int o)
        {
            ((DevComponents.DotNetBar.ItemStyle)e).GradientAngle = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object e, System.Drawing.Point o)
        {
            ((System.Windows.Forms.Control)e).Location = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Text = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object e, object o)
        {
            ((System.Windows.Forms.Control.ControlCollection)e).Add((System.Windows.Forms.Control)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableColumnCount(object e, int o)
        {
            ((System.Windows.Forms.TableLayoutPanel)e).ColumnCount = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumnStyles(object e)
        {
            return ((System.Windows.Forms.TableLayoutPanel)e).ColumnStyles;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddColumnStyle(object e, object o)
        {
            return ((System.Windows.Forms.TableLayoutColumnStyleCollection)e).Add((System.Windows.Forms.ColumnStyle)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableControls(object e)
        {
            return ((System.Windows.Forms.TableLayoutPanel)e).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableControl(object e, object o, int p, int ae)
        {
            ((System.Windows.Forms.TableLayoutControlCollection)e).Add((System.Windows.Forms.Control)o, p, ae);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object e, System.Windows.Forms.DockStyle o)
        {
            ((System.Windows.Forms.Control)e).Dock = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Name = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableRowCount(object e, int o)
        {
            ((System.Windows.Forms.TableLayoutPanel)e).RowCount = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRowStyles(object e)
        {
            return ((System.Windows.Forms.TableLayoutPanel)e).RowStyles;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddRowStyle(object e, object o)
        {
            return ((System.Windows.Forms.TableLayoutRowStyleCollection)e).Add((System.Windows.Forms.RowStyle)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object e, int o)
        {
            ((System.Windows.Forms.Control)e).TabIndex = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewBorderStyle(object e, System.Windows.Forms.BorderStyle o)
        {
            ((System.Windows.Forms.ListView)e).BorderStyle = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListViewColumns(object e)
        {
            return ((System.Windows.Forms.ListView)e).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaders(object e, object o)
        {
            ((System.Windows.Forms.ListView.ColumnHeaderCollection)e).AddRange((System.Windows.Forms.ColumnHeader[])o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupHeader(object e, object o)
        {
            ((System.Windows.Forms.ListViewGroup)e).Header = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupName(object e, object o)
        {
            ((System.Windows.Forms.ListViewGroup)e).Name = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListViewGroups(object e)
        {
            return ((System.Windows.Forms.ListView)e).Groups;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddListViewGroups(object e, object o)
        {
            ((System.Windows.Forms.ListViewGroupCollection)e).AddRange((System.Windows.Forms.ListViewGroup[])o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewHideSelection(object e, bool o)
        {
            ((System.Windows.Forms.ListView)e).HideSelection = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewLargeImageList(object e, object o)
        {
            ((System.Windows.Forms.ListView)e).LargeImageList = (System.Windows.Forms.ImageList)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewShowItemToolTips(object e, bool o)
        {
            ((System.Windows.Forms.ListView)e).ShowItemToolTips = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewTileSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.ListView)e).TileSize = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewUseCompatibleStateImageBehavior(object e, bool o)
        {
            ((System.Windows.Forms.ListView)e).UseCompatibleStateImageBehavior = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewView(object e, System.Windows.Forms.View o)
        {
            ((System.Windows.Forms.ListView)e).View = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).KeyDown += (System.Windows.Forms.KeyEventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseDoubleClickHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).MouseUp += (System.Windows.Forms.MouseEventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object e, int o)
        {
            ((System.Windows.Forms.ColumnHeader)e).Width = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListColorDepth(object e, System.Windows.Forms.ColorDepth o)
        {
            ((System.Windows.Forms.ImageList)e).ColorDepth = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListImageSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.ImageList)e).ImageSize = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetColorTransparent()
        {
            return System.Drawing.Color.Transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object e, System.Drawing.Color o)
        {
            ((System.Windows.Forms.ImageList)e).TransparentColor = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetSystemColorWindow()
        {
            return System.Drawing.SystemColors.Window;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object e, System.Drawing.Color o)
        {
            ((System.Windows.Forms.Control)e).BackColor = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object e, System.Windows.Forms.BorderStyle o)
        {
            ((System.Windows.Forms.Panel)e).BorderStyle = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleRole(object e, System.Windows.Forms.AccessibleRole o)
        {
            ((System.Windows.Forms.Control)e).AccessibleRole = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object e, System.Windows.Forms.AnchorStyles o)
        {
            ((System.Windows.Forms.Control)e).Anchor = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object e, DevComponents.DotNetBar.eButtonColor o)
        {
            ((DevComponents.DotNetBar.ButtonX)e).ColorTable = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).Enabled = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).Visible = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Click += (System.EventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPopupItemControlStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
        {
            ((DevComponents.DotNetBar.PopupItemControl)e).Style = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetSystemColorControl()
        {
            return System.Drawing.SystemColors.Control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBalloonCaption(object e, object o, object p)
        {
            ((DevComponents.DotNetBar.BalloonTip)e).SetBalloonCaption((System.Windows.Forms.Control)o, (string)p);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBalloonText(object e, object o, object p)
        {
            ((DevComponents.DotNetBar.BalloonTip)e).SetBalloonText((System.Windows.Forms.Control)o, (string)p);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object e, object o)
        {
            return ((System.Resources.ResourceManager)e).GetObject((string)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object e, object o)
        {
            ((DevComponents.DotNetBar.ButtonX)e).Image = (System.Drawing.Image)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImageFixedSize(object e, System.Drawing.Size o)
        {
            ((DevComponents.DotNetBar.ButtonX)e).ImageFixedSize = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonTooltip(object e, object o)
        {
            ((DevComponents.DotNetBar.ButtonX)e).Tooltip = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateTimeInputAllowEmptyState(object e, bool o)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).AllowEmptyState = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVisualControlBackgroundStyle(object e)
        {
            return ((DevComponents.Editors.VisualControlBase)e).BackgroundStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleClass(object e, object o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).Class = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDateTimeInputButtonDropDown(object e)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).ButtonDropDown;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputButtonShortcut(object e, DevComponents.DotNetBar.eShortcut o)
        {
            ((DevComponents.Editors.InputButtonSettings)e).Shortcut = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputButtonVisible(object e, bool o)
        {
            ((DevComponents.Editors.InputButtonSettings)e).Visible = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateTimeInputCustomFormat(object e, object o)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).CustomFormat = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Font = (System.Drawing.Font)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDateTimeInputFormat(object e, DevComponents.Editors.eDateTimePickerFormat o)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).Format = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDateTimeInputMonthCalendar(object e)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).MonthCalendar;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalendarAnnuallyMarkedDates(object e, object o)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).AnnuallyMarkedDates = (System.DateTime[])o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCalendarBackgroundStyle(object e)
        {
            return ((DevComponents.Editors.DateTimeAdv.CalendarBase)e).BackgroundStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColor(object e, System.Drawing.Color o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BackColor = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCalendarCommandsBackgroundStyle(object e)
        {
            return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).CommandsBackgroundStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColor2SchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BackColor2SchemePart = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColorGradientAngle(object e, int o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BackColorGradientAngle = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BackColorSchemePart = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderTop(object e, DevComponents.DotNetBar.eStyleBorderType o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BorderTop = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderTopColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BorderTopColorSchemePart = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderTopWidth(object e, int o)
        {
            ((DevComponents.DotNetBar.ElementStyle)e).BorderTopWidth = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalendarDisplayMonth(object e, System.DateTime o)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).DisplayMonth = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalendarMarkedDates(object e, object o)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).MarkedDates = (System.DateTime[])o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalendarMonthlyMarkedDates(object e, object o)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).MonthlyMarkedDates = (System.DateTime[])o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCalendarNavigationBackgroundStyle(object e)
        {
            return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).NavigationBackgroundStyle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalendarTodayButtonVisible(object e, bool o)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).TodayButtonVisible = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCalendarWeeklyMarkedDays(object e, object o)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).WeeklyMarkedDays = (System.DayOfWeek[])o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).AutoSize = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object e, bool o)
        {
            ((System.Windows.Forms.RadioButton)e).TabStop = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object e, bool o)
        {
            ((System.Windows.Forms.ButtonBase)e).UseVisualStyleBackColor = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object e, object o)
        {
            ((System.Windows.Forms.RadioButton)e).CheckedChanged += (System.EventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonChecked(object e, bool o)
        {
            ((System.Windows.Forms.RadioButton)e).Checked = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddVisibleChangedHandler(object e, object o)
        {
            ((System.Windows.Forms.Control)e).VisibleChanged += (System.EventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.Form)e).ClientSize = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Name = (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object e, System.Windows.Forms.FormStartPosition o)
        {
            ((System.Windows.Forms.Form)e).StartPosition = o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object e, object o)
        {
            ((System.Windows.Forms.Form)e).FormClosing += (System.Windows.Forms.FormClosingEventHandler)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object e, object o)
        {
            ((System.Windows.Forms.Form)e).Load += (System.EventHandler)o;
        }
    }
}
