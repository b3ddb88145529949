/*
 * A WinForms dialog for entering or viewing one points-item record. On load it copies the caller's
 * o_SetJiFen into the text boxes. On OK it builds a new object from the boxes and passes it to
 * biz_SetJiFen for saving, and it closes with DialogResult.OK only when that returns an empty
 * message. The caller must set _strOperatorType, and optionally _oSetJiFen, before the form loads,
 * because the Load handler reads them once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Parameters;
using Frame;
using RightManage;
namespace Common
{
    public class FrmD_InputJiFen : FrmBaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Label lb_Msg;
        private Label lb_仓库ID;
        private TextNumBox txt_仓库ID;
        private Label label3;
        private Label label4;
        private Label label1;
        private TextNumBox txt_兑现商品;
        private TextNumBox txt_备注;
        private TextNumBox txt_消耗积分;
        private Label label2;
        private TextNumBox txt_设置ID;

        /// <summary>
        /// Set by the caller; an empty or whitespace value disables the whole input panel, and only
        /// "查看" changes how the ID is handled.
        /// </summary>
        public String _strOperatorType; //操作类型 ：（新增，修改，查看）
        /// <summary>
        /// Input for display on load and output after OK; Save replaces it with a fresh instance
        /// even when saving then fails.
        /// </summary>
        public o_SetJiFen _oSetJiFen;
        private String _strObjectName;
        public FrmD_InputJiFen()
        {
            InitializeComponent();

            _strOperatorType = "";

            _strObjectName = "积分商品";
        }

        private void FrmD_InputSetJiFen_Load(object sender, EventArgs e)
        {
            this.ShowTexts();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {

            // btn_Ok has DialogResult None, so on a failed save the dialog stays open for
            // correction.
            if (this.Save())
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                return;
            }

            this.Close();
        }

        private void ShowTexts()
        {
            this.lb_Msg.Text = "";
            if (this._strOperatorType.Trim() == "")
            {
                this.lb_Msg.Text = "操作类型不能为空！";
                this.panel_Main.Enabled = false;
                return;
            }

            this.lb_Caption.Text = this._strOperatorType + this._strObjectName + "信息";
            // Viewing with no object to show leaves nothing to edit, so the panel is locked and a
            // hint is shown instead.
            if (this._strOperatorType == "查看" && this._oSetJiFen == null)
            {
                this.lb_Msg.Text = "* 请检查是否是下表所示资料不存在对应的信息，若是，请先添加。";
                this.panel_Main.Enabled = false;
                return;
            }

            if (this._oSetJiFen != null)
            {
                this.txt_设置ID.Text = this._oSetJiFen.设置ID.ToString();
                this.txt_兑现商品.Text = this._oSetJiFen.兑现商品.ToString();
                this.txt_备注.Text = this._oSetJiFen.备注.ToString();
                // Two fixed decimals, so 5 displays as "5.00".
                this.txt_消耗积分.Text = this._oSetJiFen.消耗积分.ToString("F2");
            }
        }
        private Boolean Save()
        {
            // Holds the name of the field being converted, so the catch can say which input
            // failed.
            String strResult = "";
            this._oSetJiFen = new o_SetJiFen();
            try
            {
                // Only in view mode is the hidden ID read back; an empty box becomes int.MinValue,
                // and other modes keep the new object's default ID.
                if (this._strOperatorType == "查看")
                {
                    strResult = "设置ID";
                    this._oSetJiFen.设置ID = int.Parse(this.txt_设置ID.Text == "" ? int.MinValue.ToString() : this.txt_设置ID.Text);
                }

                strResult = "兑现商品";
                this._oSetJiFen.兑现商品 = this.txt_兑现商品.Text;
                strResult = "备注";
                this._oSetJiFen.备注 = this.txt_备注.Text;
                strResult = "消耗积分";
                this._oSetJiFen.消耗积分 = DataType.strToDecimal(this.txt_消耗积分.Text);
            }
            catch
            {
                MessageBox.Show(strResult + "输入有误！");
                return false;
            }

            // A non-empty result is an error message; if it names 兑现商品, focus returns to that box.
            strResult = biz_SetJiFen.保存设置积分商品(this._oSetJiFen);
            if (strResult != "")
            {
                MessageBox.Show(strResult);
                if (strResult.Contains("兑现商品"))
                {
                    this.txt_兑现商品.Focus();
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Down and Enter both move to the points box with its text selected.
        /// </summary>
        private void txt_兑现商品_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {

                txt_消耗积分.Focus();

                txt_消耗积分.SelectAll();
            }
            else if (e.KeyCode==Keys.Return)
            {
                txt_消耗积分.Focus();

                txt_消耗积分.SelectAll();
            }
        }

        /// <summary>
        /// Down or Enter moves on to the remark box, and Up goes back to the item box.
        /// </summary>
        private void txt_消耗积分_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                txt_备注.Focus();

                txt_备注.SelectAll();
            }
            else if (e.KeyCode == Keys.Return)
            {
                txt_备注.Focus();

                txt_备注.SelectAll();
            }
            else if (e.KeyCode == Keys.Up)
            {
                txt_兑现商品.Focus();

                txt_兑现商品.SelectAll();
            }
        }

        /// <summary>
        /// Wired to the remark box's KeyDown, so Enter in the last field acts as OK.
        /// </summary>
        private void txt_兑现商品_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //  确定
                this.btn_Ok.PerformClick();
            }
        }

        private void txt_消耗积分_TextChanged(object sender, EventArgs e)
        {
            decimal txtMin;
            txtMin = DataType.decimal_from_obj(txt_消耗积分.Text);
            // Any minus sign causes the parsed value to be negated and written back as "#0.00"; if
            // the parse yields -3, the box becomes "3.00".
            if (txt_消耗积分.Text.Contains("-"))
            {
                txtMin = -txtMin;
                this.txt_消耗积分.Text = txtMin.ToString("#0.00");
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
        /// Layout for the dialog. The ID box, the warehouse box and their labels are hidden, and
        /// the three visible boxes take tab order 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Msg = new System.Windows.Forms.Label();
            this.lb_仓库ID = new System.Windows.Forms.Label();
            this.txt_仓库ID = new Frame.TextNumBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_兑现商品 = new Frame.TextNumBox();
            this.txt_备注 = new Frame.TextNumBox();
            this.txt_消耗积分 = new Frame.TextNumBox();
            this.txt_设置ID = new Frame.TextNumBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(152, 9);
            this.btn_Cancel.Size = new System.Drawing.Size(117, 35);
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Location = new System.Drawing.Point(28, 9);
            this.btn_Ok.Size = new System.Drawing.Size(117, 35);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.lb_Msg);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 123);
            this.panel_Bottom.Size = new System.Drawing.Size(352, 51);
            this.panel_Bottom.TabIndex = 32;
            this.panel_Bottom.Controls.SetChildIndex(this.lb_Msg, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(71, 0);
            this.panel_BottomBtn.Size = new System.Drawing.Size(281, 51);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(352, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(340, 0);
            this.panel_Close.Size = new System.Drawing.Size(12, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new System.Drawing.Size(4, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(352, 40);
            this.lb_Caption.Text = "积分商品信息";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.label3);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.label4);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.txt_兑现商品);
            this.panel_Main.Controls.Add(this.txt_设置ID);
            this.panel_Main.Controls.Add(this.txt_备注);
            this.panel_Main.Controls.Add(this.txt_消耗积分);
            this.panel_Main.Controls.Add(this.lb_仓库ID);
            this.panel_Main.Controls.Add(this.txt_仓库ID);
            this.panel_Main.Size = new System.Drawing.Size(352, 174);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.TabIndex = 0;
            this.panel_Main.Controls.SetChildIndex(this.txt_仓库ID, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_仓库ID, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_消耗积分, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_备注, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_设置ID, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_兑现商品, 0);
            this.panel_Main.Controls.SetChildIndex(this.label1, 0);
            this.panel_Main.Controls.SetChildIndex(this.label4, 0);
            this.panel_Main.Controls.SetChildIndex(this.label2, 0);
            this.panel_Main.Controls.SetChildIndex(this.label3, 0);
            // 
            // lb_Msg
            // 
            this.lb_Msg.AutoSize = true;
            this.lb_Msg.Location = new System.Drawing.Point(14, 19);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(49, 14);
            this.lb_Msg.TabIndex = 6;
            this.lb_Msg.Text = "lb_Msg";
            // 
            // lb_仓库ID
            // 
            this.lb_仓库ID.AutoSize = true;
            this.lb_仓库ID.Location = new System.Drawing.Point(48, 194);
            this.lb_仓库ID.Name = "lb_仓库ID";
            this.lb_仓库ID.Size = new System.Drawing.Size(49, 14);
            this.lb_仓库ID.TabIndex = 34;
            this.lb_仓库ID.Text = "仓库ID";
            this.lb_仓库ID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_仓库ID.Visible = false;
            // 
            // txt_仓库ID
            // 
            this.txt_仓库ID.allowDown = true;
            this.txt_仓库ID.allowEnter = true;
            this.txt_仓库ID.AllowNegative = true;
            this.txt_仓库ID.allowUp = true;
            this.txt_仓库ID.Border.Class = "TextBoxBorder";
            this.txt_仓库ID.DecimalPlaces = 0;
            this.txt_仓库ID.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_仓库ID.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_仓库ID.Location = new System.Drawing.Point(117, 192);
            this.txt_仓库ID.Name = "txt_仓库ID";
            this.txt_仓库ID.Size = new System.Drawing.Size(187, 23);
            this.txt_仓库ID.TabIndex = 2;
            this.txt_仓库ID.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(51, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 20);
            this.label3.TabIndex = 77;
            this.label3.Text = "兑现商品";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(51, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 20);
            this.label4.TabIndex = 79;
            this.label4.Text = "备注";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(51, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 20);
            this.label1.TabIndex = 78;
            this.label1.Text = "消耗积分";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_兑现商品
            // 
            this.txt_兑现商品.allowDown = true;
            this.txt_兑现商品.allowEnter = true;
            this.txt_兑现商品.AllowNegative = true;
            this.txt_兑现商品.allowUp = true;
            this.txt_兑现商品.Border.Class = "TextBoxBorder";
            this.txt_兑现商品.DecimalPlaces = 0;
            this.txt_兑现商品.FocusHighlightEnabled = true;
            this.txt_兑现商品.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_兑现商品.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_兑现商品.Location = new System.Drawing.Point(148, 11);
            this.txt_兑现商品.MaxLength = 30;
            this.txt_兑现商品.Name = "txt_兑现商品";
            this.txt_兑现商品.Size = new System.Drawing.Size(136, 23);
            this.txt_兑现商品.TabIndex = 0;
            this.txt_兑现商品.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_兑现商品_KeyDown_1);
            // 
            // txt_备注
            // 
            this.txt_备注.allowDown = true;
            this.txt_备注.allowEnter = true;
            this.txt_备注.AllowNegative = true;
            this.txt_备注.allowUp = true;
            this.txt_备注.Border.Class = "TextBoxBorder";
            this.txt_备注.DecimalPlaces = 0;
            this.txt_备注.FocusHighlightEnabled = true;
            this.txt_备注.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_备注.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_备注.Location = new System.Drawing.Point(148, 69);
            this.txt_备注.MaxLength = 30;
            this.txt_备注.Name = "txt_备注";
            this.txt_备注.Size = new System.Drawing.Size(136, 23);
            this.txt_备注.TabIndex = 2;
            this.txt_备注.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_兑现商品_KeyDown);
            // 
            // txt_消耗积分
            // 
            this.txt_消耗积分.allowDown = true;
            this.txt_消耗积分.allowEnter = true;
            this.txt_消耗积分.AllowNegative = true;
            this.txt_消耗积分.allowUp = true;
            this.txt_消耗积分.Border.Class = "TextBoxBorder";
            this.txt_消耗积分.DecimalPlaces = 2;
            this.txt_消耗积分.FocusHighlightEnabled = true;
            this.txt_消耗积分.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_消耗积分.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_消耗积分.InputType = Frame.TextNumBox.enumInputType.小数;
            this.txt_消耗积分.Location = new System.Drawing.Point(148, 40);
            this.txt_消耗积分.MaxLength = 14;
            this.txt_消耗积分.Name = "txt_消耗积分";
            this.txt_消耗积分.Size = new System.Drawing.Size(136, 23);
            this.txt_消耗积分.TabIndex = 1;
            this.txt_消耗积分.TextChanged += new System.EventHandler(this.txt_消耗积分_TextChanged);
            this.txt_消耗积分.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_消耗积分_KeyDown);
            // 
            // txt_设置ID
            // 
            this.txt_设置ID.allowDown = true;
            this.txt_设置ID.allowEnter = true;
            this.txt_设置ID.AllowNegative = true;
            this.txt_设置ID.allowUp = true;
            this.txt_设置ID.Border.Class = "TextBoxBorder";
            this.txt_设置ID.DecimalPlaces = 0;
            this.txt_设置ID.FocusHighlightEnabled = true;
            this.txt_设置ID.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_设置ID.InputType = Frame.TextNumBox.enumInputType.整数;
            this.txt_设置ID.Location = new System.Drawing.Point(148, 98);
            this.txt_设置ID.Name = "txt_设置ID";
            this.txt_设置ID.Size = new System.Drawing.Size(136, 23);
            this.txt_设置ID.TabIndex = 76;
            this.txt_设置ID.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(51, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 20);
            this.label2.TabIndex = 79;
            this.label2.Text = "设置ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // FrmD_InputJiFen
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 214);
            this.KeyPreview = true;
            this.Name = "FrmD_InputJiFen";
            this.Text = "积分设置";
            this.Load += new System.EventHandler(this.FrmD_InputSetJiFen_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
