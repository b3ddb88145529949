/*
 * Employee management form that shows the same employee query in two views: a ListView on the
 * graphic tab and a DataGridView on the table tab. Load prepares the image list, restores the
 * saved view choice and only then sets _IsInitOk, which the refresh methods check before doing
 * anything. Shown runs after Load, queries once and fills both views from that one DataSet.
 * Double-clicking a row opens FrmD_InputEmployee in edit mode, and delete removes the selected
 * grid row by its ID; both reload the two views when they succeed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Parameters;
using Common;
using Frame;

namespace ItemsSetting
{
	public partial class FrmI_员工管理 : FrmBaseFrame
	{
		public FrmI_员工管理()
		{
			// 该调用是 Windows 窗体设计器所必需的。
			InitializeComponent();
		}

		private void FrmI_员工管理_Load(object sender, System.EventArgs e)
		{
			// Only the columns defined in the designer are shown when a table is bound.
			this.dgv_Main.AutoGenerateColumns = false;
			// The image keys added here must match the values in column 4, which refresh_List员工
			// uses as ImageKey.
			this.InitImageList();
			this.btn_图形.Checked = true;
			// When nothing has been saved, the default pressedRows is returned, so the graphic
			// view is picked.
			string strSetting = (string)GetSetting(Application.ProductName, this.Name, "员工资料", this.pressedRows);
			if(strSetting==this.pressedRows)
			{
				btn_图形.Checked=true;
				this.btn_表格.Checked = false;
				this.tabControl1.SelectedTab = this.tabItem_图形;
			}
			else
			{
				this.btn_图形.Checked = false;
				this.btn_表格.Checked = true;
				this.tabControl1.SelectedTab = this.tabItem_表格;
			}
			// Set last so the refresh methods only work once the form is fully prepared.
			this._IsInitOk = true;
		}
		private void FrmI_员工管理_Shown(object sender, System.EventArgs e)
		{
			// Shown fires after Load, so _IsInitOk is already true here.
			this.setListViewAndcount();
		}
		public void setListViewAndcount()
		{
			DataSet ds = this.getEmployeeDataSet();
			this.refresh_List员工(ds);
			this.RefreshData(ds);
		}
		public DataSet getEmployeeDataSet()
		{
			string cond=null;
			db_Employee dbe = null;
			DataSet ds = null;
			cond = this.cond_条件();
			dbe = new db_Employee();
			// A null cond joins as an empty string, giving "where 1=1 " and every row; otherwise
			// cond must continue the where clause.
			ds = (DataSet)dbe.SelectByCond("where 1=1 " + cond);
			return ds;
		}
		#region private void RefreshData(DataSet ds) —— 执行查询后刷新DataGridView
		/// <summary>
		/// 执行查询后刷新DataGridView
		/// </summary>
		/// <param name="ds">DataSet</param>
		private void RefreshData(DataSet ds)
		{
			// Calls made before Load finishes change nothing.
			if(!this._IsInitOk)
			{
				return;
			}
			if(ds==null)
			{

				dgv_Main.DataSource = null;
				this.txt_合计.Text="" ;
				return;
			}
			dgv_Main.DataSource = ds.Tables[0];
			// For example, a 12-row table shows "合计：12".
			txt_合计.Text="合计："+ds.Tables[0].Rows.Count.ToString();


		}
		#endregion
		#region 增删改
		#region private void Modification_表格()
		/// <summary>
		/// private void Modification_表格() —— 修改选中的记录
		/// </summary>
		private void Modification_表格()
		{
			if(this.dgv_Main.RowCount<1)
			{
				return;
			}
			if(this.dgv_Main.SelectedRows.Count<1)
			{
				return;
			}
			// Cell 0 holds the ID used for the lookup.
			string s00= this.dgv_Main.SelectedRows[0].Cells[0].Value.ToString();
			o_Employee oo = (o_Employee)biz_Employee.Query_oByID(s00);
			#region Input窗体
			FrmD_InputEmployee winInput = null;
			// A missing record shows a message and opens no dialog.
			if(oo==null)
			{
				this.ShowSelectedMessage();
				return;
			}
			winInput = new FrmD_InputEmployee();
			#endregion
			winInput._oEmployee = oo;
			winInput._strOperatorType = this.modifiedRows;
			winInput.Text = "员工资料";
			// Cancel leaves both views as they are; any other result reloads them.
			if(winInput.ShowDialog()==DialogResult.Cancel)
			{
				return;
			}
			this.setListViewAndcount();
		}
		#endregion
		#region private void delete_表格()
		/// <summary>
		/// private void delete_表格() 
		/// </summary>
		private void delete_表格()
		{
            if (this.dgv_Main.RowCount < 1)
            {
                return;
            }
			if(this.dgv_Main.SelectedRows.Count<1)
			{
				return;
			}
			// Column 2 is the text named in the confirmation prompt.
			string strInfo = this.dgv_Main.SelectedRows[0].Cells[2].Value.ToString();
            if (MessageBox.Show("是否要删除(" + strInfo + ")?", this.name_name, MessageBoxButtons.OKCancel) != DialogResult.Cancel)
			{
                string s00 = this.dgv_Main.SelectedRows[0].Cells[0].Value.ToString().Trim();
                // Throws if the ID is not an integer; for example "007" parses to 7 and is passed
                // on as "7".
                int i = int.Parse(s00);
                // A false result shows the failure message and skips the reload.
                string s = biz_Employee.Delete(i.ToString()) ? "" : "删除失败";
                if (s != "")
                {
                    MessageBox.Show(s);
                    return;
                }
                this.setListViewAndcount();
			}
		}
		#endregion
		#endregion 
		#region DataGridView事件
		private void dgv_Main_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			this.Modification_表格();
		}
		#endregion

		#region ListView模式
		#region 上按钮功能
		private void btn_图形_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = this.tabItem_图形;
			this.btn_图形.Checked = true;
			this.btn_表格.Checked = !this.btn_图形.Checked;
			// btn_图形 is always checked here, so pressedRows is saved and the next Load opens the
			// graphic view.
			SaveSetting(Application.ProductName, this.Name, "员工资料", this.btn_图形.Checked ? this.pressedRows : this.noPressedRows);
		}
		private void btn_表格_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = this.tabItem_表格;
			this.btn_图形.Checked = false;
			this.btn_表格.Checked = !this.btn_图形.Checked;
			// btn_图形 is always unchecked here, so noPressedRows is saved and the next Load opens
			// the table view.
			SaveSetting(Application.ProductName, this.Name, "员工资料", this.btn_图形.Checked ? this.pressedRows : this.noPressedRows);
		}
		private void InitImageList()
		{
			Image tmpImage;
			imageListMain.ColorDepth = ColorDepth.Depth32Bit;

			tmpImage = (Image)BmpLoad(noPressedRows);
			this.imageListMain.Images.Add("ImageRight.Bmp",tmpImage);
			tmpImage = (Image)BmpLoad(pressedRows);
			this.imageListMain.Images.Add("ImageLeft.Bmp", tmpImage);

			tmpImage = (Image)BmpLoad(add);
			btn_图形.Image = tmpImage;
			tmpImage = (Image)BmpLoad(noPressedRows);
			btn_表格.Image = tmpImage;
		}
		#endregion
		private void refresh_List员工(DataSet ds)
		{
			#region ListView格式
			ListViewItem lvI;
			int ic=0;
			string lvText0;
			string lvText1;
			string lvText2;
			string lvText3;
			string[] lvtArr;
			#endregion

			if(!this._IsInitOk)
			{
				return;
			}
			// Cleared before the null check, so a null DataSet leaves the list empty.
			this.lstv_员工.Items.Clear();
			if(ds==null)
			{
				return;
			}
			ic=0;
			while(ic < ds.Tables[0].Rows.Count)
			{
				// Column 1 and column 2 make the label, column 0 the ID kept in Tag, and column 4
				// the image key; for example "A" and "B" give "A  B", and a blank column 2 gives
				// just "A".
				lvText0 = ds.Tables[0].Rows[ic][1].ToString();
				lvText1 = ds.Tables[0].Rows[ic][2].ToString();
				lvText2 = ds.Tables[0].Rows[ic][0].ToString();
				lvText3 = ds.Tables[0].Rows[ic][4].ToString();
				if(lvText1.Trim()!="")
				{
					lvText0 += "  " +lvText1;
				}
				lvtArr = new string[1];
				lvtArr[0] = lvText0;
				lvI = new ListViewItem(lvtArr);
				lvI.Tag = lvText2;
				lvI.ImageKey = lvText3;

				#region 图片判断

				// Rows keyed ImageRight.Bmp go to group 0 and ImageLeft.Bmp to group 1; any other
				// key gets no group.
				if(lvText3=="ImageRight.Bmp")
				{
					lvI.Group = this.lstv_员工.Groups[0];
				}
				if(lvText3=="ImageLeft.Bmp")
				{
					lvI.Group = this.lstv_员工.Groups[1];
				}

				#endregion
				this.lstv_员工.Items.Add(lvI);
				ic +=1;
			}

		}
		private void Modification_图形()
		{
			string ID;
			o_Employee oe=null;
			FrmD_InputEmployee winInput = null;
			if(lstv_员工.Items.Count<1)
				return;
			if(lstv_员工.SelectedItems.Count<1)
				return;
			// Tag holds the column 0 ID set in refresh_List员工.
			ID = lstv_员工.SelectedItems[0].Tag.ToString();


			oe = (o_Employee)biz_Employee.Query_oByID(ID);
			if(oe==null)
			{
				this.ShowSelectedMessage();
				return;
			}
			winInput = new FrmD_InputEmployee();
			winInput._oEmployee = oe;
			winInput._strOperatorType = this.modifiedRows;
			winInput.Text = "员工资料";
			if(winInput.ShowDialog()==DialogResult.Cancel)
			{
				return;
			}
			this.setListViewAndcount();
		}
		#region listView事件
		private void lstv_员工_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Modification_图形();
		}
		#endregion
		#endregion

		#region Button操作
		private void btn_打开_Click(object sender, System.EventArgs e)
		{
			// Edits the ListView selection, whichever tab is showing.
			this.Modification_图形();
		}

		#endregion
	}
}
