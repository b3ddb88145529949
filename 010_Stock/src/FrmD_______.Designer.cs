#pragma warning disable 1591

namespace Stock
{
    /// <summary>
    /// FrmD_工艺模板编辑 design code.
    /// </summary>
    public partial class FrmD_工艺模板编辑 : Frame.FrmBaseDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Location = new System.Drawing.Point(3, -1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(894, 623);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 14;
            // 
            // FrmD_工艺模板编辑
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(894, 623);
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = true;
            this.Name = "FrmD_工艺模板编辑";
            this.Text = "工艺模板编辑";
            this.Load += new System.EventHandler(this.FrmD_工艺模板编辑_Load);

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
    }
}

#pragma warning restore 1591
