/*
 * Lists the databases on the server named in the local XML settings in a read-only, single-column
 * grid and lets the user pick one as the working database. On load, it connects with a fixed
 * database name to fetch the list. Pressing OK or double-clicking a row saves the chosen name to
 * global settings and reconnects to it. Closing without OK reconnects to the database held in
 * global settings. Each path connects through Check_Connect, which reuses one shared connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using Frame.Database;
using Frame;

namespace MainSpace
{
	public class Frm_帐套 : FrmBaseDialog
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgv_账套;
		private DataGridViewTextBoxColumn 帐套名称;
		/// <summary>
		/// Connection settings shared by every connect attempt; each caller sets sIniDataBase on it
		/// before calling Check_Connect.
		/// </summary>
		private ConnectMsg _conMsg = new ConnectMsg();

		public Frm_帐套()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.dgv_账套 = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.帐套名称 = new DataGridViewTextBoxColumn();
			this.panel_Bottom.SuspendLayout();
			this.panel_BottomBtn.SuspendLayout();
			this.panel_Close.SuspendLayout();
			this.panel_Top.SuspendLayout();
			this.panel_Main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_账套)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new Point(140, 5);
			this.btn_Cancel.Size = new Size(83, 24);
			// 
			// btn_Ok
			// 
			this.btn_Ok.Location = new Point(52, 5);
			this.btn_Ok.Size = new Size(83, 24);
			this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
			// 
			// panel_Bottom
			// 
			this.panel_Bottom.Location = new Point(0, 124);
			this.panel_Bottom.Size = new Size(308, 36);
			// 
			// panel_BottomBtn
			// 
			this.panel_BottomBtn.Location = new Point(67, 0);
			this.panel_BottomBtn.Size = new Size(241, 36);
			// 
			// lb_Caption
			// 
			this.lb_Caption.Font = new Font((string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1438), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lb_Caption.Size = new Size(308, 20);
			this.lb_Caption.Text = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11912);
			// 
			// panel_Close
			// 
			this.panel_Close.Location = new Point(211, 0);
			this.panel_Close.Size = new Size(97, 20);
			// 
			// panel_Top
			// 
			this.panel_Top.Size = new Size(308, 20);
			this.panel_Top.Style.Alignment = StringAlignment.Center;
			this.panel_Top.Style.BackColor1.Color = Color.White;
			this.panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
			this.panel_Top.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panel_Top.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panel_Top.Style.GradientAngle = 90;
			// 
			// panel_Main
			// 
			this.panel_Main.Controls.Add(this.dgv_账套);
			this.panel_Main.Location = new Point(0, 20);
			this.panel_Main.Size = new Size(308, 160);
			this.panel_Main.Style.Alignment = StringAlignment.Center;
			this.panel_Main.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panel_Main.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.panel_Main.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panel_Main.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panel_Main.Style.GradientAngle = 90;
			this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
			this.panel_Main.Controls.SetChildIndex(this.dgv_账套, 0);
			// 
			// dgv_账套
			// 
			this.dgv_账套.AllowUserToAddRows = false;
			this.dgv_账套.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
			this.dgv_账套.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font((string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(236), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dgv_账套.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgv_账套.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_账套.ColumnHeadersVisible = false;
			this.dgv_账套.Columns.AddRange(new DataGridViewColumn[] {
			this.帐套名称});
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font((string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(236), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.dgv_账套.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgv_账套.Dock = DockStyle.Fill;
			this.dgv_账套.GridColor = Color.FromArgb(208, 215, 229);
			this.dgv_账套.Location = new Point(0, 0);
			this.dgv_账套.MultiSelect = false;
			this.dgv_账套.Name = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11924);
			this.dgv_账套.ReadOnly = true;
			this.dgv_账套.RowHeadersWidth = 25;
			this.dgv_账套.RowTemplate.Height = 23;
			this.dgv_账套.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgv_账套.Size = new Size(308, 124);
			this.dgv_账套.TabIndex = 6;
			this.dgv_账套.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_账套_CellDoubleClick);
			// 
			// 帐套名称
			// 
			this.帐套名称.DataPropertyName = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11940);
			this.帐套名称.HeaderText = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11952);
			this.帐套名称.Name = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11952);
			this.帐套名称.ReadOnly = true;
			this.帐套名称.Width = 200;
			// 
			// Frm_帐套
			// 
			this.ClientSize = new Size(308, 180);
			this.Name = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11964);
			this.Text = "";
			this.FormClosing += new FormClosingEventHandler(this.Frm_帐套_FormClosing);
			this.Load += new EventHandler(this.Frm_帐套_Load);
			this.panel_Bottom.ResumeLayout(false);
			this.panel_BottomBtn.ResumeLayout(false);
			this.panel_Close.ResumeLayout(false);
			this.panel_Top.ResumeLayout(false);
			this.panel_Main.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_账套)).EndInit();
			this.ResumeLayout(false);
		}
		
		private void Frm_帐套_Load(object sender, EventArgs e)
		{
			// Off, so the grid shows only the designer column, which is bound through
			// DataPropertyName.
			this.dgv_账套.AutoGenerateColumns = false;
			RefreshDatabase();
			
		}
		
		private void RefreshDatabase()
		{
			_conMsg.Read_XML_File();
			_conMsg.sIniDataBase = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11980);
			if (!Check_Connect())
				return;
			// A null result clears the grid; otherwise only the first table is shown.
			DataSet _ds = DBCommonObject.SQLDatabaseList(_conMsg);
			if (_ds == null)
				this.dgv_账套.DataSource = null;
			else
				this.dgv_账套.DataSource = _ds.Tables[0];
		}
		
		
		/// <summary>
		/// Closes the shared connection first so IniConnect reopens it with the current _conMsg;
		/// returns true only when that succeeds. On failure with Access it just reports the error;
		/// otherwise a password equal to global_Set.sDBToolPwd opens SG_Manager, yet the result is
		/// still false.
		/// </summary>
		private bool Check_Connect()
		{
			((DBConnect)base_db.dbFunction).DbConnect1.Close();
			bool _ok = ((DBConnect)base_db.dbFunction).IniConnect(_conMsg);
			if (_ok)
				return true;
			MessageBox.Show((string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11996) + ((DBConnect)base_db.dbFunction).sErrMsg);
			if (global_Set.isAccessDatabase)
				return false;
			FrmD_InputPath _cfm = new FrmD_InputPath();
			_cfm._InputType = (string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12022);
			if (_cfm.ShowDialog() == DialogResult.Cancel)
				return false;
			if (_cfm._strName.Trim() != global_Set.sDBToolPwd)
			{
				MessageBox.Show((string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12030));
				return false;
			}
			SG_Manager _sgm = new SG_Manager();
			_sgm.ShowDialog();
			MessageBox.Show((string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12044));
			return false;
		}
		
		private void btn_Ok_Click(object sender, EventArgs e)
		{
			if (dgv_账套.CurrentRow == null)
				return;
			// The choice is saved to local settings before connecting, so it stays saved even if
			// the connect fails.
			string _sIniDataBase = dgv_账套.CurrentRow.Cells[(string)global::btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11952)].Value.ToString();
			global_Set.sIniDataBase = _sIniDataBase;
			global_Set.SaveAll_LocalSetting();
			_conMsg.sIniDataBase = _sIniDataBase;
			if (!Check_Connect())
			{
				// Setting Cancel closes the dialog, so FormClosing then reconnects using
				// global_Set.sIniDataBase.
				this.DialogResult = DialogResult.Cancel;
			}
		}
		
		private void dgv_账套_CellDoubleClick(Object sender, DataGridViewCellEventArgs e)
		{
			// Double-clicking a row runs the same logic as the OK button.
			this.btn_Ok.PerformClick();
		}
		
		private void Frm_帐套_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
			{
				_conMsg.sIniDataBase = global_Set.sIniDataBase;
				Check_Connect();
			}
		}
		
		
	}
}
