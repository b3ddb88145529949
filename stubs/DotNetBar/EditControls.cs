// Stands in for DevComponents DotNetBar (namespace DevComponents.DotNetBar.Controls): text boxes,
// grid, combo box, check box, progress bar and group panel over their WinForms controls.
// Style-only members are stored and otherwise ignored.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public bool FocusHighlightEnabled { get; set; }
        public Color FocusHighlightColor { get; set; }
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        // Input validators of the box (the parts only clear them).
        public List<object> Validators { get; } = new List<object>();
    }

    public class MaskedTextBoxAdv : MaskedTextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class DataGridViewX : DataGridView
    {
        public bool PaintEnhancedSelection { get; set; }
        public bool HighlightSelectedColumnHeaders { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool FocusHighlightEnabled { get; set; }

        // Entries are drawn with their image (if a ComboItem has one) and text.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var r = e.Bounds;
                if (Items[e.Index] is ComboItem c && c.Image != null)
                {
                    e.Graphics.DrawImage(c.Image, r.X, r.Y, r.Height, r.Height);
                    r.X += r.Height + 2; r.Width -= r.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, r, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class CheckBoxX : CheckBox, BaseItemControl
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class ProgressBarX : ProgressBar, BaseItemControl
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class ReflectionLabel : Label, BaseItemControl
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    public class ReflectionImage : PictureBox, BaseItemControl
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    // A panel with its Text as a caption on top.
    public class GroupPanel : PanelControl
    {
        public GroupPanel() { Padding = new Padding(3, 20, 3, 3); }

        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 3), ForeColor);
        }
    }
}
