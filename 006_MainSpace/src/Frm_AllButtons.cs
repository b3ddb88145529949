/*
 * Lays out a navigation strip of LabelX tabs in panel_Nav and a panel_Main of MyButton shortcuts,
 * showing only the buttons whose Name starts with the selected tab's Tag string. Tabs are chosen
 * by click, by Change_导航主按钮 stepping _OrderNumber through panel_Nav.Controls, or by firstBtnClick.
 * lbCur remembers the selected tab so its highlight can be undone and hover styling can skip it.
 * While isEditMode is set, buttons can be dragged or right-click highlighted, and a rubber-band
 * rectangle (pic_Lines) drawn on panel_Main selects buttons. Mouse-down stores old_x and old_y,
 * which the move and up handlers then read.
 */
namespace MainSpace
{
    using DevComponents.DotNetBar;
    using Frame;
    using RightManage;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Frm_AllButtons : Form
    {
        public Frm_AllButtons()
        {
            this.lst_QQ = new List<string>();
            this.InitializeComponent();
        }

        /// <summary>
        /// NextOrUp true steps forward and false steps back, stopping at either end. With three
        /// tabs and _OrderNumber at 2, a forward step sees 3 &gt;= 3 and returns unchanged.
        /// </summary>
        public void Change_导航主按钮(bool NextOrUp)
        {
            if (this.panel_Nav.Controls.Count < 2)
            {
                return;
            }
            if (NextOrUp)
            {
                if ((this._OrderNumber + 1) >= this.panel_Nav.Controls.Count)
                {
                    return;
                }
                this._OrderNumber++;
            }
            else
            {
                if ((this._OrderNumber - 1) < 0)
                {
                    return;
                }
                this._OrderNumber--;
            }
            // The index has already moved, so a hidden or non-LabelX entry is skipped without
            // selecting anything, and the next call steps past it.
            Control navBtn = this.panel_Nav.Controls[this._OrderNumber];
            if (!navBtn.Visible || !(navBtn.GetType() == typeof(LabelX)))
            {
                return;
            }
            this.btn_ItemSet_Click(navBtn, EventArgs.Empty);
        }

        public void btn_ItemSet_Click(object sender, EventArgs e)
        {
            LabelX bt = (LabelX)sender;
            // Tag must hold a string: a null Tag makes StartsWith below throw.
            string str = (string)bt.Tag;

            // Only the tab tagged 期初建账 shows its own panel; every other tab shows the flow-chart
            // picture instead.
            if ((str == "期初建账"))
            {
                this.panel_期初建账.Visible = true;
                this.pic_流程图.Visible = false;
            }
            else
            {
                this.panel_期初建账.Visible = false;
                this.pic_流程图.Visible = true;
            }

            foreach (Control control in this.panel_Main.Controls)
            {
                if (control.GetType() != typeof(MyButton))
                {
                    continue;
                }
                // This is a prefix match, so a button shows for every tab whose Tag begins its
                // Name.
                control.Visible = control.Name.StartsWith(str);
            }

            // Each call puts that control on top, so panel_期初建账 ends above 流程图, which sits above
            // pic_Lines and the buttons.
            this.pic_Lines.BringToFront();
            this.pic_流程图.BringToFront();
            this.panel_期初建账.BringToFront();

            // Returns the previous tab to the plain style also used by btn_Nav_MouseLeave.
            if (this.lbCur != null)
            {
                this.lbCur.BackgroundStyle.BorderWidth = 0;
                this.lbCur.BackgroundStyle.BackColor = Color.Transparent;
                this.lbCur.BackgroundStyle.BackColor2 = Color.Transparent;
                this.lbCur.Font = new Font("微软雅黑", 12f);
                this.lbCur.ForeColor = Color.White;
            }

            bt.BackgroundStyle.BackColor = Color.FromArgb(197, 0xff, 0xff, 0xff);
            bt.BackgroundStyle.BackColor2 = Color.FromArgb(0x51, 0xff, 0xff, 0xff);
            bt.ForeColor = Color.FromArgb(0x4a, 0x5d, 0x8f);
            bt.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            // lbCur is read by the hover handlers, so it must be updated after the new highlight
            // is applied.
            this.lbCur = bt;
        }

        public void btn_Nav_MouseEnter(object sender, EventArgs e)
        {
            LabelX bt = (LabelX)sender;
            // The selected tab keeps its highlight, so hover styling applies only to the other
            // tabs.
            if (this.lbCur != bt)
            {
                bt.BackgroundStyle.BorderColor = Color.FromArgb(0xa8, 0xff, 0xff, 0xff);
                bt.BackgroundStyle.BorderWidth = 1;
                bt.BackgroundStyle.Border = eStyleBorderType.Solid;
                bt.BackgroundStyle.BackColor = Color.Transparent;
                bt.BackgroundStyle.BackColor2 = Color.Transparent;
                bt.Font = new Font("微软雅黑", 12f);
                bt.ForeColor = Color.WhiteSmoke;
            }
        }

        public void btn_Nav_MouseLeave(object sender, EventArgs e)
        {
            LabelX bt = (LabelX)sender;
            if (this.lbCur != bt)
            {
                bt.BackgroundStyle.BorderWidth = 0;
                bt.Font = new Font("微软雅黑", 12f);
                bt.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// old_x and old_y are in the button's own coordinates here, and button_MouseMove uses them
        /// as the grab point.
        /// </summary>
        public void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.isEditMode)
            {
                this.old_x = e.X;
                this.old_y = e.Y;
                if (e.Button == MouseButtons.Right)
                {
                    // Right click toggles the button between transparent and 194,217,247, the same
                    // colour the rubber-band selection uses to mark chosen buttons.
                    if (((MyButton)sender).BackColor == Color.Transparent)
                    {
                        ((MyButton)sender).BackColor = Color.FromArgb(194, 217, 247);
                    }
                    else
                    {
                        ((MyButton)sender).BackColor = Color.Transparent;
                    }
                }
            }
        }

        public void button_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the button by the cursor's offset from the grab point. Grabbed at (10,5) and
            // dragged to (14,5), the button shifts 4 pixels right, keeping the grab point under
            // the cursor.
            if (this.isEditMode && (e.Button == MouseButtons.Left))
            {
                ((MyButton)sender).Location = new Point(((MyButton)sender).Location.X + (e.X - this.old_x), ((MyButton)sender).Location.Y + (e.Y - this.old_y));
            }
        }

