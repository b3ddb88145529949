using System;
using System.Drawing;
using System.Windows.Forms;

namespace Frame
{
    /// <summary>
    /// A desktop function button (the main window's all-buttons panel, the goods picker's settings
    /// button): a picture and a caption, optionally a small "related functions" label at its right
    /// (lb_roule) and a glow colour while the mouse is over it.
    /// </summary>
    public class MyButton : Button
    {
        private Size imageSize = new Size(48, 48);
        private Image image;
        private Color normalColor;
        private bool showRoule;

        /// <summary>The small label that opens the related functions.</summary>
        public Label lb_roule = new Label();

        public MyButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
            TextImageRelation = TextImageRelation.ImageAboveText;
            ImageAlign = ContentAlignment.MiddleCenter;
            TextAlign = ContentAlignment.MiddleCenter;
            Size = new Size(80, 80);
            lb_roule.Text = "▼";
            lb_roule.AutoSize = false;
            lb_roule.Width = 14;
            lb_roule.Dock = DockStyle.Right;
            lb_roule.TextAlign = ContentAlignment.MiddleCenter;
            lb_roule.BackColor = Color.Transparent;
            lb_roule.Visible = false;
            Controls.Add(lb_roule);
        }

        public string 文本 { get { return Text; } set { Text = value; } }
        public string ButtonText { get { return Text; } set { Text = value; } }

        public Image 图片
        {
            get { return image; }
            set { image = value; Image = value == null ? null : new Bitmap(value, imageSize); }
        }

        public Size 图片大小
        {
            get { return imageSize; }
            set { imageSize = value; if (image != null) Image = new Bitmap(image, imageSize); }
        }

        public ContentAlignment 内容对齐方式
        {
            get { return ImageAlign; }
            set
            {
                ImageAlign = value;
                // Content on the left puts the caption beside the picture, as in a list.
                TextImageRelation = value == ContentAlignment.MiddleLeft ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
            }
        }

        public ContentAlignment 文本对齐方式 { get { return TextAlign; } set { TextAlign = value; } }

        public Color ButtonColor { get { return BackColor; } set { BackColor = value; } }

        /// <summary>The back colour while the mouse is over the button (none when empty).</summary>
        public Color GlowColor { get; set; }

        /// <summary>The colour name the menu gives the button.</summary>
        public string 颜色 { get; set; }
        public string 编号 { get; set; }
        public string BtnName { get; set; } = "";
        public bool 是否选中 { get; set; }
        public bool 是否链接 { get; set; }
        public bool 显示提示 { get; set; } = true;

        /// <summary>Shows the related-functions label.</summary>
        public bool isRoule { get { return showRoule; } set { showRoule = value; lb_roule.Visible = value; } }

        /// <summary>Whether the label takes clicks (its handler is labelClickHanderl).</summary>
        public bool isClickRoule { get; set; }

        private EventHandler labelClick;
        public EventHandler labelClickHanderl
        {
            get { return labelClick; }
            set
            {
                if (labelClick != null) lb_roule.Click -= labelClick;
                labelClick = value;
                if (value != null) lb_roule.Click += value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!GlowColor.IsEmpty)
            {
                normalColor = BackColor;
                BackColor = GlowColor;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!GlowColor.IsEmpty && BackColor == GlowColor)
                BackColor = normalColor;
        }
    }
}
