/*
 * Dialog for entering or editing one warehouse record. Before showing it, the caller sets
 * _strOperatorType, and in edit mode also _oLib. On load, ShowTexts fills the fields from _oLib,
 * or disables the main panel when the mode is blank or edit data is missing. OK, either clicked or
 * triggered by Enter in the name box, runs Save. Save rebuilds _oLib from the controls and hands
 * it to biz_Lib.保存仓库. Only an empty result closes the dialog with OK, after the shared warehouse
 * refresh.
 */
namespace Common
{
    using DevComponents.Editors;
    using Frame;
    using grproLib;
    using Parameters;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmD_InputLib : FrmBaseDialog
    {
        /// <summary>
        /// Read by ShowTexts as the record to edit; Save replaces it with a new object, so after OK
        /// it holds the values just saved.
        /// </summary>
        public Parameters.o_Lib _oLib;
        private string _strObjectName = "小资料-仓库";
        /// <summary>
        /// "修改" selects edit mode; any other non-blank value is treated as adding, and blank
        /// disables the form.
        /// </summary>
        public string _strOperatorType = "";
        private IContainer components;
        private Label label1;
        private Label lb_备注;
        private Label lb_Msg;
        private Label lb_仓库ID;
        private Label lb_仓库名称;
        private MyComboBox cb_仓库图片;
        private ComboItem 仓库图片1;
        private ComboItem 仓库图片2;
        private ComboItem 仓库图片3;
        private ComboItem 仓库图片4;
        private ComboItem 仓库图片5;
        private ComboItem 仓库图片6;
        private CheckBox chk_已停用;
        private TextNumBox txt_备注;
        private TextNumBox txt_仓库ID;
        private TextNumBox txt_仓库名称;

        public FrmD_InputLib()
        {
            this.InitializeComponent();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // On failure Save has already shown its message, so the dialog stays open for
            // correction.
            if (this.Save())
            {
                ComRefresh_小资料仓库.Refresh_小资料仓库员工(this._strObjectName);
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void ShowTexts()
        {
            this.lb_Msg.Text = "";
            if (this._strOperatorType.Trim() == "")
            {
                this.lb_Msg.Text = "窗体标题错误（非新增模式下，请给ShowTexts()方法传值窗体标题）";
                base.panel_Main.Enabled = false;
                return;
            }
            base.lb_Caption.Text = this._strOperatorType + this._strObjectName + "XX";
            if ((this._strOperatorType == "修改") && (this._oLib == null))
            {
                this.lb_Msg.Text = "修改模式下未传入仓库资料";
                base.panel_Main.Enabled = false;
                return;
            }
            if (this._oLib != null)
            {
                this.txt_仓库ID.Text = this._oLib.仓库ID.ToString();
                this.txt_仓库名称.Text = this._oLib.仓库名称.ToString();
                this.txt_备注.Text = this._oLib.备注.ToString();
                // Ends on the last item whose Text equals 图片编号; with no match it stays 0, the
                // first picture.
                int index = 0;
                for (int i = 0; i < this.cb_仓库图片.Items.Count; i++)
                {
                    if (((ComboItem) this.cb_仓库图片.Items[i]).Text == this._oLib.图片编号.ToString())
                    {
                        index = i;
                    }
                }
                this.chk_已停用.Checked = this._oLib.已停用 == 1;
                this.cb_仓库图片.SelectedIndex = index;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Save()
        {
            // Set before each field is read, so the catch message names the field being processed
            // when an exception occurs.
            string str = "";
            this._oLib = new Parameters.o_Lib();
            try
            {
                if (this._strOperatorType == "修改")
                {
                    str = "仓库ID：";
                    // Only edit mode sets 仓库ID. Empty text parses as int.MinValue; non-numeric
                    // text throws and is reported via the catch.
                    this._oLib.仓库ID = int.Parse((this.txt_仓库ID.Text == "") ? int.MinValue.ToString() : this.txt_仓库ID.Text);
                }
                str = "仓库ID已存在";
                this._oLib.仓库名称 = this.txt_仓库名称.Text;
                str = "图片：";
                this._oLib.图片编号 = ((ComboItem) this.cb_仓库图片.SelectedItem).Text;
                str = "备注：";
                this._oLib.备注 = this.txt_备注.Text;
                str = "已停用";
                this._oLib.已停用 = this.chk_已停用.Checked ? 1 : 0;
            }
            catch
            {
                MessageBox.Show(str + "保存时出现错误：");
                bool flag2 = false;
                return flag2;
            }
            // An empty string means saved; any other text is shown to the user as the error.
            string result = (string) biz_Lib.保存仓库(this._oLib);
            if (result == "")
            {
                return true;
            }
            MessageBox.Show(result);
            if (result.Contains("仓库ID已存在"))
            {
                this.txt_仓库名称.Focus();
            }
            return false;
        }

        private void txt_仓库名称_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btn_Ok.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmD_InputLib_Load(object sender, EventArgs e)
        {
            // Defaulting to the first picture before ShowTexts lets new records start there while
            // edit mode can override it.
            this.cb_仓库图片.SelectedIndex = 0;
            this.ShowTexts();
            this.txt_仓库名称.SelectAll();
            this.txt_仓库名称.Focus();
            this.cb_仓库图片.ItemHeight = 50;
        }

        /// <summary>
        /// btn_Ok's DialogResult is None, so the dialog closes only through btn_Ok_Click after a
        /// successful save; the ID label and box are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Msg = new Label();
            this.lb_仓库ID = new Label();
            this.txt_仓库ID = new TextNumBox();
            this.lb_仓库名称 = new Label();
            this.txt_仓库名称 = new TextNumBox();
            this.lb_备注 = new Label();
            this.txt_备注 = new TextNumBox();
            this.label1 = new Label();
            this.chk_已停用 = new CheckBox();
            this.cb_仓库图片 = new MyComboBox();
            this.仓库图片1 = new ComboItem();
            this.仓库图片2 = new ComboItem();
            this.仓库图片3 = new ComboItem();
            this.仓库图片4 = new ComboItem();
            this.仓库图片5 = new ComboItem();
            this.仓库图片6 = new ComboItem();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            base.panel_Top.SuspendLayout();
            base.panel_Close.SuspendLayout();
            base.panel_Main.SuspendLayout();
            base.SuspendLayout();
            this.btn_Cancel.Location = new Point(152, 9);
            this.btn_Cancel.Size = new Size(117, 35);
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Location = new Point(28, 9);
            this.btn_Ok.Size = new Size(117, 35);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.panel_Bottom.Controls.Add(this.lb_Msg);
            this.panel_Bottom.Location = new Point(0, 0xa5);
            this.panel_Bottom.Size = new Size(0x185, 0x33);
            this.panel_Bottom.TabIndex = 32;
            this.panel_Bottom.Controls.SetChildIndex(this.lb_Msg, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            this.panel_BottomBtn.Location = new Point(108, 0);
            this.panel_BottomBtn.Size = new Size(281, 51);
            base.panel_Top.Size = new Size(0x185, 40);
            base.panel_Top.Style.Alignment = StringAlignment.Center;
            base.panel_Top.Style.BackColor1.Color = Color.White;
            base.panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
            base.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            base.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            base.panel_Top.Style.GradientAngle = 90;
            base.panel_Close.Location = new Point(276, 0);
            base.panel_Close.Size = new Size(113, 40);
            base.btn_Close.Size = new Size(105, 26);
            base.lb_Caption.Size = new Size(389, 40);
            base.lb_Caption.Text = "仓库";
            base.panel_Main.Controls.Add(this.chk_已停用);
            base.panel_Main.Controls.Add(this.cb_仓库图片);
            base.panel_Main.Controls.Add(this.lb_仓库名称);
            base.panel_Main.Controls.Add(this.txt_仓库名称);
            base.panel_Main.Controls.Add(this.label1);
            base.panel_Main.Controls.Add(this.lb_备注);
            base.panel_Main.Controls.Add(this.txt_备注);
            base.panel_Main.Controls.Add(this.lb_仓库ID);
            base.panel_Main.Controls.Add(this.txt_仓库ID);
            base.panel_Main.Size = new Size(0x185, 0xd8);
            base.panel_Main.Style.Alignment = StringAlignment.Center;
            base.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            base.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            base.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            base.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            base.panel_Main.Style.GradientAngle = 90;
            base.panel_Main.TabIndex = 0;
            base.panel_Main.Controls.SetChildIndex(this.txt_仓库ID, 0);
            base.panel_Main.Controls.SetChildIndex(this.lb_仓库ID, 0);
            base.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            base.panel_Main.Controls.SetChildIndex(this.txt_备注, 0);
            base.panel_Main.Controls.SetChildIndex(this.lb_备注, 0);
            base.panel_Main.Controls.SetChildIndex(this.label1, 0);
            base.panel_Main.Controls.SetChildIndex(this.txt_仓库名称, 0);
            base.panel_Main.Controls.SetChildIndex(this.lb_仓库名称, 0);
            base.panel_Main.Controls.SetChildIndex(this.cb_仓库图片, 0);
            base.panel_Main.Controls.SetChildIndex(this.chk_已停用, 0);
            this.lb_Msg.AutoSize = true;
            this.lb_Msg.Location = new Point(14, 0x13);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new Size(0x31, 14);
            this.lb_Msg.TabIndex = 6;
            this.lb_Msg.Text = "lb_Msg";
            this.lb_仓库ID.AutoSize = true;
            this.lb_仓库ID.Location = new Point(48, 194);
            this.lb_仓库ID.Name = "lb_仓库ID";
            this.lb_仓库ID.Size = new Size(0x31, 14);
            this.lb_仓库ID.TabIndex = 34;
            this.lb_仓库ID.Text = "仓库ID：";
            this.lb_仓库ID.TextAlign = ContentAlignment.MiddleRight;
            this.lb_仓库ID.Visible = false;
            this.txt_仓库ID.allowDown = true;
            this.txt_仓库ID.allowEnter = true;
            this.txt_仓库ID.AllowNegative = true;
            this.txt_仓库ID.allowUp = true;
            this.txt_仓库ID.Border.Class = "TextBoxBorder";
            this.txt_仓库ID.DecimalPlaces = 0;
            this.txt_仓库ID.Input_字符输入控制 = TextNumBox.enum_字符输入控制.不限制;
            this.txt_仓库ID.InputType = TextNumBox.enumInputType.不限制;
            this.txt_仓库ID.Location = new Point(117, 192);
            this.txt_仓库ID.Name = "txt_仓库ID";
            this.txt_仓库ID.Size = new Size(0xbb, 0x17);
            this.txt_仓库ID.TabIndex = 2;
            this.txt_仓库ID.Visible = false;
            this.lb_仓库名称.AutoSize = true;
            this.lb_仓库名称.Location = new Point(0x1d, 0x12);
            this.lb_仓库名称.Name = "lb_仓库名称";
            this.lb_仓库名称.Size = new Size(0x23, 14);
            this.lb_仓库名称.TabIndex = 0x24;
            this.lb_仓库名称.Text = "名称：";
            this.lb_仓库名称.TextAlign = ContentAlignment.MiddleRight;
            this.txt_仓库名称.allowDown = true;
            this.txt_仓库名称.allowEnter = true;
            this.txt_仓库名称.AllowNegative = true;
            this.txt_仓库名称.allowUp = true;
            this.txt_仓库名称.Border.Class = "TextBoxBorder";
            this.txt_仓库名称.DecimalPlaces = 0;
            this.txt_仓库名称.FocusHighlightEnabled = true;
            this.txt_仓库名称.Input_字符输入控制 = TextNumBox.enum_字符输入控制.不限制;
            this.txt_仓库名称.InputType = TextNumBox.enumInputType.不限制;
            this.txt_仓库名称.Location = new Point(0x54, 13);
            this.txt_仓库名称.MaxLength = 50;
            this.txt_仓库名称.Name = "txt_仓库名称";
            this.txt_仓库名称.Size = new Size(280, 0x17);
            this.txt_仓库名称.TabIndex = 0;
            this.lb_备注.AutoSize = true;
            this.lb_备注.Location = new Point(29, 126);
            this.lb_备注.Name = "lb_备注";
            this.lb_备注.Size = new Size(0x23, 14);
            this.lb_备注.TabIndex = 38;
            this.lb_备注.Text = "备注：";
            this.lb_备注.TextAlign = ContentAlignment.MiddleRight;
            this.txt_备注.allowDown = true;
            this.txt_备注.allowEnter = true;
            this.txt_备注.AllowNegative = true;
            this.txt_备注.allowUp = true;
            this.txt_备注.Border.Class = "TextBoxBorder";
            this.txt_备注.DecimalPlaces = 0;
            this.txt_备注.FocusHighlightEnabled = true;
            this.txt_备注.Input_字符输入控制 = TextNumBox.enum_字符输入控制.不限制;
            this.txt_备注.InputType = TextNumBox.enumInputType.不限制;
            this.txt_备注.Location = new Point(0x54, 120);
            this.txt_备注.MaxLength = 25;
            this.txt_备注.Name = "txt_备注";
            this.txt_备注.Size = new Size(0xc9, 0x17);
            this.txt_备注.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x1d, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x23, 14);
            this.label1.TabIndex = 38;
            this.label1.Text = "图片：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.chk_已停用.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chk_已停用.AutoSize = true;
            this.chk_已停用.BackColor = Color.Transparent;
            this.chk_已停用.Location = new Point(296, 122);
            this.chk_已停用.Name = "chk_已停用";
            this.chk_已停用.Size = new Size(0x44, 0x12);
            this.chk_已停用.TabIndex = 41;
            this.chk_已停用.Text = "已停用";
            this.chk_已停用.UseVisualStyleBackColor = false;
            this.cb_仓库图片.Add_Space = false;
            this.cb_仓库图片.allowDown = true;
            this.cb_仓库图片.allowEnter = true;
            this.cb_仓库图片.allowUp = true;
            this.cb_仓库图片.ContentType = EnumContentType.none;
            this.cb_仓库图片.DisplayMember = "Text";
            this.cb_仓库图片.DrawMode = DrawMode.OwnerDrawFixed;
            this.cb_仓库图片.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_仓库图片.FormattingEnabled = true;
            this.cb_仓库图片.ItemHeight = 0x11;
            object[] items = new object[] { this.仓库图片1, this.仓库图片2, this.仓库图片3, this.仓库图片4, this.仓库图片5, this.仓库图片6 };
            this.cb_仓库图片.Items.AddRange(items);
            this.cb_仓库图片.Location = new Point(0x54, 50);
            this.cb_仓库图片.Name = "cb_仓库图片";
            this.cb_仓库图片.option = "";
            this.cb_仓库图片.Size = new Size(280, 0x17);
            this.cb_仓库图片.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_仓库图片.TabIndex = 40;
            this.仓库图片1.Image = Common.Properties.Resources.仓库图片1;
            this.仓库图片1.Text = "仓库图片1";
            this.仓库图片1.TextLineAlignment = StringAlignment.Center;
            this.仓库图片2.Image = Common.Properties.Resources.仓库图片2;
            this.仓库图片2.Text = "仓库图片2";
            this.仓库图片2.TextLineAlignment = StringAlignment.Center;
            this.仓库图片3.Image = Common.Properties.Resources.仓库图片3;
            this.仓库图片3.Text = "仓库图片3";
            this.仓库图片3.TextLineAlignment = StringAlignment.Center;
            this.仓库图片4.Image = Common.Properties.Resources.仓库图片4;
            this.仓库图片4.Text = "仓库图片4";
            this.仓库图片4.TextLineAlignment = StringAlignment.Center;
            this.仓库图片5.Image = Common.Properties.Resources.仓库图片5;
            this.仓库图片5.Text = "仓库图片5";
            this.仓库图片5.TextLineAlignment = StringAlignment.Center;
            this.仓库图片6.Image = Common.Properties.Resources.仓库图片6;
            this.仓库图片6.Text = "仓库图片6";
            this.仓库图片6.TextLineAlignment = StringAlignment.Center;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x185, 256);
            this.Font = new Font("微软雅黑", 10.5f);
            this.KeyPreview = true;
            this.Name = "FrmD_InputLib";
            this.Text = "小资料-仓库";
            base.Load += new EventHandler(this.FrmD_InputLib_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_BottomBtn.ResumeLayout(false);
            base.panel_Top.ResumeLayout(false);
            base.panel_Close.ResumeLayout(false);
            base.panel_Main.ResumeLayout(false);
            base.panel_Main.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
