// Common.MyCountBar: the progress bar of Frm_分批盘点 (no part defines it; only Stock's batch stocktaking uses it).
// A label split into coloured parts: AddProgress adds a part sized by count / Total, the rest shows RestText;
// clicking a part raises SelectedItemChanged with that part's label (Text, Tag).
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class MyCountBar : Label
    {
        public delegate void ItemClickHandler(Label lb);
        public delegate void ItemMouseEnterHandler(Label lb);
        public delegate void ItemMouseLeaveHandler(Label lb);
        public event ItemClickHandler SelectedItemChanged;
        public event ItemMouseEnterHandler ItemMouseEnter;
        public event ItemMouseLeaveHandler ItemMouseLeave;

        public object myTag;
        public decimal myCount;
        public Color CountColor = Color.FromArgb(255, 222, 0);
        public decimal Total = 100;
        /// <summary>The part last clicked (null before any click).</summary>
        public Label CurrentItem;
        private readonly Label _rest;

        public MyCountBar()
        {
            _rest = NewPart(SystemColors.Control, "", null);
            _rest.Dock = DockStyle.Fill;
            Controls.Add(_rest);
        }

        public bool Lb_RemainEnable { get { return _rest.Enabled; } set { _rest.Enabled = value; } }
        public Color RemainColor { get { return _rest.BackColor; } set { _rest.BackColor = value; } }
        public string RestText { get { return _rest.Text; } set { _rest.Text = value; } }

        public void AddProgress(Color color, string text, decimal count, object tag)
        {
            Label part = NewPart(color, text, tag);
            part.Dock = DockStyle.Left;
            part.Width = Total == 0 ? 0 : (int)(Width * count / Total);
            Controls.Add(part);
            _rest.BringToFront();
        }

        private Label NewPart(Color color, string text, object tag)
        {
            Label part = new Label { BackColor = color, Text = text, Tag = tag, TextAlign = ContentAlignment.MiddleCenter };
            part.Click += (s, e) => { CurrentItem = part; SelectedItemChanged?.Invoke(part); };

            part.MouseEnter += (s, e) => ItemMouseEnter?.Invoke(part);
            part.MouseLeave += (s, e) => ItemMouseLeave?.Invoke(part);
            return part;
        }
    }
}
