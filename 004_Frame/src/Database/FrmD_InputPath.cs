/*
 * Dialog that asks for one line of text. The caller sets _InputType and _strName before showing
 * it. Load then relabels the form and, for the two password modes, masks the input. OK copies the
 * text back into _strName and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Frame.Database
{
    /// <summary>
    /// 输入数据的对话框。
    /// </summary>
    public class FrmD_InputPath : FrmBaseDialog
    {
        #region 构造函数、析构函数

        public FrmD_InputPath()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Name = new System.Windows.Forms.Label();
            this.txt_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lb_提示信息 = new System.Windows.Forms.Label();
            this.panel_Main.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.lb_提示信息);
            this.panel_Main.Controls.Add(this.lb_Name);
            this.panel_Main.Controls.Add(this.txt_Name);
            this.panel_Main.Size = new System.Drawing.Size(426, 142);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.txt_Name, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_Name, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_提示信息, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(426, 40);
            this.lb_Caption.Text = "名称";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 98);
            this.panel_Bottom.Size = new System.Drawing.Size(426, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(185, 0);
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(329, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(426, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // lb_Name
            // 
            this.lb_Name.Location = new System.Drawing.Point(7, 37);
            this.lb_Name.Name = "lb_Name";
            this.lb_Name.Size = new System.Drawing.Size(77, 19);
            this.lb_Name.TabIndex = 6;
            this.lb_Name.Text = "标题";
            this.lb_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Name
            // 
            this.txt_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.txt_Name.Border.Class = "TextBoxBorder";
            this.txt_Name.Location = new System.Drawing.Point(86, 34);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(245, 23);
            this.txt_Name.TabIndex = 1;
            // 
            // lb_提示信息
            // 
            this.lb_提示信息.AutoSize = true;
            this.lb_提示信息.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_提示信息.Location = new System.Drawing.Point(84, 67);
            this.lb_提示信息.Name = "lb_提示信息";
            this.lb_提示信息.Size = new System.Drawing.Size(53, 12);
            this.lb_提示信息.TabIndex = 7;
            this.lb_提示信息.Text = "提示信息";
            this.lb_提示信息.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmD_InputPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 182);
            this.Name = "FrmD_InputPath";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmD_InputPath_Load);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lb_Name;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Name;
        public System.Windows.Forms.Label lb_提示信息;

        #endregion

        /// <summary>
        /// _InputType picks the mode that Load reads; _strName carries the initial text in and the
        /// confirmed text out.
        /// </summary>
        public string _InputType;
        public string _strName;

        #region 一般事件

        private void FrmD_InputPath_Load(object sender, EventArgs e)
        {
            // Each mode string must match exactly; any other value, null included, keeps the
            // designer labels and leaves the input unmasked.
            if (_InputType == "Input_Password")
            {
                lb_Name.Text = "密码";
                txt_Name.PasswordChar = '*';
                lb_提示信息.Text = "（可留空）";
                lb_Caption.Text = "输入密码";
            }
            if (_InputType == "Input_Not_Empty")
            {
                lb_Name.Text = "标题";
                lb_Caption.Text = "输入";
            }
            if (_InputType == "Input_New_Password")
            {
                lb_Name.Text = "密码";
                txt_Name.PasswordChar = '*';
                lb_提示信息.Text = "（可留空）";
                lb_Caption.Text = "输入新密码";
            }

            // Shows the caller's starting value and focuses the box so typing lands there.
            txt_Name.Text = _strName;
            txt_Name.Select();
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            _strName = txt_Name.Text;

            // Only Input_Not_Empty rejects blank or whitespace-only text; the dialog stays open,
            // yet _strName already holds the rejected text.
            if (_strName.Trim() == "" && _InputType == "Input_Not_Empty")
            {
                MessageBox.Show("发生了严重错误");
                return;
            }

            this.DialogResult = DialogResult.OK;

            Close();
        }


        #endregion
    }
}
