/*
 * Shows a list of saved text messages and lets the user pick one, returning its content, or delete
 * it. On load, the OK handler is attached and refreshData rebuilds a one-column table from the
 * keys returned by CommonX.LoadRegDictionary. Each selection change looks up that entry's content
 * and puts it in the disabled text box. OK copies that text into str_短信内容 and closes with
 * DialogResult.OK. Double-clicking a row runs the same path, and deleting an entry rebuilds the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;

namespace ItemsSetting
{
    public class FrmD_选择短信 : FrmBaseDialog
    {
        private System.ComponentModel.IContainer components;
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txt_短信内容 = new System.Windows.Forms.RichTextBox();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_删除 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Text = "确定";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 234);
            this.panel_Bottom.Size = new System.Drawing.Size(542, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(301, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(542, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(477, 0);
            this.panel_Close.Size = new System.Drawing.Size(65, 40);
            // 
            // btn_导航
            // 
            this.btn_导航.Location = new System.Drawing.Point(50, 8);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(50, 5);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(542, 40);
            this.lb_Caption.Text = "查看或删除短信内容";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.btn_删除);
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(this.txt_短信内容);
            this.panel_Main.Size = new System.Drawing.Size(542, 278);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.TabIndex = 0;
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_短信内容, 0);
            this.panel_Main.Controls.SetChildIndex(this.dgv_Main, 0);
            this.panel_Main.Controls.SetChildIndex(this.btn_删除, 0);
            // 
            // 短信内容
            // 
            this.txt_短信内容.Enabled = false;
            this.txt_短信内容.Location = new System.Drawing.Point(160, 0);
            this.txt_短信内容.MaxLength = 130;
            this.txt_短信内容.Name = "txt_短信内容";
            this.txt_短信内容.Size = new System.Drawing.Size(375, 228);
            this.txt_短信内容.TabIndex = 6;
            this.txt_短信内容.Text = "";
            // 
            // dgv_Main
            // 
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgv_Main.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5f);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Main.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.名称});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5f);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Main.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Main.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgv_Main.HighlightSelectedColumnHeaders = false;
            this.dgv_Main.Location = new System.Drawing.Point(4, 0);
            this.dgv_Main.MultiSelect = false;
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.RowTemplate.Height = 23;
            this.dgv_Main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.ShowCellToolTips = false;
            this.dgv_Main.Size = new System.Drawing.Size(150, 207);
            this.dgv_Main.TabIndex = 7;
            this.dgv_Main.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_Main_CellDoubleClick);
            this.dgv_Main.SelectionChanged += new System.EventHandler(this.dgv_Main_SelectionChanged);
            // 
            // 名称
            // 
            this.名称.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.名称.DataPropertyName = "名称";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.名称.DefaultCellStyle = dataGridViewCellStyle6;
            this.名称.HeaderText = "名称";
            this.名称.Name = "名称";
            this.名称.ReadOnly = true;
            // 
            // btn_删除
            // 
            this.btn_删除.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_删除.Location = new System.Drawing.Point(6, 209);
            this.btn_删除.Name = "btn_删除";
            this.btn_删除.Size = new System.Drawing.Size(148, 23);
            this.btn_删除.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_删除.TabIndex = 62;
            this.btn_删除.Text = "删除选中的短信";
            this.btn_删除.Click += new System.EventHandler(this.btn_删除_Click);
            // 
            // FrmD_选择短信
            // 
            this.ClientSize = new System.Drawing.Size(542, 318);
            this.Font = new System.Drawing.Font("宋体", 10.5f);
            this.Name = "FrmD_选择短信";
            this.Text = "查看或删除短信内容";
            this.Load += new EventHandler(this.FrmD_保存短信内容_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.RichTextBox txt_短信内容;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        /// <summary>
        /// Assigned only when OK succeeds, so callers should read it after a DialogResult.OK
        /// result.
        /// </summary>
        public string str_短信内容;
        public FrmD_选择短信()
        {
            InitializeComponent();
        }
        private void FrmD_保存短信内容_Load(object sender, EventArgs e)
        {
            // Keeps binding from adding an extra generated column; the designer column 名称 already
            // binds through its DataPropertyName.
            dgv_Main.AutoGenerateColumns = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            refreshData();
        }


        DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private void refreshData()
        {
            // Clears content left from the previous selection before the grid is rebound.
            txt_短信内容.Text = "";
            dgv_Main.DataSource = null;
            DataTable dt = new DataTable();
            dt.Columns.Add("名称", typeof(string));
            Dictionary<string, string> ht = CommonX.LoadRegDictionary("SaveMsg", "SaveMsgItems");
            if (ht.Count != 0)
            {
                DataRow dr;
                // Only the keys are listed; content is fetched per row when the selection changes.
                foreach (string sKey in ht.Keys)
                {
                    dr = dt.NewRow();
                    dr["名称"] = sKey;
                    dt.Rows.Add(dr);
                }
            }
            dgv_Main.DataSource = dt;
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
            {
                MessageBox.Show("请选择一条短信");
                // Setting None keeps the dialog open so the user can choose again.
                this.DialogResult = DialogResult.None;
                return;
            }
            else
            {
                // An empty content box is treated the same as having no selection.
                if (txt_短信内容.Text != "")
                {
                    str_短信内容 = txt_短信内容.Text;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("请选择一条短信");
                    this.DialogResult = DialogResult.None;
                }
            }
           
        }

        private void btn_删除_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show("确定要删除选中的短信吗？", "删除选中的短信", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The entry is deleted by the name shown in the current row; on success the list is
            // rebuilt without it.
            if (CommonX.DeleteReg("SaveMsg", "SaveMsgItems", dgv_Main.CurrentRow.Cells["名称"].Value.ToString()))
            {
                refreshData();
                MessageBox.Show("删除成功");
            }
            else
            {
                MessageBox.Show("删除失败");
            }
        }

        private void dgv_Main_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null) return;
            string content = CommonX.LoadReg("SaveMsg", "SaveMsgItems", dgv_Main.CurrentRow.Cells["名称"].Value.ToString(), "");
            txt_短信内容.Text = content;
        }

        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses OK's checks instead of closing directly.
            this.btn_Ok.PerformClick();
        }

    }
}
