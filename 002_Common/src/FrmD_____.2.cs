/*
 * Shows one item's picture as the zoomed background of a borderless, semi-transparent form, with a
 * "无图片" label whenever no picture is found. Callers set _groupName, then pass an id to Show_图片,
 * which stores it and refreshes the image. Size, position and opacity are read in Load and written
 * in FormClosing, keyed by _groupName. The IsMouseDown and mouseOffset fields are shared: pressing
 * on the full-size inner panel drags the form, and pressing on the corner grip resizes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using Frame;
using Parameters;

namespace Common
{
    public class FrmD_商品图片 : Form
    {
        private IContainer components;
        private ButtonX btn_关闭;
        private Panel panel_Size;
        private Panel panel_Max;
        private ButtonX btn_不透明;
        private ButtonX btn_更透明;
        private Label lb_无图;

        /// <summary>
        /// "-1" means no item; Refresh_图片 then clears the image and shows the label.
        /// </summary>
        string _Current商品ID;
        /// <summary>
        /// Must be set before Load to affect ReadSetting; when it is empty, SaveSetting stores
        /// nothing.
        /// </summary>
        public string _groupName;

        public FrmD_商品图片()
        {
            InitializeComponent();
            _Current商品ID = "-1";
            this._groupName = "";
        }

        private void FrmD_商品图片_Load(object sender, EventArgs e)
        {
            this.ReadSetting();
        }

        private void FrmD_商品图片_DoubleClick(object sender, EventArgs e)
        {
            // A minimized form is left as it is.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        public void Show_图片(string str_商品ID)
        {
            _Current商品ID = str_商品ID;

            Refresh_图片();
        }

        /// <summary>
        /// 刷新该商品的图片
        /// </summary>
        private void Refresh_图片()
        {
            os_Picture image_商品;

            if (this._Current商品ID == "-1")
            {
                this.BackgroundImage = null;
                lb_无图.Visible = true;
                return;
            }

            // The id is the name looked up in group "节点"; objs is expected to hold at least one
            // entry, and only the first is used.
            image_商品 = (os_Picture)biz_Picture.Query_osByGroupAndName("节点", _Current商品ID);
            if (image_商品 != null)
            {
                this.BackgroundImage = image_商品.objs[0].数据 as Image;

                lb_无图.Visible = false;
                return;
            }

            this.BackgroundImage = null;
            lb_无图.Visible = true;    
        }

        private void btn_关闭_Click(object sender, EventArgs e)
        {
            // The form is hidden, not closed, so FormClosing does not run and SaveSetting is not
            // called here.
            this.Visible = false;
        }

        /// <summary>
        /// These are shared by the drag and resize handlers; only one of them is pressed at a time.
        /// </summary>
        bool IsMouseDown;
        Point mouseOffset;

        private bool SaveSetting()
        {
            if (_groupName == "")
            {
                return true;
            }

            // Saving stops at the first failed write, so the later values keep their old stored
            // state.
            if (!Frame.CommonX.SaveReg(_groupName, "大小", "Height", this.Size.Height))
            {
                return false;
            }

            if (!Frame.CommonX.SaveReg(_groupName, "大小", "Width", this.Size.Width))
            {
                return false;
            }

            if (!Frame.CommonX.SaveReg(_groupName, "位置", "X", this.Location.X))
            {
                return false;
            }

            if (!Frame.CommonX.SaveReg(_groupName, "位置", "Y", this.Location.Y))
            {
                return false;
            }

            // Opacity is stored as a whole number of tenths, so 0.8 is stored as 8.
            if (!Frame.CommonX.SaveReg(_groupName, "窗体", "透明", (int)(this.Opacity * 10)))
            {
                return false;
            }

            return true;
        }

        private void ReadSetting()
        {
            // Each load passes the current value as its last argument.
            this.Width = Frame.CommonX.LoadReg(_groupName, "大小", "Width", this.Size.Width);
            this.Height = Frame.CommonX.LoadReg(_groupName, "大小", "Height", this.Size.Height);
            this.Left = Frame.CommonX.LoadReg(_groupName, "位置", "X", this.Location.X);
            this.Top = Frame.CommonX.LoadReg(_groupName, "位置", "Y", this.Location.Y);
            int o = Frame.CommonX.LoadReg(_groupName, "窗体", "透明", (int)(this.Opacity * 10));
            // Dividing by 10d keeps the fraction, so 8 becomes 0.8 rather than 0.
            this.Opacity = o / 10d;
        }

        private void FrmD_商品图片_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveSetting();
        }

        /// <summary>
        /// panel_Max fills the borderless form, so e.X and e.Y are form coordinates. The offset is
        /// negated so that MouseMove places the grabbed point under the cursor: a press at (30,20)
        /// with the cursor at screen (500,300) moves the form to (470,280).
        /// </summary>
        private void FrmD_商品图片_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsMouseDown = true;
            }

            // Record the mouse position.
            this.mouseOffset = new Point(-e.X, -e.Y);
        }

        private void FrmD_商品图片_MouseUp(object sender, MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        private void FrmD_商品图片_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos;
            if (IsMouseDown)
            {
                mousePos = MousePosition;
                mousePos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                this.Location = mousePos;
            }
        }
        /// <summary>
        /// 调节大小-大小块
        /// </summary>
        private void panel_Size_MouseDown(object sender, MouseEventArgs e)
        {
            IsMouseDown = true;
            // Stores the press point inside the grip. Because the grip is anchored bottom-right,
            // it moves with each resize, so each move adds only the new change: a press at (5,5)
            // followed by a move to (15,8) adds 10 to the width and 3 to the height.
            this.mouseOffset = new Point(e.X, e.Y);
        }

        private void panel_Size_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                this.Size = new Size(this.Size.Width + (e.X - this.mouseOffset.X), this.Size.Height + (e.Y - this.mouseOffset.Y));
            }
        }

        private void panel_Size_MouseUp(object sender, MouseEventArgs e)
        {
            IsMouseDown = false;
        }

        private void btn_更透明_Click(object sender, EventArgs e)
        {
            // Steps of 0.1 stop once opacity is no longer above 0.4.
            if (this.Opacity > 0.4)
            {
                this.Opacity = this.Opacity - 0.1;
            }
        }

        private void btn_不透明_Click(object sender, EventArgs e)
        {
            if (this.Opacity < 1)
            {
                this.Opacity = this.Opacity + 0.1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CancelButton is btn_关闭, so Esc hides the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_关闭 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Size = new System.Windows.Forms.Panel();
            this.panel_Max = new System.Windows.Forms.Panel();
            this.btn_更透明 = new DevComponents.DotNetBar.ButtonX();
            this.btn_不透明 = new DevComponents.DotNetBar.ButtonX();
            this.lb_无图 = new System.Windows.Forms.Label();
            this.panel_Max.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_关闭
            // 
            this.btn_关闭.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_关闭.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_关闭.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn_关闭.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btn_关闭.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_关闭.Location = new System.Drawing.Point(350, 1);
            this.btn_关闭.Name = "btn_关闭";
            this.btn_关闭.Size = new System.Drawing.Size(60, 20);
            this.btn_关闭.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_关闭.TabIndex = 8;
            this.btn_关闭.Text = "X";
            this.btn_关闭.Click += new System.EventHandler(this.btn_关闭_Click);
            // 
            // panel_Size
            // 
            this.panel_Size.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Size.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel_Size.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panel_Size.Location = new System.Drawing.Point(384, 250);
            this.panel_Size.Name = "panel_Size";
            this.panel_Size.Size = new System.Drawing.Size(26, 19);
            this.panel_Size.TabIndex = 9;
            this.panel_Size.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Size_MouseMove);
            this.panel_Size.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Size_MouseDown);
            this.panel_Size.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Size_MouseUp);
            // 
            // panel_Max
            // 
            this.panel_Max.BackColor = System.Drawing.Color.Transparent;
            this.panel_Max.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Max.Controls.Add(this.lb_无图);
            this.panel_Max.Controls.Add(this.btn_不透明);
            this.panel_Max.Controls.Add(this.btn_更透明);
            this.panel_Max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Max.Location = new System.Drawing.Point(0, 0);
            this.panel_Max.Name = "panel_Max";
            this.panel_Max.Size = new System.Drawing.Size(411, 270);
            this.panel_Max.TabIndex = 10;
            this.panel_Max.DoubleClick += new System.EventHandler(this.FrmD_商品图片_DoubleClick);
            this.panel_Max.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmD_商品图片_MouseMove);
            this.panel_Max.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmD_商品图片_MouseDown);
            this.panel_Max.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmD_商品图片_MouseUp);
            // 
            // btn_更透明
            // 
            this.btn_更透明.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_更透明.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_更透明.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn_更透明.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btn_更透明.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_更透明.Location = new System.Drawing.Point(349, 249);
            this.btn_更透明.Name = "btn_更透明";
            this.btn_更透明.Size = new System.Drawing.Size(17, 20);
            this.btn_更透明.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_更透明.TabIndex = 9;
            this.btn_更透明.Text = "-";
            this.btn_更透明.Tooltip = "更透明";
            this.btn_更透明.Click += new System.EventHandler(this.btn_更透明_Click);
            // 
            // btn_不透明
            // 
            this.btn_不透明.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_不透明.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_不透明.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn_不透明.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btn_不透明.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_不透明.Location = new System.Drawing.Point(366, 249);
            this.btn_不透明.Name = "btn_不透明";
            this.btn_不透明.Size = new System.Drawing.Size(17, 20);
            this.btn_不透明.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_不透明.TabIndex = 10;
            this.btn_不透明.Text = "+";
            this.btn_不透明.Tooltip = "不透明";
            this.btn_不透明.Click += new System.EventHandler(this.btn_不透明_Click);
            // 
            // lb_无图
            // 
            this.lb_无图.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_无图.AutoSize = true;
            this.lb_无图.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_无图.Location = new System.Drawing.Point(147, 76);
            this.lb_无图.Name = "lb_无图";
            this.lb_无图.Size = new System.Drawing.Size(104, 16);
            this.lb_无图.TabIndex = 11;
            this.lb_无图.Text = "无图片";
            // 
            // FrmD_商品图片
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelButton = this.btn_关闭;
            this.ClientSize = new System.Drawing.Size(411, 270);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Size);
            this.Controls.Add(this.btn_关闭);
            this.Controls.Add(this.panel_Max);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmD_商品图片";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "商品图片";
            this.Load += new System.EventHandler(this.FrmD_商品图片_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmD_商品图片_FormClosing);
            this.panel_Max.ResumeLayout(false);
            this.panel_Max.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
