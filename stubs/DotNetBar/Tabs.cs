// Stands in for DevComponents DotNetBar: TabControl, TabStrip, TabItem and TabControlPanel over the
// WinForms TabControl. Each TabItem is a tab page; the TabControlPanel attached to it fills the page,
// so choosing a tab shows its panel. Hidden items (Visible = false) leave the tab row.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
    }

    // All items of a tab control, visible or not, in order; the visible ones are its tab pages.
    public class TabsCollection : CollectionBase
    {
        readonly System.Windows.Forms.TabControl owner;

        internal TabsCollection(System.Windows.Forms.TabControl owner) { this.owner = owner; }

        public TabItem this[int index] => (TabItem)List[index];

        // The item of that Name, or null.
        public TabItem this[string name]
        {
            get { foreach (TabItem t in List) if (t.Name == name) return t; return null; }
        }
        public int Add(TabItem tab) => List.Add(tab);
        public int IndexOf(TabItem tab) => List.IndexOf(tab);

        protected override void OnInsertComplete(int index, object value) { ((TabItem)value).Owner = this; Sync(); }
        protected override void OnRemoveComplete(int index, object value) { ((TabItem)value).Owner = null; Sync(); }
        protected override void OnClearComplete() { Sync(); }

        internal void Sync()
        {
            var pages = owner.TabPages;
            // A selected tab that leaves the row hands the selection to the next shown tab first (else
            // the previous one), so that tab's panel shows (Mono shows nothing when the selected page goes).
            if (owner.SelectedTab is TabItem sel && (!sel.Visible || !List.Contains(sel)))
            {
                int at = List.IndexOf(sel);
                TabItem next = null;
                foreach (TabItem t in List)
                    if (t.Visible && pages.Contains(t) && (next == null || List.IndexOf(next) < at)) next = t;
                if (next != null) owner.SelectedTab = next;
            }
            var selected = owner.SelectedTab;
            int k = 0;
            foreach (TabItem t in List)
            {
                if (!t.Visible) { if (pages.Contains(t)) pages.Remove(t); continue; }
                if (k >= pages.Count || pages[k] != t)
                {
                    if (pages.Contains(t)) pages.Remove(t);
                    pages.Insert(k, t);
                }
                k++;
            }
            while (pages.Count > k) pages.RemoveAt(k);
            if (selected != null && pages.Contains(selected) && owner.SelectedTab != selected) owner.SelectedTab = selected;
        }
    }

    public class TabItem : TabPage
    {
        Control attached;
        bool visible = true;

        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }

        // A tab item reads as its caption, as the parts compare SelectedTab.ToString() with tab texts.
        public override string ToString() => Text;

        internal TabsCollection Owner { get; set; }

        // The panel shown when this tab is chosen.
        public Control AttachedControl
        {
            get => attached;
            set
            {
                attached = value;
                if (value != null && value.Parent != this) { value.Dock = DockStyle.Fill; Controls.Add(value); }
            }
        }

        public new bool Visible
        {
            get => visible;
            set { visible = value; Owner?.Sync(); }
        }

        public Image Image { get; set; }
        public eTabItemAlignment ImageAlignment { get; set; }
        public eTabItemColor PredefinedColor { get; set; }
        public bool CloseButtonVisible { get; set; }
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
        public bool IsSelected => Parent is System.Windows.Forms.TabControl t && t.SelectedTab == this;

        internal void RaiseMouseDown(MouseEventArgs e) => OnMouseDown(e);
    }

    public class TabControlPanel : PanelEx
    {
        TabItem tabItem;

        public TabItem TabItem
        {
            get => tabItem;
            set { tabItem = value; if (value != null) value.AttachedControl = this; }
        }

        public eTabStripDockSide DockSide { get; set; }
    }

    public class TabStrip : System.Windows.Forms.TabControl
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        TabItem last;

        public TabStrip() { Tabs = new TabsCollection(this); }

        public TabsCollection Tabs { get; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public new TabItem SelectedTab { get => base.SelectedTab as TabItem; set => base.SelectedTab = value; }
        public int SelectedTabIndex { get => Tabs.IndexOf(SelectedTab); set => SelectedTab = Tabs[value]; }

        public bool AntiAlias { get; set; }
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public bool AutoSelectAttachedControl { get; set; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
        public bool CloseButtonOnTabsVisible { get; set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; }
        public bool CloseButtonVisible { get; set; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();
        public eTabStripStyle Style { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public bool ThemeAware { get; set; }
        public bool AlwaysDisplayDockTab { get; set; }
        public PrimaryColorsScope PrimaryColorsScope { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var old = last; last = SelectedTab;
            if (old != last) SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, last));
        }

        // A press on a tab raises that item's MouseDown.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location)) ((TabItem)TabPages[i]).RaiseMouseDown(e);
        }
    }

    public class TabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        TabItem last;
        int wanted = -1;
        TabStrip strip;

        public TabControl() { Tabs = new TabsCollection(this); }

        public void BeginInit() { }
        public void EndInit() { }

        public TabsCollection Tabs { get; }
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public new TabItem SelectedTab { get => base.SelectedTab as TabItem; set => base.SelectedTab = value; }

        // Index into Tabs; set before the tabs are added, it is applied when the control is created.
        public int SelectedTabIndex
        {
            get => Tabs.IndexOf(SelectedTab);
            set { wanted = value; if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value]; }
        }

        public TabItem FindTab(string name) => Tabs[name];

        public void RemoveTab(TabItem tab) { int i = Tabs.IndexOf(tab); if (i >= 0) Tabs.RemoveAt(i); }

        // The tab row of DotNetBar's control; here only its settings are kept.
        public TabStrip TabStrip => strip ?? (strip = new TabStrip());

        public bool CanReorderTabs { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public eTabStripStyle Style { get; set; }
        public Font SelectedTabFont { get; set; }
        public Size FixedTabSize { get; set; }
        public bool AutoHideSystemBox { get; set; }
        public bool ThemeAware { get; set; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (wanted >= 0 && wanted < Tabs.Count && Tabs[wanted].Visible) SelectedTab = Tabs[wanted];
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var old = last; last = SelectedTab;
            if (old != last) SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, last));
        }

        protected override Control.ControlCollection CreateControlsInstance() => new PanelCollection(this);

        // Designer code adds the TabControlPanels to the control itself; they go into their tab page
        // when their TabItem is set (TabControlPanel.TabItem / TabItem.AttachedControl).
        class PanelCollection : System.Windows.Forms.TabControl.ControlCollection
        {
            public PanelCollection(TabControl owner) : base(owner) { }

            public override void Add(Control value)
            {
                if (value is TabControlPanel p)
                {
                    if (p.TabItem != null) p.TabItem.AttachedControl = p;
                    return;
                }
                base.Add(value);
            }
        }
    }
}
