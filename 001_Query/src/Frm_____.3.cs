/*
 * Shows a report for one chosen date by embedding a borderless print form in a fill-docked panel.
 * The Load handler sets the picker to today and calls refresh, and every later date change calls
 * refresh too. Each refresh replaces the embedded form, queries data for the date and fills the
 * new form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Query
{
    public class Frm_收银报表 : Frame.FrmBaseFrame
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_报表日期;
        private System.Windows.Forms.Panel panel_报表容器;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtp_报表日期 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_报表容器 = new System.Windows.Forms.Panel();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(803, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(713, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(803, 40);
            this.lb_Caption.Text = "";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.panel_报表容器);
            this.panel_Main.Controls.Add(this.panel1);
            this.panel_Main.Size = new System.Drawing.Size(803, 448);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtp_报表日期);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(803, 33);
            this.panel1.TabIndex = 0;
            // 
            // dtp_报表日期
            // 
            this.dtp_报表日期.CustomFormat = "yyyy-MM-dd";
            this.dtp_报表日期.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_报表日期.Location = new System.Drawing.Point(53, 3);
            this.dtp_报表日期.Name = "dtp_报表日期";
            this.dtp_报表日期.Size = new System.Drawing.Size(100, 23);
            this.dtp_报表日期.TabIndex = 29;
            this.dtp_报表日期.ValueChanged += new System.EventHandler(this.dtp_报表日期_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "";
            // 
            // panel_报表容器
            // 
            this.panel_报表容器.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_报表容器.Location = new System.Drawing.Point(0, 33);
            this.panel_报表容器.Name = "panel_报表容器";
            this.panel_报表容器.Size = new System.Drawing.Size(803, 415);
            this.panel_报表容器.TabIndex = 2;
            // 
            // Frm_收银报表
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 488);
            this.Font = new System.Drawing.Font("", 10.5F);
            this.Name = "Frm_收银报表";
            this.Text = "";
            this.Load += new System.EventHandler(this.Frm_收银报表_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public Frm_收银报表()
        {
            InitializeComponent();
        }

        private void Frm_收银报表_Load(object sender, EventArgs e)
        {
            dtp_报表日期.Value = DateTime.Now.Date;
            refresh();
        }

        private void dtp_报表日期_ValueChanged(object sender, EventArgs e)
        {
            refresh();
        }

        private void refresh()
        {
            Common.Frm_PrintBase frm;

            // An unset date shows a prompt and leaves the current report in place.
            if (dtp_报表日期.Value == DateTime.MinValue)
            {
                MessageBox.Show("请输入报表日期！");
                return;
            }

            // Clearing first keeps just one embedded report in the container.
            panel_报表容器.Controls.Clear();

            frm = new Common.Frm_PrintBase("收银报表", "", Common.printType.报表样式);
            frm.FormBorderStyle = FormBorderStyle.None;//隐藏边框
            frm.Dock = DockStyle.Fill;
            // A Form must stop being top-level before it can be added to a panel's Controls.
            frm.TopLevel = false;
            frm._IsShowButton = false;

            Parameters.db_YingSF_rec db = new Parameters.db_YingSF_rec();
            DataSet ds;
            ds = (DataSet)db.Select_收银报表(dtp_报表日期.Value);
            DataTable dt;
            // A null DataSet passes a null table on; otherwise only the first table is used.
            if (ds == null)
            {
                dt = null;
            }
            else
            {
                dt = (DataTable)ds.Tables[0];
            }

            frm.fill_From_DataTable(dt);
            // Uses the picker's own yyyy-MM-dd display format.
            frm.set_控件赋值("报表日期", dtp_报表日期.Value.ToString("yyyy-MM-dd"));
            frm.Show();
            panel_报表容器.Controls.Add(frm);
        }
    }
}
