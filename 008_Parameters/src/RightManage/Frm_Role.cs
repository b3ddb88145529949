/*
 * Edits roles on top of a shared query/edit base form, which calls the overrides here to do five
 * things: load all roles into the grid, copy a selected row into the three text boxes, save,
 * delete, and list the searchable fields. Biz_QueryAll stores its result in os1. ShowTexts,
 * GetItem and Delete then index os1 by row position, so a query must have run first. SaveAll
 * builds a fresh role object from the text boxes and chooses modify or add from the operation
 * string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RightManage
{
    /// <summary>
    /// Frm_Role 的摘要说明。
    /// </summary>
    public class Frm_Role : Frame.FrmEdit_QueryBase
    {
        /// <summary>
        /// Last query result, read by every row-position lookup below; it changes only when
        /// Biz_QueryAll runs again.
        /// </summary>
        private Parameters.os_Role os1;

        /// <summary>
        /// Set invisible in InitializeComponent, yet it still carries the selected role's ID that
        /// SaveAll reads.
        /// </summary>
        private Frame.MyTextBox txt_角色ID;
        private Frame.MyTextBox txt_名称;
        private Frame.MyTextBox txt_备注;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Frm_Role()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            txt_角色ID = new Frame.MyTextBox();
            txt_名称 = new Frame.MyTextBox();
            txt_备注 = new Frame.MyTextBox();
            this.panel_Button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Main)).BeginInit();
            this.panel_Edit.SuspendLayout();
            this.panel_Grid.SuspendLayout();
            this.panel_Function.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.SuspendLayout();
            // 
            // dg_Main
            // 
            this.dg_Main.Size = new System.Drawing.Size(515, 315);
            // 
            // panel_Edit
            // 
            this.panel_Edit.BackColor = System.Drawing.Color.Transparent;
            this.panel_Edit.Controls.Add(this.txt_角色ID);
            this.panel_Edit.Controls.Add(this.txt_名称);
            this.panel_Edit.Controls.Add(this.txt_备注);
            this.panel_Edit.Size = new System.Drawing.Size(261, 352);
            this.panel_Edit.Controls.SetChildIndex(this.txt_备注, 0);
            this.panel_Edit.Controls.SetChildIndex(this.txt_名称, 0);
            this.panel_Edit.Controls.SetChildIndex(this.txt_角色ID, 0);
            this.panel_Edit.Controls.SetChildIndex(this.panel_Function, 0);
            // 
            // txt_Sum
            // 
            this.txt_Sum.Border.Class = "TextBoxBorder";
            this.txt_Sum.Size = new System.Drawing.Size(297, 23);
            this.txt_Sum.Text = "合计： 0条，总金额： 0元";
            // 
            // panel_Grid
            // 
            this.panel_Grid.Size = new System.Drawing.Size(515, 315);
            // 
            // cb_Find
            // 
            this.cb_Find.Size = new System.Drawing.Size(150, 24);
            // 
            // txt_Find
            // 
            this.txt_Find.Border.Class = "TextBoxBorder";
            // 
            // panel_Function
            // 
            this.panel_Function.Size = new System.Drawing.Size(261, 165);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Text = "角色表，编辑";
            // 
            // panel_Main
            // 
            this.panel_Main.Location = new System.Drawing.Point(261, 0);
            this.panel_Main.Size = new System.Drawing.Size(515, 352);
            // 
            // txt_角色ID
            // 
            this.txt_角色ID.BackColor = System.Drawing.Color.Transparent;
            this.txt_角色ID.Caption = "角色ID";
            this.txt_角色ID.Location = new System.Drawing.Point(-37, 9);
            this.txt_角色ID.Name = "txt_角色ID";
            this.txt_角色ID.ReadOnly = false;
            this.txt_角色ID.Size = new System.Drawing.Size(289, 28);
            this.txt_角色ID.TabIndex = 1;
            this.txt_角色ID.Visible = false;
            // 
            // txt_名称
            // 
            this.txt_名称.BackColor = System.Drawing.Color.Transparent;
            this.txt_名称.Caption = "名称";
            this.txt_名称.Location = new System.Drawing.Point(-37, 37);
            this.txt_名称.Name = "txt_名称";
            this.txt_名称.ReadOnly = false;
            this.txt_名称.Size = new System.Drawing.Size(289, 27);
            this.txt_名称.TabIndex = 2;
            // 
            // txt_备注
            // 
            this.txt_备注.BackColor = System.Drawing.Color.Transparent;
            this.txt_备注.Caption = "备注";
            this.txt_备注.Location = new System.Drawing.Point(-37, 64);
            this.txt_备注.Name = "txt_备注";
            this.txt_备注.ReadOnly = false;
            this.txt_备注.Size = new System.Drawing.Size(289, 27);
            this.txt_备注.TabIndex = 3;
            // 
            // Frm_Role
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.ClientSize = new System.Drawing.Size(776, 437);
            this.Name = "Frm_Role";
            this.Load += new System.EventHandler(this.Frm_Role_Load);
            this.panel_Button.ResumeLayout(false);
            this.panel_Button.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Main)).EndInit();
            this.panel_Edit.ResumeLayout(false);
            this.panel_Grid.ResumeLayout(false);
            this.panel_Function.ResumeLayout(false);
            this.panel_Function.PerformLayout();
            this.panel_Main.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void Frm_Role_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 查询
        /// </summary>
        protected override void Biz_QueryAll()
        {
            bool okVal = false;
            os1 = Parameters.biz_Role.QueryAll();
            okVal = true;
            // A null or invalid result falls through to resetting the count to 0 and clearing the
            // grid, so old rows are not left showing.
            if (os1 == null || !os1.isValid)
            {
                okVal = false;
            }
            if (okVal)
            {
                itemCount_base = os1.objs.Length;
                dg_Main.DataSource = os1.objs;
                return;
            }
            itemCount_base = 0;
            dg_Main.DataSource = null;
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="iPoint">位置</param>
        protected override void ShowTexts(int iPoint)
        {
            // With no valid result the text boxes keep whatever they held before.
            if (os1 == null)
            {
                return;
            }
            if (!os1.isValid)
            {
                return;
            }
            this.txt_角色ID.Text = ((Parameters.o_Role)os1.objs[iPoint]).角色ID.ToString();
            this.txt_名称.Text = ((Parameters.o_Role)os1.objs[iPoint]).名称;
            this.txt_备注.Text = ((Parameters.o_Role)os1.objs[iPoint]).备注;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="strOperate"></param>
        protected override bool SaveAll(string strOperate)
        {
            Parameters.o_Role o1 = null;
            o1 = new Parameters.o_Role();
            try
            {
                // Empty text becomes 0, as for a new role; non-numeric text makes int.Parse throw,
                // which the catch turns into false before any business call.
                o1.角色ID = (this.txt_角色ID.Text == "" ? 0 : int.Parse(this.txt_角色ID.Text));
                o1.名称 = this.txt_名称.Text;
                o1.备注 = this.txt_备注.Text;
            }
            catch
            {
                return false;
            }
            // Only the exact string "Edit" modifies; any other value, null included, adds.
            if (strOperate == "Edit")
            {
                return Parameters.biz_Role.Modify(o1);
            }
            else
            {
                return Parameters.biz_Role.Add(o1);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        protected override bool Delete()
        {
            // Needs os1 loaded and iNowPoint_base inside os1.objs, since it indexes without the
            // checks the other lookups make.
            return (Parameters.biz_Role.Delete(((Parameters.o_Role)os1.objs[this.iNowPoint_base]).角色ID.ToString()));
        }
        /// <summary>
        /// 取得
        /// </summary>
        protected override object GetItem(int iPoint)
        {
            if (os1 == null)
            {
                return null;
            }
            if (!os1.isValid)
            {
                return null;
            }
            return os1.objs[iPoint];
        }
        /// <summary>
        /// 装载查询字段
        /// </summary>
        /// <param name="cb_Find"></param>
        protected override void Load_AllFieldTo(ComboBox cb_Find)
        {
            // Clearing first keeps repeated loads from duplicating entries; the first field is
            // then preselected.
            cb_Find.Items.Clear();
            cb_Find.Items.Add("角色ID");
            cb_Find.Items.Add("名称");
            cb_Find.Items.Add("备注");
            if (cb_Find.Items.Count > 0)
            {
                cb_Find.SelectedIndex = 0;
            }
        }
    }
}
