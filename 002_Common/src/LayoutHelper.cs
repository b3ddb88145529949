// Lays out the controls of the windows whose designer code was not shipped (FrmD_SelectGoodsX, FrmD_InputCustomer,
// FrmD_InputSupplier) and of the dialogs written for Common: each control is named, placed and added to its parent.
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    internal static class LayoutHelper
    {
        internal static T Add<T>(Control parent, T c, string name, int x, int y, int w, int h = 23) where T : Control
        {
            c.Name = name;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            parent.Controls.Add(c);
            return c;
        }

        /// <summary>A right-aligned caption in front of the control to its right.</summary>
        internal static Label Caption(Control parent, Label l, string name, string text, int x, int y, int w = 80)
        {
            l.Text = text;
            l.TextAlign = ContentAlignment.MiddleRight;
            return Add(parent, l, name, x, y, w);
        }

        internal static DataGridViewTextBoxColumn Column(DataGridViewTextBoxColumn c, string name, string dataPropertyName, int width, bool visible = true)
        {
            c.Name = name;
            c.HeaderText = name;
            c.DataPropertyName = dataPropertyName;
            c.Width = width;
            c.Visible = visible;
            c.ReadOnly = true;
            return c;
        }
    }
}
