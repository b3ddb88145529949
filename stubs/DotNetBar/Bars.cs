// Stands in for DevComponents DotNetBar: Bar with its items (shown as a WinForms ToolStrip), and the
// BalloonTip that shows a caption and text beside a control.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : ToolStrip, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public bool AntiAlias { get; set; }
        public eBarType BarType { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public int ItemSpacing { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    // Items of a Bar: shown as tool strip labels, which raise Click when clicked.
    public class BaseItem : ToolStripLabel
    {
        public override string Text { get => base.Text; set => base.Text = Markup.Strip(value); }

        public bool ThemeAware { get; set; }
    }

    public class ButtonItem : BaseItem
    {
        public eImagePosition ImagePosition { get; set; }
        public string OptionGroup { get; set; }
    }

    public class LabelItem : BaseItem
    {
        public bool BeginGroup { get; set; }
        public int PaddingLeft { get; set; }
        public bool Stretch { get; set; }
        public Cursor Cursor { get; set; }

        // A width that is set holds (the item no longer sizes itself to its text).
        public new int Width
        {
            get => base.Width;
            set { AutoSize = false; base.Width = value; }
        }
    }

    public class BalloonTip : Component
    {
        readonly Dictionary<Control, string> captions = new Dictionary<Control, string>();
        readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        Timer closeTimer;

        public bool AntiAlias { get; set; }
        public int InitialDelay { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowBalloonOnFocus { get; set; }
        public int DefaultBalloonWidth { get; set; }
        public int AutoCloseTimeOut { get; set; }
        public bool Enabled { get; set; } = true;
        public bool AutoClose { get; set; }
        public eBallonStyle Style { get; set; }
        public eAlertAnimation AlertAnimation { get; set; }

        // The balloon now shown (a small borderless window), or null.
        public Form BalloonControl { get; private set; }

        public void SetBalloonCaption(Control control, string caption) { captions[control] = caption; Hook(control); }
        public void SetBalloonText(Control control, string text) { texts[control] = text; Hook(control); }

        void Hook(Control c)
        {
            c.MouseHover -= OnHover; c.MouseHover += OnHover;
            c.MouseLeave -= OnLeave; c.MouseLeave += OnLeave;
        }

        void OnHover(object sender, System.EventArgs e) { if (Enabled) ShowBalloon((Control)sender); }
        void OnLeave(object sender, System.EventArgs e) { Close(); }

        public void ShowBalloon(Control control)
        {
            Close();
            captions.TryGetValue(control, out string caption);
            texts.TryGetValue(control, out string text);
            var label = new Label { AutoSize = true, Padding = new Padding(4), Text = string.IsNullOrEmpty(text) ? caption : caption + "\n" + text };
            var f = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                               AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BackColor = SystemColors.Info };
            f.Controls.Add(label);
            f.Location = control.PointToScreen(new Point(0, control.Height));
            BalloonControl = f;
            f.Show(control.FindForm());
            if (AutoCloseTimeOut > 0)
            {
                closeTimer = new Timer { Interval = AutoCloseTimeOut * 1000 };
                closeTimer.Tick += (s, e) => Close();
                closeTimer.Start();
            }
        }

        public void CloseBalloon() => Close();

        void Close()
        {
            closeTimer?.Dispose(); closeTimer = null;
            BalloonControl?.Close(); BalloonControl = null;
        }
    }
}
