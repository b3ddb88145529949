/*
 * A base Windows Forms screen that pairs a read-only record grid with an edit panel and a bottom
 * button bar, and leaves the data work to subclasses through virtual hooks. On load it leaves edit
 * mode, fills the grid through Load_AllData (which calls Biz_QueryAll), then lets the subclass
 * fill the search-field combo. Add and Edit switch into edit mode and record the operation in
 * strNowOperate; Save passes that string to SaveAll and reloads, while Cancel redisplays the
 * current row. iNowPoint_base is the shared current-row index, kept in step by grid events,
 * reloads and searches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;

namespace Frame
{
	public class FrmEdit_QueryBase : FrmBaseFrame , ICommand
    {
        public FrmEdit_QueryBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set to "AddNew" or "Edit" by the Add and Edit buttons; SaveAll receives it, and
        /// btn_Save_Click uses it to choose which row to reselect.
        /// </summary>
        private string strNowOperate = "";	//"Edit" "AddNew"
		
		/// <summary>
		/// Zero-based grid row treated as current; searches start after it and reloads try to
		/// restore it.
		/// </summary>
		protected int iNowPoint_base = 0;
		/// <summary>
		/// This class only reads the record count; Load_AllData checks it right after Biz_QueryAll,
		/// so an override of Biz_QueryAll should set it there.
		/// </summary>
		protected int itemCount_base = 0;
		protected string  str_Tag;

		#region 控件定义
		protected System.Windows.Forms.Label lb_State;
		protected DevComponents.DotNetBar.ButtonX btn_Cancel;
		protected DevComponents.DotNetBar.ButtonX btn_Delete;
		protected DevComponents.DotNetBar.ButtonX btn_Edit;
		protected DevComponents.DotNetBar.ButtonX btn_Save;
		protected DevComponents.DotNetBar.ButtonX btn_AddNew;
		protected System.Windows.Forms.Panel panel_Button;
	    protected System.Windows.Forms.DataGrid dg_Main;
		protected System.Windows.Forms.Panel panel_Edit;
		private System.Windows.Forms.Panel panel_Sum;
		private System.Windows.Forms.Label lb_Sum;
		protected DevComponents.DotNetBar.Controls.TextBoxX txt_Sum;
		private System.Windows.Forms.Panel panel_Back;
		#endregion 控件定义

		protected System.Windows.Forms.Panel panel_Grid;

		#region 控件定义
		protected System.Windows.Forms.Label label1;
		protected DevComponents.DotNetBar.Controls.ComboBoxEx cb_Find;
		protected DevComponents.DotNetBar.Controls.TextBoxX txt_Find;
		protected System.Windows.Forms.Label label2;
		protected DevComponents.DotNetBar.ButtonX btn_Seek;
		private System.Windows.Forms.ToolTip toolTip1;
		protected System.Windows.Forms.Panel panel_Function;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		#endregion

		private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.panel_Button = new System.Windows.Forms.Panel();
            this.btn_Seek = new DevComponents.DotNetBar.ButtonX();
            this.txt_Find = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cb_Find = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.btn_Delete = new DevComponents.DotNetBar.ButtonX();
            this.btn_Edit = new DevComponents.DotNetBar.ButtonX();
            this.btn_Save = new DevComponents.DotNetBar.ButtonX();
            this.btn_AddNew = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_State = new System.Windows.Forms.Label();
            this.dg_Main = new System.Windows.Forms.DataGrid();
            this.panel_Edit = new System.Windows.Forms.Panel();
            this.panel_Function = new System.Windows.Forms.Panel();
            this.panel_Grid = new System.Windows.Forms.Panel();
            this.panel_Sum = new System.Windows.Forms.Panel();
            this.txt_Sum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lb_Sum = new System.Windows.Forms.Label();
            this.panel_Back = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_Main.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Main)).BeginInit();
            this.panel_Edit.SuspendLayout();
            this.panel_Function.SuspendLayout();
            this.panel_Grid.SuspendLayout();
            this.panel_Sum.SuspendLayout();
            this.panel_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(9, 9);
            this.btn_Close.Size = new System.Drawing.Size(94, 29);
            this.btn_Close.TabIndex = 9;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(776, 40);
            this.lb_Caption.TabIndex = 10;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.panel_Grid);
            this.panel_Main.Controls.Add(this.panel_Sum);
            this.panel_Main.Location = new System.Drawing.Point(153, 0);
            this.panel_Main.Size = new System.Drawing.Size(623, 352);
            this.panel_Main.TabIndex = 10;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(658, 0);
            this.panel_Close.Size = new System.Drawing.Size(118, 40);
            this.panel_Close.TabIndex = 10;
            // 
            // panel_Button
            // 
            this.panel_Button.BackColor = System.Drawing.Color.Transparent;
            this.panel_Button.Controls.Add(this.btn_Seek);
            this.panel_Button.Controls.Add(this.txt_Find);
            this.panel_Button.Controls.Add(this.cb_Find);
            this.panel_Button.Controls.Add(this.label1);
            this.panel_Button.Controls.Add(this.btn_Cancel);
            this.panel_Button.Controls.Add(this.btn_Delete);
            this.panel_Button.Controls.Add(this.btn_Edit);
            this.panel_Button.Controls.Add(this.btn_Save);
            this.panel_Button.Controls.Add(this.btn_AddNew);
            this.panel_Button.Controls.Add(this.label2);
            this.panel_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Button.Location = new System.Drawing.Point(0, 392);
            this.panel_Button.Name = "panel_Button";
            this.panel_Button.Size = new System.Drawing.Size(776, 45);
            this.panel_Button.TabIndex = 2;
            // 
            // btn_Seek
            // 
            this.btn_Seek.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Seek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Seek.Location = new System.Drawing.Point(739, 9);
            this.btn_Seek.Name = "btn_Seek";
            this.btn_Seek.Size = new System.Drawing.Size(37, 25);
            this.btn_Seek.TabIndex = 7;
            this.btn_Seek.Text = "查找";
            this.toolTip1.SetToolTip(this.btn_Seek, "查找下一条记录");
            this.btn_Seek.Click += new System.EventHandler(this.btn_Seek_Click);
            // 
            // txt_Find
            // 
            this.txt_Find.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Find.Border.Class = "TextBoxBorder";
            this.txt_Find.Location = new System.Drawing.Point(627, 9);
            this.txt_Find.Name = "txt_Find";
            this.txt_Find.Size = new System.Drawing.Size(112, 23);
            this.txt_Find.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txt_Find, "输入查找内容");
            this.txt_Find.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Find_KeyDown);
            // 
            // cb_Find
            // 
            this.cb_Find.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Find.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_Find.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Find.Location = new System.Drawing.Point(440, 9);
            this.cb_Find.Name = "cb_Find";
            this.cb_Find.Size = new System.Drawing.Size(150, 24);
            this.cb_Find.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cb_Find, "选择查找字段");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(394, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "查找字段";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(401, 9);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 28);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "取消(&Q)";
            this.btn_Cancel.Visible = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Delete.Location = new System.Drawing.Point(215, 9);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(93, 28);
            this.btn_Delete.TabIndex = 2;
            this.btn_Delete.Text = "删除(&D)";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Edit
            // 
            this.btn_Edit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Edit.Location = new System.Drawing.Point(112, 9);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(93, 28);
            this.btn_Edit.TabIndex = 1;
            this.btn_Edit.Text = "编辑(&E)";
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Save.Location = new System.Drawing.Point(317, 9);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 28);
            this.btn_Save.TabIndex = 3;
            this.btn_Save.Text = "保存(&S)";
            this.btn_Save.Visible = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_AddNew
            // 
            this.btn_AddNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_AddNew.Location = new System.Drawing.Point(9, 9);
            this.btn_AddNew.Name = "btn_AddNew";
            this.btn_AddNew.Size = new System.Drawing.Size(94, 28);
            this.btn_AddNew.TabIndex = 0;
            this.btn_AddNew.Text = "增加(&A)";
            this.btn_AddNew.Click += new System.EventHandler(this.btn_AddNew_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(592, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 10;
            this.label2.Text = "查找：";
            // 
            // lb_State
            // 
            this.lb_State.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_State.AutoSize = true;
            this.lb_State.ForeColor = System.Drawing.Color.Blue;
            this.lb_State.Location = new System.Drawing.Point(7, 144);
            this.lb_State.Name = "lb_State";
            this.lb_State.Size = new System.Drawing.Size(56, 14);
            this.lb_State.TabIndex = 6;
            this.lb_State.Text = "label2";
            // 
            // dg_Main
            // 
            this.dg_Main.CaptionVisible = false;
            this.dg_Main.DataMember = "";
            this.dg_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Main.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Main.Location = new System.Drawing.Point(0, 0);
            this.dg_Main.Name = "dg_Main";
            this.dg_Main.ReadOnly = true;
            this.dg_Main.Size = new System.Drawing.Size(623, 315);
            this.dg_Main.TabIndex = 0;
            this.dg_Main.DoubleClick += new System.EventHandler(this.dg_Main_DoubleClick);
            this.dg_Main.CurrentCellChanged += new System.EventHandler(this.dg_Main_CurrentCellChanged);
            // 
            // panel_Edit
            // 
            this.panel_Edit.Controls.Add(this.panel_Function);
            this.panel_Edit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Edit.Location = new System.Drawing.Point(0, 0);
            this.panel_Edit.Name = "panel_Edit";
            this.panel_Edit.Size = new System.Drawing.Size(153, 352);
            this.panel_Edit.TabIndex = 0;
            // 
            // panel_Function
            // 
            this.panel_Function.Controls.Add(this.lb_State);
            this.panel_Function.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Function.Location = new System.Drawing.Point(0, 187);
            this.panel_Function.Name = "panel_Function";
            this.panel_Function.Size = new System.Drawing.Size(153, 165);
            this.panel_Function.TabIndex = 7;
            // 
            // panel_Grid
            // 
            this.panel_Grid.Controls.Add(this.dg_Main);
            this.panel_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Grid.Location = new System.Drawing.Point(0, 0);
            this.panel_Grid.Name = "panel_Grid";
            this.panel_Grid.Size = new System.Drawing.Size(623, 315);
            this.panel_Grid.TabIndex = 8;
            // 
            // panel_Sum
            // 
            this.panel_Sum.Controls.Add(this.txt_Sum);
            this.panel_Sum.Controls.Add(this.lb_Sum);
            this.panel_Sum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Sum.Location = new System.Drawing.Point(0, 315);
            this.panel_Sum.Name = "panel_Sum";
            this.panel_Sum.Size = new System.Drawing.Size(623, 37);
            this.panel_Sum.TabIndex = 1;
            // 
            // txt_Sum
            // 
            this.txt_Sum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Sum.BackColor = System.Drawing.SystemColors.Window;
            this.txt_Sum.Border.Class = "TextBoxBorder";
            this.txt_Sum.Location = new System.Drawing.Point(56, 6);
            this.txt_Sum.Name = "txt_Sum";
            this.txt_Sum.ReadOnly = true;
            this.txt_Sum.Size = new System.Drawing.Size(405, 23);
            this.txt_Sum.TabIndex = 8;
            this.txt_Sum.TabStop = false;
            // 
            // lb_Sum
            // 
            this.lb_Sum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_Sum.AutoSize = true;
            this.lb_Sum.Location = new System.Drawing.Point(9, 11);
            this.lb_Sum.Name = "lb_Sum";
            this.lb_Sum.Size = new System.Drawing.Size(49, 14);
            this.lb_Sum.TabIndex = 0;
            this.lb_Sum.Text = "汇总信息:";
            // 
            // panel_Back
            // 
            this.panel_Back.Controls.Add(this.panel_Main);
            this.panel_Back.Controls.Add(this.panel_Edit);
            this.panel_Back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Back.Location = new System.Drawing.Point(0, 40);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new System.Drawing.Size(776, 352);
            this.panel_Back.TabIndex = 0;
            this.panel_Back.Controls.SetChildIndex(this.panel_Edit, 0);
            this.panel_Back.Controls.SetChildIndex(this.panel_Main, 0);
            // 
            // DocumentList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(776, 437);
            this.Controls.Add(this.panel_Back);
            this.Controls.Add(this.panel_Button);
            this.KeyPreview = true;
            this.Name = "DocumentList";
            this.Text = "DocumentList";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEdit_QueryBase_KeyDown);
            this.Load += new System.EventHandler(this.FrmEdit_QueryBase_Load);
            this.Controls.SetChildIndex(this.panel_Button, 0);
            this.Controls.SetChildIndex(this.panel_Back, 0);
            this.panel_Main.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Button.ResumeLayout(false);
            this.panel_Button.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Main)).EndInit();
            this.panel_Edit.ResumeLayout(false);
            this.panel_Function.ResumeLayout(false);
            this.panel_Function.PerformLayout();
            this.panel_Grid.ResumeLayout(false);
            this.panel_Sum.ResumeLayout(false);
            this.panel_Sum.PerformLayout();
            this.panel_Back.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void FrmEdit_QueryBase_Load(object sender, System.EventArgs e)
		{
			SetButtonEdit(false);
			this.Load_AllData(0);
			this.Load_AllFieldTo(cb_Find);
		}

		/// <summary>
		/// Requeries, then clamps the requested row into range, selects it and refreshes the count
		/// text and summary.
		/// </summary>
		protected void Load_AllData(int iPoint)
		{
			Biz_QueryAll();

			// With no records, grid selection and ShowTexts are skipped and only the zero-count
			// text and SumInfo run.
			if (itemCount_base < 1)
			{
				txt_Sum.Text = "共0条记录";
				SumInfo();
				return;
			} 

			// Clamping with 5 records: -1 or 7 gives 4, 2 stays 2, and -3 gives 0.
			if (iPoint == -1) 
			{
				iNowPoint_base = itemCount_base - 1;
			} 
			else 
			{
				if (iPoint < itemCount_base) 
				{
					if (iPoint >= -1)
					{
						iNowPoint_base = iPoint;
					}
					else
					{
						iNowPoint_base = 0;
					}
				}
				else
				{
					iNowPoint_base = itemCount_base - 1;
				}
			}

			dg_Main.CurrentRowIndex = iNowPoint_base;
			dg_Main.Select(iNowPoint_base);
			ShowTexts(iNowPoint_base);
			txt_Sum.Text = "共" + itemCount_base + "条记录";
			SumInfo();
		}

		/// <summary>
		/// Edit mode locks the grid, the record buttons and the search controls and shows Save and
		/// Cancel; leaving edit mode reverses this.
		/// </summary>
		private void SetButtonEdit(bool isInEdit)
		{
	        panel_Main.Enabled		=	!isInEdit;
			btn_AddNew.Enabled		=	!isInEdit;
			btn_Edit.Enabled		=	!isInEdit;
			btn_Delete.Enabled		=	!isInEdit;
			btn_Save.Visible		=	isInEdit;
			btn_Cancel.Visible		=	isInEdit;
			panel_Function.Enabled	=	!isInEdit;
			txt_Find.Enabled		=	!isInEdit;
			cb_Find.Enabled			=	!isInEdit;
			btn_Seek.Enabled		=	!isInEdit;

			CommonX.SetContainerAllProperty(panel_Edit, "控件组合", !isInEdit);

			// Only direct children of panel_Edit are visited; those whose runtime type name equals
			// one of the five listed strings keep their Enabled state, and all others are enabled
			// only while editing.
			foreach(Control c in panel_Edit.Controls)
			{
				if (c.GetType().Name != "窗体类型")
				{
					if (c.GetType().Name != "控件类型")
					{
						if (c.GetType().Name != "用于给方体添加一根线的轴")
						{
							if (c.GetType().Name != "方体控件")
							{
								if (c.GetType().Name != "核心标签")
								{
									c.Enabled = isInEdit;
								}
							}
						}
					}
				}
			}
			panel_Edit.BorderStyle = isInEdit?BorderStyle.FixedSingle:BorderStyle.None;
			panel_Edit.Focus();

			if (isInEdit)
			{
				panel_Edit.BackColor = System.Drawing.Color.FromArgb(166,202,240);
			}
			else
			{
				panel_Edit.BackColor = System.Drawing.SystemColors.Control;
			}
		}

		private void btn_AddNew_Click(object sender, System.EventArgs e)
		{
			strNowOperate = "AddNew";
			lb_State.Text = "已进入增加状态";
            SetButtonEdit(true);            
		}

		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			// With an empty list there is no record to edit, so edit mode is not entered; Add has
			// no such check.
			if (itemCount_base < 1)
			{
				return;
			}

			strNowOperate = "Edit";
			lb_State.Text = "已进入编辑状态";
			SetButtonEdit(true);
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			if (itemCount_base < 1)
			{
				return;
			}
			System.Windows.Forms.DialogResult result;
			
			string strTitle = "操作提示";

			result = System.Windows.Forms.MessageBox.Show("确定要删除当前记录吗？",strTitle,System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question);
			if (result.Equals(DialogResult.Cancel))
			{
				return;
			}
			
			// After a successful delete the same index is reloaded and clamped, so deleting row 4
			// of 5 leaves 4 records and selects row 3.
			if (this.Delete() == true)
			{
				this.Load_AllData(this.iNowPoint_base);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("删除失败，该记录已经被其它操作引用或修改。");
				return;
			}
			
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// On failure the form stays in edit mode so the entered values are kept.
			if (this.SaveAll(this.strNowOperate) == false )
			{
				System.Windows.Forms.MessageBox.Show("保存失败！");
				panel_Edit.Focus();
				return;
			}
			
			SetButtonEdit(false);
			lb_State.Text = "保存成功！";
            // An edit reselects the same row, while a new record reloads with -1 to jump to the
            // last row.
            if (strNowOperate == "Edit")
            {
                this.Load_AllData(iNowPoint_base);
            }
            else
            {
                this.Load_AllData(-1);
            }
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// ShowTexts refills the panel from the current row, overwriting any unsaved input.
			this.ShowTexts(this.iNowPoint_base);

			SetButtonEdit(false);

			lb_State.Text = "已退出编辑状态";
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The default does nothing, so itemCount_base stays 0 and the form shows zero records.
		/// </summary>
		protected virtual void Biz_QueryAll()
		{
			
		}

		#region 增加、修改、保存和删除
		protected virtual bool SaveAll(string strOperate)
		{
			return true;
		}

		protected virtual bool Delete()
		{
			return true;
		}

		protected virtual void ShowTexts(int iPoint)
		{

		}

		protected virtual void Load_AllFieldTo(System.Windows.Forms.ComboBox cb_Find)
		{
			
		}

		/// <summary>
		/// SeekIt calls GetType on this result, so a subclass using the search must return an
		/// object for every index below itemCount_base.
		/// </summary>
		protected virtual object GetItem(int iPoint)
		{
			return null;
		}

		protected virtual void SumInfo()
		{
			
		}

		#endregion

		/// <summary>
		/// Keeps iNowPoint_base and the edit panel in step with the row the user moves to.
		/// </summary>
		private void dg_Main_CurrentCellChanged(object sender, System.EventArgs e)
		{
			iNowPoint_base = dg_Main.CurrentRowIndex;
			dg_Main.Select(dg_Main.CurrentRowIndex);
			this.ShowTexts(dg_Main.CurrentRowIndex);
		}

		/// <summary>
		/// Loads the clicked row and then goes through the Edit button's handler, including its
		/// empty-list check.
		/// </summary>
		private void dg_Main_DoubleClick(object sender, System.EventArgs e)
		{
			iNowPoint_base = dg_Main.CurrentRowIndex;
			this.ShowTexts(dg_Main.CurrentRowIndex);
			this.btn_Edit.PerformClick();
		}
		
		/// <summary>
		/// KeyPreview is set, so the form sees keys first; arrows and Return only move focus when
		/// the active control sits directly in panel_Edit.
		/// </summary>
		private void FrmEdit_QueryBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Control control;  

			string mtCName,btCName;

			control = (Control)this.ActiveControl;

			if (!this.panel_Edit.Controls.Contains(control))
			{
				return;
			}

			// SelectNextControl moves among tab stops without wrapping; when the newly active
			// control's type name matches one of two listed names, its text is selected.
			if(e.KeyCode == Keys.Up)
			{
				this.panel_Edit.SelectNextControl(control,false,true,false,false); 

				mtCName = this.ActiveControl.GetType().Name;
				if(mtCName == "窗体类型")
				{
					((System.Windows.Forms.TextBox)this.ActiveControl).SelectAll();
				}
				if(mtCName == "控件类型")
				{
					((MyTextBox)this.ActiveControl).SelectAll();
				}
			}
			else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
			{
				this.panel_Edit.SelectNextControl(control,true,true,false,false); 

				btCName = this.ActiveControl.GetType().Name;
				if(btCName == "窗体类型")
				{
					((System.Windows.Forms.TextBox)this.ActiveControl).SelectAll();
				}
				if(btCName == "控件类型")
				{
					((MyTextBox)this.ActiveControl).SelectAll();
				}
			}
		}

		/// <summary>
		/// Scans records from iPoint for the first one whose chosen field contains the search text.
		/// Each time the index passes the end, the user is asked whether to restart from row 0, and
		/// at most 10000 rows are checked.
		/// </summary>
		private void SeekIt(int iPoint)
		{
			if(this.txt_Find.Text.Trim().Length < 1)
			{
				return; 
			}

			if (this.itemCount_base < 1)
			{
				return;
			}

			int i=0;
			string strFind;

			while (true)
			{
				if (iPoint >= itemCount_base)
				{
					System.Windows.Forms.DialogResult result;
			
					string strTitle = "操作提示";

					result = System.Windows.Forms.MessageBox.Show("已查找到最后一条记录，是否从第一条开始继续查找？",strTitle,System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question);
					if (result.Equals(DialogResult.Cancel))
					{
						return;
					}
					iPoint = 0;
				}

				// The field name is the fixed prefix joined to the combo's text, and the match is
				// a case-sensitive substring test.
				strFind = this.GetItString(this.GetItem(iPoint), "控件类型" + this.cb_Find.Text);
				if (strFind != null && strFind.IndexOf(this.txt_Find.Text)>=0)
				{
					this.dg_Main.CurrentRowIndex = iPoint;
					this.dg_Main.Select(iPoint);
					iNowPoint_base = iPoint;
					this.ShowTexts(iPoint);
					return;
				}

				iPoint++;
				i++;
				if (i >= 10000)
				{
					System.Windows.Forms.MessageBox.Show("没有找到符合条件的记录！");
					return;
				}
			}

		}

		/// <summary>
		/// Reads an instance field, public or not, and returns its ToString; it returns null when
		/// the field is absent or its value is null, since the exception is swallowed.
		/// </summary>
		private string GetItString(object ClassInstance, string ControlName)
		{
			Type DataType = ClassInstance.GetType();
			FieldInfo DataFieldInfo = DataType.GetField(ControlName, BindingFlags.NonPublic| BindingFlags.Public | BindingFlags.Instance); 

			if(DataFieldInfo != null)
			{
				try
				{
					return DataFieldInfo.GetValue(ClassInstance).ToString();
				}
				catch{}
			}

			return null;
		}

		private void txt_Find_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int iPoint;
			
			if(e.KeyCode == Keys.Return)
			{
				// Enter continues from the row after the current one, and Ctrl+Enter restarts from
				// row 0.
				iPoint = this.iNowPoint_base + 1;
				
				if (e.Control)
				{
					iPoint = 0;
				}
				SeekIt(iPoint);
		
			}
		}

		private void btn_Seek_Click(object sender, System.EventArgs e)
		{

			// The Seek button always continues from the row after the current one.
			int iPoint=this.iNowPoint_base + 1;

			SeekIt(iPoint);
		}
	}
}
