// Stands in for DevComponents DotNetBar: buttons, labels, panels and forms, each over its nearest
// WinForms control. Style-only members are stored and otherwise ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // In DotNetBar these are the base classes of ButtonX, LabelX ...; here the controls derive from
    // WinForms controls, so the parts' casts to these names go through interfaces.
    public interface BaseItemControl
    {
        ElementStyle BackgroundStyle { get; }
    }

    public interface PopupItemControl : BaseItemControl
    {
        eDotNetBarStyle Style { get; set; }
        void PerformClick();
    }

    // DotNetBar draws text markup (<b>, <i>, <font color=...>); here the tags are dropped from the text.
    static class Markup
    {
        static readonly Regex tag = new Regex(@"</?(b|i|u|font|br|div|span)\b[^>]*>", RegexOptions.IgnoreCase);
        internal static string Strip(string s) => s == null ? null : tag.Replace(s, "");
    }

    public class ButtonX : Button, PopupItemControl
    {
        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }

        static ToolTip tips;
        string tooltip;
        bool isChecked;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupSide PopupSide { get; set; }
        public eRenderMode RenderMode { get; set; }
        public Size ImageFixedSize { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public string Symbol { get; set; }
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
        public Color SymbolColor { get; set; }

        public Color TextColor { get => ForeColor; set => ForeColor = value; }

        public eButtonTextAlignment TextAlignment
        {
            get => TextAlign == ContentAlignment.MiddleLeft ? eButtonTextAlignment.Left : eButtonTextAlignment.Center;
            set => TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
        }

        public string Tooltip
        {
            get => tooltip;
            set { tooltip = value; (tips ?? (tips = new ToolTip())).SetToolTip(this, value); }
        }

        // A checked button is drawn with a highlighted frame.
        public bool Checked
        {
            get => isChecked;
            set { isChecked = value; Invalidate(); }
        }

        static readonly bool mono = Type.GetType("Mono.Runtime") != null;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Mono's Button leaves out a text taller than the button less its 4-pixel margins (a 23-pixel
            // button with a 10.5-point CJK font); such a text is drawn here, clipped, as DotNetBar draws it.
            if (mono && !string.IsNullOrEmpty(Text) && TextRenderer.MeasureText(Text, Font).Height > ClientSize.Height - 8)
            {
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                          | (TextAlignment == eButtonTextAlignment.Left ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter);
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
            }
            if (isChecked)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.Highlight, ButtonBorderStyle.Solid);
        }
    }

    public class LabelX : Label, BaseItemControl
    {
        StringAlignment h = StringAlignment.Near, v = StringAlignment.Center;

        public LabelX() { TextAlign = ContentAlignment.MiddleLeft; }

        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public bool WordWrap { get; set; }

        public StringAlignment TextAlignment { get => h; set { h = value; Align(); } }
        public StringAlignment TextLineAlignment { get => v; set { v = value; Align(); } }

        void Align()
        {
            int col = (int)h, row = (int)v;   // Near, Center, Far
            TextAlign = (ContentAlignment)(1 << (col + 4 * row));
        }
    }

    // A panel that shows its Text in the middle, as PanelEx does.
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            using (var f = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, b, ClientRectangle, f);
        }
    }

    public class PanelControl : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class Office2007Form : Form
    {
        public bool EnableGlass { get; set; }
    }

    public class ExpandableSplitter : Splitter
    {
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    // Shows the chosen colour; a click opens the colour dialog and keeps the colour picked.
    public class ColorPickerButton : Button
    {
        Color selected;

        public bool DisplayMoreColors { get; set; }
        public Rectangle SelectedColorImageRectangle { get; set; }

        public Color SelectedColor
        {
            get => selected;
            set { selected = value; BackColor = value.IsEmpty ? SystemColors.Control : value; }
        }

        protected override void OnClick(EventArgs e)
        {
            using (var d = new ColorDialog { Color = selected })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = d.Color;
            base.OnClick(e);
        }
    }

    public class SuperTooltip : Component
    {
    }

    public class StyleManager : Component
    {
        public eStyle ManagerStyle { get; set; }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
