// Small builders the designer parts written for helper C's windows use (their original designer code was lost).
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    internal static class LayoutC
    {
        /// <summary>
        /// Unlike Frm_简易盘点.Col, this binds the column: DataPropertyName falls back to the column
        /// name when dataProperty is null, so Col("品名", true, 150) binds to the data column 品名.
        /// </summary>
        public static DataGridViewTextBoxColumn Col(string name, bool visible, int width, string dataProperty = null)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            c.HeaderText = name;
            c.DataPropertyName = dataProperty ?? name;
            c.Visible = visible;
            c.Width = width;
            return c;
        }

        /// <summary>
        /// Sets the name, text and bounds in one call and returns the same control typed as T, so a
        /// control can be created and placed inline inside an AddRange.
        /// </summary>
        public static T At<T>(T c, string name, string text, int left, int top, int width, int height) where T : Control
        {
            c.Name = name;
            c.Text = text;
            c.Location = new Point(left, top);
            c.Size = new Size(width, height);
            return c;
        }
    }
}
