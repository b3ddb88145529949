/*
 * Builds a statistics dialog over a grid that the caller supplies. On load it lists the visible
 * columns as conditions and the visible numeric columns as items, and copies every grid row as
 * text into a table. When the user confirms, it gathers the checked names in list order and passes
 * them, with the table, to the result form, which it shows modally. dgv_Main must be assigned
 * before the form loads.
 */
using Frame;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Frame.MyControls
{
    public class Frm_统计 : FrmBaseDialog
    {
        public Frm_统计()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the caller before the form is shown; when it is null, Load leaves both lists and
        /// the table empty.
        /// </summary>
        public DataGridView dgv_Main;
        /// <summary>
        /// Column names match the list entries, so the result form can find the chosen entries by
        /// name; every cell is stored as a string.
        /// </summary>
        DataTable dt;
        private System.ComponentModel.IContainer components;
        
        private void Frm_统计_Load(object sender, EventArgs e)
        {
            if (dgv_Main != null)
            {
                //添加查询字段与查询条件
                for (int c = 0; c < dgv_Main.Columns.Count; c++)
                {
                    // A header that appears inside another column's header is replaced by that
                    // column's Name. For example, with headers Amount and Total Amount, Amount
                    // becomes its Name and Total Amount stays as it is.
                    string g = dgv_Main.Columns[c].HeaderText;
                    for (int i = 0; i < dgv_Main.Columns.Count; i++)
                    {
                        if (i == c)
                        {
                            continue;
                        }
                        if (dgv_Main.Columns[i].HeaderText.Contains(g))
                        {
                            g = dgv_Main.Columns[c].Name;
                        }
                    }
                    DataGridViewColumn dgvc = dgv_Main.Columns[c];
                    if (dgvc.Visible == true)
                    {
                        // Only decimal, double and int columns are offered as items; every visible
                        // column can be a condition, and hidden columns still go into the table.
                        if (dgvc.ValueType == typeof(decimal) || dgvc.ValueType == typeof(double) || dgvc.ValueType == typeof(int))
                        {
                            clst_统计项目.Items.Add(g, false);
                        }
                        clst_统计条件.Items.Add(g, false);
                    }
                    //添加需要查询的列
                    dt.Columns.Add(g);
                }

                //添加查询行数据
                int i2;
                for (int o = 0; o < dgv_Main.Rows.Count; o++)
                {
                    DataRow dr = dt.NewRow();
                    // Index i2 pairs each table column with its grid column, which holds only
                    // because the table had no columns before Load added them in grid order.
                    for (i2 = 0; i2 < dgv_Main.Columns.Count; i2++)
                    {
                        // A null cell Value throws on ToString and is stored as an empty string.
                        try
                        {
                            dr[dt.Columns[i2].ColumnName] = dgv_Main.Rows[o].Cells[dgv_Main.Columns[i2].Name].Value.ToString();
                        }
                        catch
                        {
                            dr[dt.Columns[i2].ColumnName] = "";
                        }
                    }
                    dt.Rows.Add(dr);
                }
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Both lists need at least one checked entry, so neither split array below is built
            // from an empty string.
            if (clst_统计条件.CheckedItems.Count == 0 || clst_统计项目.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择要统计的项目");
                return;
            }
            string H = "", D = "";
            // Names are joined with commas in list order and split back later, so a name that
            // contains a comma becomes two entries.
            for (int i = 0; i < clst_统计条件.Items.Count; i++)
            {
                string J = clst_统计条件.Items[i].ToString();
                if (clst_统计条件.CheckedItems.Contains(J))
                {
                    if (H == "")
                    {
                        H = H + J;
                    }
                    else
                    {
                        H = H + "," + J;
                    }
                }
            }

            for (int o = 0; o < clst_统计项目.Items.Count; o++)
            {
                string X = clst_统计项目.Items[o].ToString();
                if (clst_统计项目.CheckedItems.Contains(X))
                {
                    if (D == "")
                    {
                        D = D + X;
                    }
                    else
                    {
                        D = D + "," + X;
                    }
                }
            }


            Frm_统计结果 frm = new Frm_统计结果();

            frm._dt_源 = dt;
            frm._str_统计条件 = H.Split(',');
            frm._str_统计项目 = D.Split(',');
            frm.ShowDialog();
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
        /// Creates only the two labels and two checked lists; the inherited panels, caption and
        /// btn_Ok are just resized, styled and wired to handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.clst_统计条件 = new System.Windows.Forms.CheckedListBox();
            this.clst_统计项目 = new System.Windows.Forms.CheckedListBox();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 401);
            this.panel_Bottom.Size = new System.Drawing.Size(679, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(438, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(679, 40);
            this.lb_Caption.Text = "统计查询";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(582, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(679, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.clst_统计项目);
            this.panel_Main.Controls.Add(this.clst_统计条件);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Size = new System.Drawing.Size(679, 445);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.label1, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.label2, 0);
            this.panel_Main.Controls.SetChildIndex(this.clst_统计条件, 0);
            this.panel_Main.Controls.SetChildIndex(this.clst_统计项目, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "统计项目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(373, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "统计条件";
            // 
            // clst_统计条件
            // 
            this.clst_统计条件.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left;
            this.clst_统计条件.CheckOnClick = true;
            this.clst_统计条件.FormattingEnabled = true;
            this.clst_统计条件.Location = new System.Drawing.Point(26, 23);
            this.clst_统计条件.Name = "clst_统计条件";
            this.clst_统计条件.Size = new System.Drawing.Size(291, 364);
            this.clst_统计条件.TabIndex = 8;
            // 
            // clst_统计项目
            // 
            this.clst_统计项目.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right;
            this.clst_统计项目.CheckOnClick = true;
            this.clst_统计项目.FormattingEnabled = true;
            this.clst_统计项目.Location = new System.Drawing.Point(367, 23);
            this.clst_统计项目.Name = "clst_统计项目";
            this.clst_统计项目.Size = new System.Drawing.Size(291, 364);
            this.clst_统计项目.TabIndex = 9;
            // 
            // Frm_统计
            // 
            this.ClientSize = new System.Drawing.Size(679, 485);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "Frm_统计";
            this.Text = "统计查询";
            this.Load += new System.EventHandler(this.Frm_统计_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }
        private Label label1;
        private CheckedListBox clst_统计项目;
        private CheckedListBox clst_统计条件;
        private Label label2;
    }
}
