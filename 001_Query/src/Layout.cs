// Small builders for the designer code (InitializeComponent) that most of Query's windows lack: their
// *.Layout.cs files create the controls the pieces use and place them plainly with these.
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Query
{
    internal static class Lay
    {
        /// <summary>A control with its Name (and Text).</summary>
        internal static T C<T>(string name, string text = null) where T : Control, new()
        {
            T c = new T();
            c.Name = name;
            if (text != null)
                c.Text = text;
            if (c is Label || c is ButtonBase)
                c.AutoSize = true;
            if (c is Label)
                c.Margin = new Padding(3, 7, 3, 3);
            if (c is DataGridView g)
            {
                g.AllowUserToAddRows = false;
                g.AllowUserToDeleteRows = false;
                g.ReadOnly = true;
                g.RowHeadersWidth = 25;
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            return c;
        }

        /// <summary>Text columns, each "名称", "名称:标题" or "名称:标题:字段": Name 名称, header 标题 (else 名称),
        /// bound to 字段 (else 名称).</summary>
        internal static void Cols(DataGridView g, params string[] cols)
        {
            foreach (string s in cols)
            {
                string[] p = s.Split(':');
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = p[0];
                c.DataPropertyName = p.Length > 2 ? p[2] : p[0];
                c.HeaderText = p.Length > 1 && p[1] != "" ? p[1] : p[0];
                g.Columns.Add(c);
            }
        }

        /// <summary>A text column named name, bound to prop, headed header (else prop).</summary>
        internal static DataGridViewTextBoxColumn Col(string name, string prop, string header = null)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            c.DataPropertyName = prop;
            c.HeaderText = header ?? prop;
            return c;
        }

        /// <summary>Makes count columns from index start read-only (the goods report's Columns_SetReadOnly).</summary>
        internal static void SetReadOnly(DataGridView g, int start, int count)
        {
            for (int i = start; i < start + count && i < g.Columns.Count; i++)
                g.Columns[i].ReadOnly = true;
        }

        /// <summary>A row of controls docked to one side.</summary>
        internal static FlowLayoutPanel Bar(DockStyle dock, params Control[] cs)
        {
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = dock;
            bar.AutoSize = true;
            bar.WrapContents = true;
            bar.Controls.AddRange(cs);
            return bar;
        }

        /// <summary>Puts fill in parent filling what the docked parts (bars, panels) leave.</summary>
        internal static Control Fill(Control parent, Control fill, params Control[] docked)
        {
            parent.Controls.AddRange(docked);
            if (fill != null)
            {
                fill.Dock = DockStyle.Fill;
                parent.Controls.Add(fill);
                fill.BringToFront();
            }
            return parent;
        }

        /// <summary>Adds tab item with its page panel to tc and returns the panel.</summary>
        internal static TabControlPanel Tab(DevComponents.DotNetBar.TabControl tc, TabItem item, string text)
        {
            item.Text = text;
            TabControlPanel p = new TabControlPanel();
            tc.Tabs.Add(item);
            item.AttachedControl = p;
            p.TabItem = item;
            return p;
        }
    }
}
