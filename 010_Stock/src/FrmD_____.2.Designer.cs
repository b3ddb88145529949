using System;
using System.Windows.Forms;

namespace Stock
{
	partial class FrmD_导入说明 : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmD_导入说明));
            this.SuspendLayout();
            // 
            // FrmD_导入说明
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(916, 406);
            this.Name = "FrmD_导入说明";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xxx";
            this.Click += new System.EventHandler(this.FrmD_导入说明_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmD_导入说明_KeyDown);
            this.ResumeLayout(false);

		}

		#endregion

        #region 构造函数
        public FrmD_导入说明()
        {
            InitializeComponent();

        } 
        #endregion

        private void FrmD_导入说明_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FrmD_导入说明_Click(object sender, EventArgs e)
        {
            this.Close();
        }

	}
}
