/*
 * Shows a dialog that lets the user edit one line of text. The caller sets CaptionText, PromptText
 * and returnText after construction. The Load handler copies them into the title, the labels and
 * the text box, then centres the form on the primary screen. OK copies the edited text back into
 * returnText.
 */
namespace Frame
{
    public class FrmD_菜单项Input : FrmBaseDialog
    {
        public FrmD_菜单项Input()
        {
            InitializeComponent();
        }

        //Name="FrmD_菜单项Input" 名称
        public string CaptionText;

        /// <summary>
        /// Serves as both the initial text and the result. Only OK overwrites it, so after Cancel
        /// it still holds what the caller set.
        /// </summary>
        public string returnText;
        public string PromptText;

        private void Frm_InputDialog_Load(object sender, System.EventArgs e)
        {

            txt_returnText.Text = returnText;
            lb_Caption.Text = CaptionText;

            this.Text = CaptionText;
            lb_Prompt.Text = PromptText;
            txt_returnText.Focus();

            // 程序运行居中显示
            this.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
        }
        /// <summary>
        /// <param name="sender">触发该事件的对象</param>
        /// <param name="e">相关参数类 自定义事件字段</param>
        /// </summary>  
        private void btn_Ok_Click(object sender, System.EventArgs e)
        {
            // The result and the edited text are both stored before Close, so the caller can read
            // them once the form has closed.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.returnText = this.txt_returnText.Text;
            this.Close();
        }

        /// <summary>
        /// <param name="sender">触发该事件的对象</param>
        /// <param name="e">相关参数类 自定义事件字段</param>
        /// </summary>  
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(15, 3);
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(121, 3);
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(3, 11);
            this.btn_Close.Size = new System.Drawing.Size(47, 24);
            // 
            // txt_returnText
            // 
            this.txt_returnText = new TextNumBox();
            // 
            // txt_returnText
            // 
            this.txt_returnText.allowDown = true;
            this.txt_returnText.allowEnter = true;
            this.txt_returnText.AllowNegative = true;
            this.txt_returnText.allowUp = true;
            this.txt_returnText.Border.Class = "TextBoxBorder";
            this.txt_returnText.DecimalPlaces = 0;
            this.txt_returnText.InputType = TextNumBox.enumInputType.不限制;
            this.txt_returnText.Location = new System.Drawing.Point(19, 38);
            this.txt_returnText.Name = "txt_returnText";
            this.txt_returnText.Size = new System.Drawing.Size(354, 23);
            this.txt_returnText.TabIndex = 10;
            // 
            // lb_Prompt
            // 
            this.lb_Prompt = new System.Windows.Forms.Label();
            this.lb_Prompt.AutoSize = true;
            this.lb_Prompt.Location = new System.Drawing.Point(12, 18);
            this.lb_Prompt.Name = "lb_Prompt";
            this.lb_Prompt.Size = new System.Drawing.Size(63, 14);
            this.lb_Prompt.TabIndex = 9;
            this.lb_Prompt.Text = "[提示文字]";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Size = new System.Drawing.Size(402, 44);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 100);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(161, 0);
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(349, 0);
            this.panel_Close.Size = new System.Drawing.Size(53, 40);
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.lb_Prompt);
            this.panel_Main.Controls.Add(this.txt_returnText);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_Prompt, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_returnText, 0);
            this.panel_Main.Size = new System.Drawing.Size(402, 144);
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(402, 40);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.GradientAngle = 90;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(402, 40);
            // 
            // FrmD_菜单项Input
            // 
            this.ClientSize = new System.Drawing.Size(402, 184);
            this.Load += new System.EventHandler(this.Frm_InputDialog_Load);
            this.Name = "FrmD_菜单项Input";
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lb_Prompt;
        private TextNumBox txt_returnText;
    }
}
