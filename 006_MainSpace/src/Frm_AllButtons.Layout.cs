// Written for the gap: Frm_AllButtons (the all-buttons panel under the main window's menu) had no designer part. This
// lays out the controls its pieces use and wires the handlers they define; the fields are the ones they read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;

namespace MainSpace
{
    public partial class Frm_AllButtons : Form
    {
        public MainForm FrmMain;
        public bool isEditMode;
        private LabelX lbCur;
        private int old_x;
        private int old_y;
        private int _OrderNumber;
        private List<string> lst_QQ;
        private bool isLoadOK;
        private FrmQ_查询商品信息 _FrmQ查询商品信息;
        private eButtonColor btn_在线客服_Style_Normal = eButtonColor.Flat;
        private eButtonColor btn_在线客服_Style_MouseEnter = eButtonColor.Orange;

        private Panel panel_Top;
        public Panel panel_Nav;
        private Panel panel_Intr;
        public FlowLayoutPanel panel_Main;
        public PictureBox pic_Lines;
        public PictureBox pic_流程图;
        public Panel panel_期初建账;
        public Label lab_关联功能;
        private TextBoxX txt_查询商品信息;
        public ButtonX btn_Help;
        public ButtonX btn_计算器;
        private ButtonX btn_注册;
        public ButtonX btn_在线客服;
        private System.ComponentModel.BackgroundWorker bw_Main;
        private BalloonTip balloon_Help;

        /// <summary>The panel as the main window makes it on load (its about and registration windows are the main window's).</summary>
        public Frm_AllButtons(Frm_About frmAbout, Frm_UseReg frmReg) : this()
        {
        }

        /// <summary>Keeps the place of every shown button in the rights (its right ID follows the first "_" of its name).</summary>
        public void SaveButtons()
        {
            // Only visible controls of exactly type MyButton are saved; pic_Lines, lab_关联功能 and
            // hidden buttons are skipped, and each position is stored relative to GetStartX and
            // GetStartY.
            foreach (Control control in this.panel_Main.Controls)
            {
                if (control.GetType() != typeof(MyButton) || !control.Visible)
                    continue;
                // The right ID is whatever follows the first underscore, so btn_1001 saves as
                // 1001; with no underscore IndexOf gives -1 and the whole name is kept.
                string id = control.Name.Substring(control.Name.IndexOf('_') + 1);
                Parameters.biz_Right.Modify_Location(id, control.Left - GetStartX(), control.Top - GetStartY());
            }
        }

        /// <summary>
        /// panel_Main is added to the form first and panel_Top last, and docking works inward from
        /// the last added. So panel_Top spans the full width, the bottom, left and right panels
        /// take their edges, and panel_Main fills what is left. The top buttons start at x 220 and
        /// sit 84 pixels apart, clear of the search box, which ends at 208.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Top = new Panel();
            this.panel_Nav = new Panel();
            this.panel_Intr = new Panel();
            this.panel_Main = new FlowLayoutPanel();
            this.pic_Lines = new PictureBox();
            this.pic_流程图 = new PictureBox();
            this.panel_期初建账 = new Panel();
            this.lab_关联功能 = new Label();
            this.txt_查询商品信息 = new TextBoxX();
            this.btn_Help = new ButtonX();
            this.btn_计算器 = new ButtonX();
            this.btn_注册 = new ButtonX();
            this.btn_在线客服 = new ButtonX();
            this.bw_Main = new System.ComponentModel.BackgroundWorker();
            this.balloon_Help = new BalloonTip();
            this.SuspendLayout();

