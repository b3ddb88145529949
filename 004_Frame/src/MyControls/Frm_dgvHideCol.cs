/*
 * Fills a dialog's checked list with the column names of an assigned DataGridView, checking each
 * column that is currently hidden. The caller sets dgv_Main and _NoShowColumns before the form
 * loads. On load, any column named in _NoShowColumns is left out of the list.
 */
namespace Frame.MyControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    public class Frm_dgvHideCol : FrmBaseDialog
    {
        public Frm_dgvHideCol()
        {
            InitializeComponent();
        }

        private IContainer components;
        public CheckedListBox clst_columns;
        private Label lb_Prompt;
        public DataGridView dgv_Main;
        /// <summary>
        /// Comma-separated column names to exclude from the list; must be set whenever the grid has
        /// columns.
        /// </summary>
        public string _NoShowColumns;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.clst_columns = new CheckedListBox();
            this.lb_Prompt = new Label();
            base.panel_Bottom.SuspendLayout();
            base.panel_BottomBtn.SuspendLayout();
            base.panel_Main.SuspendLayout();
            base.panel_Close.SuspendLayout();
            base.SuspendLayout();
            base.btn_Cancel.Location = new Point(0x81, 8);
            base.btn_Cancel.Size = new Size(100, 0x18);
            base.btn_Ok.Location = new Point(0x17, 8);
            base.btn_Ok.Size = new Size(100, 0x18);
            base.panel_Bottom.Location = new Point(0, 0x11e);
            base.panel_Bottom.Size = new Size(0x15a, 0x2c);
            base.panel_BottomBtn.Location = new Point(0x69, 0);
            base.btn_Close.Location = new Point(0x69, 9);
            base.lb_Caption.Size = new Size(0x15a, 40);
            base.lb_Caption.Text = "Frm_dgvHideCol";
            base.panel_Main.Controls.Add(this.lb_Prompt);
            base.panel_Main.Controls.Add(this.clst_columns);
            base.panel_Main.Size = new Size(0x15a, 330);
            base.panel_Main.Controls.SetChildIndex(base.panel_Bottom, 0);
            base.panel_Main.Controls.SetChildIndex(this.clst_columns, 0);
            base.panel_Main.Controls.SetChildIndex(this.lb_Prompt, 0);
            base.panel_Close.Location = new Point(0xf9, 0);
            this.clst_columns.CheckOnClick = true;
            this.clst_columns.FormattingEnabled = true;
            this.clst_columns.Location = new Point(14, 0x16);
            this.clst_columns.Name = "clst_columns";
            this.clst_columns.Size = new Size(320, 260);
            this.clst_columns.TabIndex = 7;
            this.lb_Prompt.AutoSize = true;
            this.lb_Prompt.Location = new Point(12, 4);
            this.lb_Prompt.Name = "lb_Prompt";
            this.lb_Prompt.Size = new Size(0x7d, 12);
            this.lb_Prompt.TabIndex = 8;
            this.lb_Prompt.Text = "请选择相应的列:";
            base.ClientSize = new Size(0x15a, 370);
            base.Name = "Frm_dgvHideCol";
            this.Text = "Frm_dgvHideCol";
            base.Load += new EventHandler(this.Frm_dgvHideCol_Load);
            base.panel_Bottom.ResumeLayout(false);
            base.panel_BottomBtn.ResumeLayout(false);
            base.panel_Main.ResumeLayout(false);
            base.panel_Main.PerformLayout();
            base.panel_Close.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void Frm_dgvHideCol_Load(object sender, EventArgs e)
        {
            // Without a grid, the list stays empty.
            if (this.dgv_Main != null)
            {
                int num = 0;
                while (true)
                {
                    if (num >= this.dgv_Main.Columns.Count)
                    {
                        break;
                    }
                    string columnName = (string) this.dgv_Main.Columns[num].Name;
                    if (this.IsCanEditColumn(columnName))
                    {
                        // A checked item means a hidden column, so Visible false gives checked.
                        bool isChecked = !this.dgv_Main.Columns[num].Visible;
                        this.clst_columns.Items.Add((object) columnName, isChecked);
                    }
                    num++;
                }
            }
        }

        private bool IsCanEditColumn(string columnName)
        {
            // Matching is exact and case-sensitive, with no trimming, so "A, B" excludes "A" but
            // not "B".
            string[] strArray = this._NoShowColumns.Split(new char[] { ',' });
            int index = 0;
            while (true)
            {
                if (index >= strArray.Length)
                {
                    return true;
                }
                string str = strArray[index];
                if (columnName == str)
                {
                    break;
                }
                index++;
            }
            return false;
        }
    }
}