        /// <summary>
        /// Selects the first entry of panel_Nav when it is a visible LabelX, and leaves
        /// _OrderNumber unchanged.
        /// </summary>
        public void firstBtnClick()
        {
            Control flowBtn = null;
            if (this.panel_Nav.Controls.Count >= 1)
            {
                flowBtn = this.panel_Nav.Controls[0];
            }
            else
            {
                return;
            }
            if (flowBtn.Visible && (flowBtn.GetType() == typeof(LabelX)))
            {
                this.btn_ItemSet_Click(flowBtn, EventArgs.Empty);
            }
        }

        private void Frm_AllButtons_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync returns at once, so loading continues while bw_Main works on another
            // thread.
            this.bw_Main.RunWorkerAsync();
            if (global_Set.en_版本名称 == en_软件版本.Demo)
            {
                this.btn_在线客服.Visible = false;
            }
        }

        private void panel_Main_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.isEditMode && (e.Button == MouseButtons.Left))
            {
                this.old_x = e.X;
                this.old_y = e.Y;
                // The rectangle starts at the press point with zero size and grows in
                // panel_Main_MouseMove.
                this.pic_Lines.Left = this.old_x;
                this.pic_Lines.Top = this.old_y;
                this.pic_Lines.Width = 0;
                this.pic_Lines.Height = 0;
                this.pic_Lines.Visible = true;
            }
        }

        private void panel_Main_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.isEditMode)
            {
                return;
            }
            // Right release clears the highlight of visible buttons only, while hidden ones keep
            // theirs.
            if (e.Button == MouseButtons.Right)
            {
                foreach (Control control in this.panel_Main.Controls)
                {
                    if ((control.GetType() == typeof(MyButton)) && control.Visible)
                    {
                        ((MyButton)control).BackColor = Color.Transparent;
                    }
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                foreach (Control control in this.panel_Main.Controls)
                {
                    if (control.GetType() != typeof(MyButton))
                    {
                        continue;
                    }
                    MyButton button = (MyButton)control;
                    // Tests only each button's top-left corner against the dragged box. Pressing
                    // at (100,50) and releasing at (300,200) selects a visible button at (150,80)
                    // but not one at (90,80). A box dragged up or left selects nothing, and every
                    // other MyButton is cleared.
                    if ((button.Left > this.old_x) && (button.Top > this.old_y) && (button.Left < e.X) && (button.Top < e.Y) && button.Visible)
                    {
                        button.BackColor = Color.FromArgb(194, 217, 247);
                    }
                    else
                    {
                        button.BackColor = Color.Transparent;
                    }
                }
            }
            // Hides the rectangle and zeroes the origin so the next press starts fresh.
            this.pic_Lines.Visible = false;
            this.old_x = 0;
            this.old_y = 0;
        }
    
        private void panel_Main_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isEditMode == true)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // The size is the cursor's distance from the press point in panel_Main
                    // coordinates.
                    pic_Lines.Width = e.X - old_x;
                    pic_Lines.Height =  e.Y - old_y;
                }
            }
        }


        private void pic_Lines_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isEditMode == true)
            {
                // pic_Lines reports positions relative to itself, so adding its Left and Top
                // converts them to panel_Main coordinates. This keeps the rectangle growing while
                // the cursor is over it.
                MouseEventArgs me = new MouseEventArgs(e.Button, 1, e.X + pic_Lines.Left, e.Y + pic_Lines.Top, 1);
                this.panel_Main_MouseMove(this.panel_Main, me);
            }
        }


        private void btn_计算器_Click(object sender, EventArgs e)
        {
            // Launches the calculator, as the main window's Help menu does.
            Frame.MethodInfos.Method_启动系统程序("Calc.exe");
        }





        #region 获取界面坐标
        //获得X起始位置
        public int GetStartX()
        {
            // Always returns 0.
            int p = 0;

            return p;
        }

        //获得Y起始位置
        public int GetStartY()
        {
            // Always returns 0.
            int p = 0;

            return p;
        }

    	#endregion
}
}