            this.txt_查询商品信息.Location = new Point(8, 9);
            this.txt_查询商品信息.Size = new Size(200, 22);
            this.txt_查询商品信息.WatermarkText = "商品速查";
            this.txt_查询商品信息.TextChanged += new EventHandler(this.txt_查询商品信息_TextChanged);
            this.txt_查询商品信息.KeyDown += new KeyEventHandler(this.txt_查询商品信息_KeyDown);
            this.txt_查询商品信息.MouseEnter += new EventHandler(this.txt_查询商品信息_MouseEnter);
            this.txt_查询商品信息.MouseLeave += new EventHandler(this.txt_查询商品信息_MouseLeave);
            ButtonX[] topButtons = { this.btn_Help, this.btn_计算器, this.btn_注册, this.btn_在线客服 };
            string[] topTexts = { "帮助", "计算器", "注册", "在线客服" };
            for (int i = 0; i < topButtons.Length; i++)
            {
                topButtons[i].Text = topTexts[i];
                topButtons[i].Location = new Point(220 + i * 84, 7);
                topButtons[i].Size = new Size(78, 26);
                this.panel_Top.Controls.Add(topButtons[i]);
            }
            this.btn_Help.Click += new EventHandler(this.btn_Help_Click);
            this.btn_计算器.Click += new EventHandler(this.btn_计算器_Click);
            this.btn_注册.Click += new EventHandler(this.btn_注册_Click);
            this.btn_在线客服.Click += new EventHandler(this.btn_在线客服_LinkClicked);
            this.btn_在线客服.MouseEnter += new EventHandler(this.btn_在线客服_MouseEnter);
            this.btn_在线客服.MouseLeave += new EventHandler(this.btn_在线客服_MouseLeave);
            this.panel_Top.Controls.Add(this.txt_查询商品信息);
            this.panel_Top.Dock = DockStyle.Top;
            this.panel_Top.Height = 40;

            this.panel_Nav.BackColor = Color.FromArgb(0x4a, 0x5d, 0x8f);
            this.panel_Nav.Dock = DockStyle.Left;
            this.panel_Nav.Width = 192;

            this.panel_Intr.Dock = DockStyle.Bottom;
            this.panel_Intr.Height = 24;
            this.panel_Intr.MouseDoubleClick += new MouseEventHandler(this.panel_Intr_MouseDoubleClick);

            this.pic_流程图.Dock = DockStyle.Right;
            this.pic_流程图.Width = 240;
            this.pic_流程图.SizeMode = PictureBoxSizeMode.Zoom;
            this.panel_期初建账.Dock = DockStyle.Right;
            this.panel_期初建账.Width = 240;
            this.panel_期初建账.Visible = false;

            this.pic_Lines.BorderStyle = BorderStyle.FixedSingle;
            this.pic_Lines.Visible = false;
            this.pic_Lines.MouseMove += new MouseEventHandler(this.pic_Lines_MouseMove);
            this.lab_关联功能.BackColor = Color.FromArgb(194, 217, 247);
            this.lab_关联功能.Text = "关联功能";
            this.lab_关联功能.Visible = false;
            this.panel_Main.AutoScroll = true;
            this.panel_Main.Dock = DockStyle.Fill;
            this.panel_Main.Padding = new Padding(12);
            this.panel_Main.Controls.Add(this.pic_Lines);
            this.panel_Main.Controls.Add(this.lab_关联功能);
            this.panel_Main.MouseDown += new MouseEventHandler(this.panel_Main_MouseDown);
            this.panel_Main.MouseUp += new MouseEventHandler(this.panel_Main_MouseUp);
            this.panel_Main.MouseMove += new MouseEventHandler(this.panel_Main_MouseMove);

            this.bw_Main.WorkerReportsProgress = true;
            this.bw_Main.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_Main_DoWork);
            this.bw_Main.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_Main_ProgressChanged);
            this.bw_Main.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_Main_RunWorkerCompleted);
            this.balloon_Help.SetBalloonText(this.btn_Help, "帮助");

            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.pic_流程图);
            this.Controls.Add(this.panel_期初建账);
            this.Controls.Add(this.panel_Nav);
            this.Controls.Add(this.panel_Intr);
            this.Controls.Add(this.panel_Top);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_AllButtons";
            this.ShowInTaskbar = false;
            this.Text = "窗体1";
            this.Load += new EventHandler(this.Frm_AllButtons_Load);
            this.ResumeLayout(false);
        }
    }
}
