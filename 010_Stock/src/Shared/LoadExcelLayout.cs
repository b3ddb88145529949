using System;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>Small layout steps the written designer parts of the Excel-import windows share.</summary>
    internal static class LoadExcelLayout
    {
        public static void Button(DevComponents.DotNetBar.ButtonX b, string text, EventHandler click)
        {
            b.Name = text;
            b.Text = text;
            b.AutoSize = true;
            if (click != null) b.Click += click;
        }

        /// <summary>A row of controls along the top of its parent.</summary>
        public static FlowLayoutPanel Bar(params Control[] controls)
        {
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.Dock = DockStyle.Top;
            p.AutoSize = true;
            foreach (Control c in controls)
            {
                if (c is Label) { c.AutoSize = true; c.Margin = new Padding(3, 8, 3, 3); }
                p.Controls.Add(c);
            }
            return p;
        }

        public static DataGridViewTextBoxColumn Col(string name)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            return c;
        }

        /// <summary>Named columns (Name = header = data property) in a grid that fills its parent.</summary>
        public static void Columns(DataGridView dgv, params DataGridViewColumn[] cols)
        {
            foreach (DataGridViewColumn c in cols)
            {
                c.HeaderText = c.Name;
                c.DataPropertyName = c.Name;
            }
            dgv.Columns.AddRange(cols);
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersWidth = 25;
        }

        /// <summary>Two or more steps: item, its panel and its caption, in turn.</summary>
        public static void Tabs(DevComponents.DotNetBar.TabControl tab, params object[] steps)
        {
            tab.Dock = DockStyle.Fill;
            for (int i = 0; i + 2 < steps.Length + 1; i += 3)
            {
                DevComponents.DotNetBar.TabItem item = (DevComponents.DotNetBar.TabItem)steps[i];
                item.Text = (string)steps[i + 2];
                item.AttachedControl = (Control)steps[i + 1];
                tab.Tabs.Add(item);
            }
        }
    }
}
