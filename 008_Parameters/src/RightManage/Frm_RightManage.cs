/*
 * A WinForms dialog that adds, modifies or copies one permission record whose category is menu,
 * button or business permission. The caller sets str_Operate, and optionally oRight, before
 * showing it. On load, Do_Load picks which controls appear from oRight's category, parent ID and
 * the mode. Then ShowTexts copies the record into the controls for modify or copy, while
 * ShowTexts_Add presets the parent ID and caption for a new record. Saving runs SaveAll, which
 * validates, checks for duplicates, builds a fresh o_Right from the controls and hands it to
 * biz_Right.Modify or Add.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;

namespace RightManage
{
    public class Frm_RightManage : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Record supplied by the caller. In modify or copy mode it is the record being edited. In
        /// new mode it is the context record, and ShowTexts_Add uses its ID as the new record's
        /// parent ID. Null means a new top-level entry.
        /// </summary>
        public Parameters.o_Right oRight = null;

        /// <summary>
        /// Must be set before the form loads; an empty value makes Load cancel and close. It is
        /// compared against Constant.常_新建, 常_修改 and 常_复制.
        /// </summary>
        public string str_Operate = "";//新增、修改或复制标志

        private System.ComponentModel.IContainer components = null;
        private Frame.MyTextBox txt_权限ID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_权限类别;
        private Frame.MyTextBox txt_上级菜单ID;
        private Frame.MyTextBox txt_菜单标题;
        private System.Windows.Forms.ComboBox cb_多窗口限制;
        private System.Windows.Forms.Label label2;
        private Frame.MyTextBox txt_按钮图片;
        private Frame.MyTextBox txt_按钮坐标Y;
        private Frame.MyTextBox txt_按钮坐标X;
        private Frame.MyTextBox txt_菜单显示顺序;
        private Frame.MyTextBox txt_菜单层次;
        private System.Windows.Forms.CheckBox chk_显示菜单;
        private System.Windows.Forms.CheckBox chk_使用MDI窗口;
        private System.Windows.Forms.CheckBox chk_使用模式窗口;
        private System.Windows.Forms.CheckBox chk_显示按钮;
        private Frame.MyTextBox txt_DLL名称;
        private Frame.MyTextBox txt_附加信息;
        private Frame.MyTextBox txt_系统功能;
        private Frame.MyTextBox txt_功能说明;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_程序访问名称;
        private System.Windows.Forms.TextBox txt_关联功能ID;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX btn_保存;
        private DevComponents.DotNetBar.ButtonX btn_关键功能ID设置;
        private DevComponents.DotNetBar.ButtonX btn_取消;
        private Frame.MyTextBox txt_业务权限名称;
        private System.Windows.Forms.ComboBox cb_按钮分类;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_按钮样式;
        private System.Windows.Forms.Label label5;

        public Frm_RightManage()
        {
            InitializeComponent();
        }

        private void Frm_RightManage_Load(object sender, EventArgs e)
        {
            // Rejects a missing mode before any control is touched, returning DialogResult.Cancel
            // to the caller.
            if (str_Operate == "")
            {
                MessageBox.Show("发生错误:undefined str_Operate");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            btn_Close.Visible = false;
            // The category is set before Do_Load, so Do_Load's business-permission branch can
            // still overwrite it with "业务权限". With no record, the category defaults to "菜单".
            cb_权限类别.Text = oRight == null ? "菜单" : oRight.权限类别;
            Do_Load();
            // ShowTexts runs after Do_Load, so in modify or copy mode the stored level and
            // category replace the defaults Do_Load wrote.
            if (str_Operate == Constant.常_修改 || str_Operate == Constant.常_复制)
                ShowTexts();
            if (str_Operate == Constant.常_新建)
                ShowTexts_Add();
            // The ID and category are locked only after all values are filled, so the user sees
            // them but cannot change them.
            txt_权限ID.Enabled = false;
            cb_权限类别.Enabled = false;
        }

        /// <summary>
        /// Each branch reveals the controls for one case; every other control keeps the hidden
        /// state set in InitializeComponent. Because &amp;&amp; binds tighter than ||, the second
        /// branch fires when there is no record, or when the parent ID is 0 in modify mode. For
        /// example, a new entry with no record shows a top-level menu at level "0".
        /// </summary>
        private void Do_Load()
        {
            if (oRight != null && oRight.权限类别 == "按钮")
            {
                txt_业务权限名称.Visible = true;
                txt_功能说明.Visible = true;
                txt_菜单显示顺序.Visible = true;
                txt_附加信息.Visible = true;
                txt_附加信息.Location = new Point(17, 145);
                txt_功能说明.Location = new Point(17, 174);
            }
            else if (oRight == null || oRight.上级菜单ID == 0 && str_Operate == Constant.常_修改)
            {
                txt_菜单标题.Visible = true;
                txt_菜单层次.Visible = true;
                txt_菜单层次.Text = "0";
                txt_菜单层次.Enabled = false;
                txt_菜单显示顺序.Visible = true;
                txt_按钮图片.Visible = true;
                label6.Visible = true;
                cb_按钮分类.Visible = true;
                chk_显示菜单.Visible = true;
                chk_显示按钮.Visible = true;
            }
            else if (oRight.上级菜单ID == 0 ||
                (str_Operate == Constant.常_修改 || str_Operate == Constant.常_复制) && oRight.权限类别 == "菜单")
            {
                txt_菜单标题.Visible = true;
                txt_菜单层次.Visible = true;
                txt_菜单层次.Text = "2";
                txt_菜单层次.Enabled = false;
                txt_菜单显示顺序.Visible = true;
                txt_按钮图片.Visible = true;
                label6.Visible = true;
                cb_按钮分类.Visible = true;
                chk_显示菜单.Visible = true;
                txt_按钮坐标X.Visible = true;
                txt_按钮坐标Y.Visible = true;
                txt_功能说明.Visible = true;
                txt_附加信息.Visible = true;
                cb_按钮样式.Visible = true;
                label5.Visible = true;
                txt_程序访问名称.Visible = true;
                label3.Visible = true;
                txt_关联功能ID.Visible = true;
                label4.Visible = true;
                btn_关键功能ID设置.Visible = true;
                chk_显示按钮.Visible = true;
                chk_使用模式窗口.Visible = true;
                chk_使用MDI窗口.Visible = true;
                label2.Visible = true;
                cb_多窗口限制.Visible = true;
                txt_DLL名称.Visible = true;
                txt_系统功能.Visible = true;
            }
            else if (oRight.权限类别 == "业务权限" ||
                str_Operate == Constant.常_新建 && oRight.权限类别 == "菜单")
            {
                txt_菜单层次.Text = "3";
                txt_业务权限名称.Caption = "权限名称";
                txt_业务权限名称.Visible = true;
                txt_功能说明.Visible = true;
                txt_附加信息.Visible = true;
                cb_权限类别.Text = "业务权限";
                txt_附加信息.Location = new Point(17, 118);
                txt_功能说明.Location = new Point(17, 145);
            }
        }

        /// <summary>
        /// Fills every control from oRight, whether or not it is visible, so hidden fields still
        /// round-trip through SaveAll. Each of the four flags shows as checked only when its stored
        /// value is exactly 1.
        /// </summary>
        private void ShowTexts()
        {
            lb_Caption.Text = oRight.权限类别 + "权限修改";
            if (oRight != null)
            {
                txt_权限ID.Text = oRight.权限ID.ToString();
                cb_权限类别.Text = oRight.权限类别;
                txt_业务权限名称.Text = oRight.业务权限名称;

                // An empty stored value clears the selection instead of assigning text to the
                // drop-down list.
                if (oRight.多窗口限制.Length > 0)
                    cb_多窗口限制.Text = oRight.多窗口限制;
                else
                    cb_多窗口限制.SelectedIndex = -1;

                txt_菜单层次.Text = oRight.菜单层次.ToString();
                txt_菜单显示顺序.Text = oRight.菜单顺序.ToString();
                txt_菜单标题.Text = oRight.菜单标题;
                txt_上级菜单ID.Text = oRight.上级菜单ID.ToString();

                txt_DLL名称.Text = oRight.DLL名称;
                txt_程序访问名称.Text = oRight.程序访问名称;

                txt_按钮坐标X.Text = oRight.按钮坐标_X.ToString();
                txt_按钮坐标Y.Text = oRight.按钮坐标_Y.ToString();
                txt_按钮图片.Text = oRight.按钮图片.ToString();
                cb_按钮分类.Text = oRight.按钮分类;
                cb_按钮样式.Text = oRight.按钮样式;

                txt_附加信息.Text = oRight.附加信息;
                txt_功能说明.Text = oRight.功能说明;
                txt_系统功能.Text = oRight.系统功能;

                chk_显示按钮.Checked = oRight.是否显示按钮 == 1;
                chk_显示菜单.Checked = oRight.是否显示菜单 == 1;
                chk_使用模式窗口.Checked = oRight.是否模式窗口 == 1;
                chk_使用MDI窗口.Checked = oRight.是否MDI窗口 == 1;

                // Cleared first, so a null 关联功能ID shows as an empty box rather than a leftover
                // value.
                txt_关联功能ID.Text = "";
                if (oRight.关联功能ID != null)
                    txt_关联功能ID.Text = oRight.关联功能ID;
            }
        }

        /// <summary>
        /// When the context record is not a button, its ID becomes the new entry's parent. A button
        /// context in new mode gets parent "0" instead.
        /// </summary>
        private void ShowTexts_Add()
        {
            if (oRight != null)
            {
                if (oRight.权限类别 != "按钮")
                    txt_上级菜单ID.Text = oRight.权限ID.ToString();
                else if (str_Operate == Constant.常_新建)
                    txt_上级菜单ID.Text = "0";

                // Do_Load may have switched the category to "业务权限", so the caption follows the
                // combo box rather than oRight.
                if (cb_权限类别.Text == "业务权限")
                    lb_Caption.Text = "业务权限新增";
                else
                    lb_Caption.Text = oRight.权限类别 + "权限新增";
            }
            else
            {
                txt_上级菜单ID.Text = "0";
                lb_Caption.Text = "角色项目(类别)权限组项目";
            }
        }

        /// <summary>
        /// Escape closes the form. Every key returns false, so no key is reported as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key;
            key = keyData;
            if (key == Keys.Escape)
            {
                this.Close();
                return false;
            }
            return false;
        }

        /// <summary>
        /// The local oRight shadows the field, so the caller's record object is never altered; a
        /// new object is built from the controls. Validation exceptions propagate to btn_保存_Click,
        /// which keeps the dialog open.
        /// </summary>
        private void SaveAll(string strOperate)
        {
            Parameters.o_Right oRight;
            if (cb_权限类别.Text == "菜单" && txt_菜单标题.Text == "")
                throw new Exception("菜单标题不能为空");

            if (cb_权限类别.Text == "按钮" || cb_权限类别.Text == "业务权限")
            {
                if (txt_业务权限名称.Text == "")
                    throw new Exception(cb_权限类别.Text + "项不能为空");
                // For buttons and business permissions, the saved 菜单标题 mirrors the entered name.
                txt_菜单标题.Text = txt_业务权限名称.Text;

                // The duplicate check runs only for new entries. Modify and copy skip it.
                if (strOperate == Constant.常_新建 && Is_权限重复())
                {
                    cb_权限类别.Focus();
                    throw new Exception(cb_权限类别.Text + "权限已存在。");
                }
            }

            oRight = new Parameters.o_Right();
            try
            {
                // Numeric fields go through DataType.int_from_obj, so the text in hidden fields is
                // converted as well.
                oRight.权限ID = DataType.int_from_obj(txt_权限ID.Text);
                oRight.权限类别 = cb_权限类别.Text;
                oRight.业务权限名称 = txt_业务权限名称.Text;
                oRight.多窗口限制 = cb_多窗口限制.Text;

                oRight.菜单层次 = DataType.int_from_obj(txt_菜单层次.Text);
                oRight.菜单顺序 = DataType.int_from_obj(txt_菜单显示顺序.Text);
                oRight.菜单标题 = txt_菜单标题.Text;
                oRight.上级菜单ID = DataType.int_from_obj(txt_上级菜单ID.Text);

                oRight.DLL名称 = txt_DLL名称.Text;
                oRight.程序访问名称 = txt_程序访问名称.Text;

                oRight.按钮坐标_X = DataType.int_from_obj(txt_按钮坐标X.Text);
                oRight.按钮坐标_Y = DataType.int_from_obj(txt_按钮坐标Y.Text);
                oRight.按钮图片 = txt_按钮图片.Text;
                oRight.按钮分类 = cb_按钮分类.Text;
                oRight.按钮样式 = cb_按钮样式.Text;

                oRight.附加信息 = txt_附加信息.Text;
                oRight.功能说明 = txt_功能说明.Text;
                oRight.系统功能 = txt_系统功能.Text;
                oRight.是否显示按钮 = chk_显示按钮.Checked ? 1 : 0;
                oRight.是否显示菜单 = chk_显示菜单.Checked ? 1 : 0;
                oRight.是否模式窗口 = chk_使用模式窗口.Checked ? 1 : 0;
                oRight.是否MDI窗口 = chk_使用MDI窗口.Checked ? 1 : 0;
                oRight.关联功能ID = txt_关联功能ID.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Decides between Modify and Add using the field str_Operate, not the parameter. Copy
            // mode therefore inserts through Add.
            if (str_Operate == Constant.常_修改)
            {
                try
                {
                    Parameters.biz_Right.Modify(oRight);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    Parameters.biz_Right.Add(oRight);
                }
                catch (Exception ex)//新加入权限失败
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens the selector seeded with the current ID list, and writes the result back only when
        /// the selector returns OK.
        /// </summary>
        private void btn_关键功能ID设置_Click(object sender, EventArgs e)
        {
            try
            {
                FrmD_关联功能ID dlg = new FrmD_关联功能ID();
                dlg.ids = txt_关联功能ID.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                    txt_关联功能ID.Text = dlg.ids;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// DialogResult.OK is set only when SaveAll completes without throwing; otherwise the
        /// message is shown and the form stays open.
        /// </summary>
        private void btn_保存_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAll(str_Operate );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message );
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_取消_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Builds a WHERE clause on category and name, doubling single quotes in both values. For
        /// example, a name of O'Neil becomes 'O''Neil'. Any non-null DataSet from SelectByTypeName
        /// counts as a duplicate.
        /// </summary>
        private bool Is_权限重复()
        {
            string strWhere = "";
            DataSet ds = null;
            string[] strWheres = new string[5];
            strWheres[0] = " where 权限类别='";
            strWheres[1] = cb_权限类别.Text.Replace("'", "''");
            strWheres[2] = "' and 业务权限名称='";
            strWheres[3] = txt_业务权限名称.Text.Replace("'", "''");
            strWheres[4] = "'";
            strWhere = string.Concat(strWheres);

            Parameters.db_Right olddb = new Parameters.db_Right();//获得权限类别的对象
            ds = olddb.SelectByTypeName(strWhere);
            if (ds == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Runs when the description control loads. For menus that are top-level or being modified,
        /// the balloon shows the stored description if it has at least 8 characters, and a hint
        /// otherwise.
        /// </summary>
        private void txt_功能说明_Load(object sender, EventArgs e)
        {
            if (oRight.权限类别 == "菜单" && (oRight.上级菜单ID == 0 || str_Operate == Constant.常_修改))
            {
                if (oRight.功能说明.Length >= 8)
                {
                    balloonTipBase.SetBalloonText(txt_功能说明, oRight.功能说明);
                }
                else
                {
                    balloonTipBase.SetBalloonText(txt_功能说明, "请填写有意义的英文名");
                }
            }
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
        /// Builds and positions all controls. Apart from the ID, category, parent ID and the save
        /// and cancel buttons, most inputs start hidden, and Do_Load reveals the set for the
        /// current case. The category and window-limit combos are drop-down lists, while the button
        /// style and category combos accept free text.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_权限ID = new Frame.MyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_权限类别 = new System.Windows.Forms.ComboBox();
            this.txt_上级菜单ID = new Frame.MyTextBox();
            this.txt_菜单标题 = new Frame.MyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_多窗口限制 = new System.Windows.Forms.ComboBox();
            this.txt_菜单层次 = new Frame.MyTextBox();
            this.txt_菜单显示顺序 = new Frame.MyTextBox();
            this.txt_按钮坐标X = new Frame.MyTextBox();
            this.txt_按钮坐标Y = new Frame.MyTextBox();
            this.txt_按钮图片 = new Frame.MyTextBox();
            this.chk_显示菜单 = new System.Windows.Forms.CheckBox();
            this.chk_显示按钮 = new System.Windows.Forms.CheckBox();
            this.chk_使用模式窗口 = new System.Windows.Forms.CheckBox();
            this.chk_使用MDI窗口 = new System.Windows.Forms.CheckBox();
            this.txt_功能说明 = new Frame.MyTextBox();
            this.txt_系统功能 = new Frame.MyTextBox();
            this.txt_附加信息 = new Frame.MyTextBox();
            this.txt_DLL名称 = new Frame.MyTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_程序访问名称 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_关联功能ID = new System.Windows.Forms.TextBox();
            this.btn_关键功能ID设置 = new DevComponents.DotNetBar.ButtonX();
            this.btn_保存 = new DevComponents.DotNetBar.ButtonX();
            this.btn_取消 = new DevComponents.DotNetBar.ButtonX();
            this.txt_业务权限名称 = new Frame.MyTextBox();
            this.cb_按钮样式 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_按钮分类 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(584, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(494, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(584, 40);
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.cb_按钮分类);
            this.panel_Main.Controls.Add(this.label6);
            this.panel_Main.Controls.Add(this.cb_按钮样式);
            this.panel_Main.Controls.Add(this.label5);
            this.panel_Main.Controls.Add(this.txt_业务权限名称);
            this.panel_Main.Controls.Add(this.btn_取消);
            this.panel_Main.Controls.Add(this.btn_保存);
            this.panel_Main.Controls.Add(this.btn_关键功能ID设置);
            this.panel_Main.Controls.Add(this.txt_关联功能ID);
            this.panel_Main.Controls.Add(this.label4);
            this.panel_Main.Controls.Add(this.txt_程序访问名称);
            this.panel_Main.Controls.Add(this.label3);
            this.panel_Main.Controls.Add(this.txt_DLL名称);
            this.panel_Main.Controls.Add(this.txt_附加信息);
            this.panel_Main.Controls.Add(this.txt_系统功能);
            this.panel_Main.Controls.Add(this.txt_功能说明);
            this.panel_Main.Controls.Add(this.chk_使用MDI窗口);
            this.panel_Main.Controls.Add(this.chk_使用模式窗口);
            this.panel_Main.Controls.Add(this.chk_显示按钮);
            this.panel_Main.Controls.Add(this.chk_显示菜单);
            this.panel_Main.Controls.Add(this.txt_按钮图片);
            this.panel_Main.Controls.Add(this.txt_按钮坐标Y);
            this.panel_Main.Controls.Add(this.txt_按钮坐标X);
            this.panel_Main.Controls.Add(this.txt_菜单显示顺序);
            this.panel_Main.Controls.Add(this.txt_菜单层次);
            this.panel_Main.Controls.Add(this.cb_多窗口限制);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.txt_菜单标题);
            this.panel_Main.Controls.Add(this.txt_上级菜单ID);
            this.panel_Main.Controls.Add(this.cb_权限类别);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.txt_权限ID);
            this.panel_Main.Size = new System.Drawing.Size(584, 477);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // txt_权限ID
            // 
            this.txt_权限ID.BackColor = System.Drawing.Color.Transparent;
            this.txt_权限ID.Caption = "权限ID";
            this.txt_权限ID.Location = new System.Drawing.Point(17, 30);
            this.txt_权限ID.Name = "txt_权限ID";
            this.txt_权限ID.ReadOnly = false;
            this.txt_权限ID.Size = new System.Drawing.Size(258, 23);
            this.txt_权限ID.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "权限类别";
            // 
            // cb_权限类别
            // 
            this.cb_权限类别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_权限类别.FormattingEnabled = true;
            this.cb_权限类别.Items.AddRange(new object[] {
            "菜单",
            "按钮",
            "业务权限"});
            this.cb_权限类别.Location = new System.Drawing.Point(121, 59);
            this.cb_权限类别.Name = "cb_权限类别";
            this.cb_权限类别.Size = new System.Drawing.Size(154, 22);
            this.cb_权限类别.TabIndex = 2;
            // 
            // txt_上级菜单ID
            // 
            this.txt_上级菜单ID.BackColor = System.Drawing.Color.Transparent;
            this.txt_上级菜单ID.Caption = "上级菜单ID";
            this.txt_上级菜单ID.Location = new System.Drawing.Point(296, 30);
            this.txt_上级菜单ID.Name = "txt_上级菜单ID";
            this.txt_上级菜单ID.ReadOnly = false;
            this.txt_上级菜单ID.Size = new System.Drawing.Size(258, 23);
            this.txt_上级菜单ID.TabIndex = 3;
            // 
            // txt_菜单标题
            // 
            this.txt_菜单标题.BackColor = System.Drawing.Color.Transparent;
            this.txt_菜单标题.Caption = "菜单标题";
            this.txt_菜单标题.Location = new System.Drawing.Point(17, 88);
            this.txt_菜单标题.Name = "txt_菜单标题";
            this.txt_菜单标题.ReadOnly = false;
            this.txt_菜单标题.Size = new System.Drawing.Size(258, 23);
            this.txt_菜单标题.TabIndex = 4;
            this.txt_菜单标题.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(317, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "多窗口限制";
            this.label2.Visible = false;
            // 
            // cb_多窗口限制
            // 
            this.cb_多窗口限制.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_多窗口限制.FormattingEnabled = true;
            this.cb_多窗口限制.Items.AddRange(new object[] {
            "不限制",
            "单窗口",
            "多窗口"});
            this.cb_多窗口限制.Location = new System.Drawing.Point(400, 59);
            this.cb_多窗口限制.Name = "cb_多窗口限制";
            this.cb_多窗口限制.Size = new System.Drawing.Size(154, 22);
            this.cb_多窗口限制.TabIndex = 6;
            this.cb_多窗口限制.Visible = false;
            // 
            // txt_菜单层次
            // 
            this.txt_菜单层次.BackColor = System.Drawing.Color.Transparent;
            this.txt_菜单层次.Caption = "菜单层次";
            this.txt_菜单层次.Location = new System.Drawing.Point(17, 145);
            this.txt_菜单层次.Name = "txt_菜单层次";
            this.txt_菜单层次.ReadOnly = false;
            this.txt_菜单层次.Size = new System.Drawing.Size(258, 23);
            this.txt_菜单层次.TabIndex = 7;
            this.txt_菜单层次.Visible = false;
            // 
            // txt_菜单显示顺序
            // 
            this.txt_菜单显示顺序.BackColor = System.Drawing.Color.Transparent;
            this.txt_菜单显示顺序.Caption = "菜单显示顺序";
            this.txt_菜单显示顺序.Location = new System.Drawing.Point(17, 118);
            this.txt_菜单显示顺序.Name = "txt_菜单显示顺序";
            this.txt_菜单显示顺序.ReadOnly = false;
            this.txt_菜单显示顺序.Size = new System.Drawing.Size(258, 23);
            this.txt_菜单显示顺序.TabIndex = 8;
            this.txt_菜单显示顺序.Visible = false;
            // 
            // txt_按钮坐标X
            // 
            this.txt_按钮坐标X.BackColor = System.Drawing.Color.Transparent;
            this.txt_按钮坐标X.Caption = "按钮坐标_X";
            this.txt_按钮坐标X.Location = new System.Drawing.Point(296, 88);
            this.txt_按钮坐标X.Name = "txt_按钮坐标X";
            this.txt_按钮坐标X.ReadOnly = false;
            this.txt_按钮坐标X.Size = new System.Drawing.Size(258, 23);
            this.txt_按钮坐标X.TabIndex = 9;
            this.txt_按钮坐标X.Visible = false;
            // 
            // txt_按钮坐标Y
            // 
            this.txt_按钮坐标Y.BackColor = System.Drawing.Color.Transparent;
            this.txt_按钮坐标Y.Caption = "按钮坐标_Y";
            this.txt_按钮坐标Y.Location = new System.Drawing.Point(296, 117);
            this.txt_按钮坐标Y.Name = "txt_按钮坐标Y";
            this.txt_按钮坐标Y.ReadOnly = false;
            this.txt_按钮坐标Y.Size = new System.Drawing.Size(258, 23);
            this.txt_按钮坐标Y.TabIndex = 10;
            this.txt_按钮坐标Y.Visible = false;
            // 
            // txt_按钮图片
            // 
            this.txt_按钮图片.BackColor = System.Drawing.Color.Transparent;
            this.txt_按钮图片.Caption = "按钮图片";
            this.txt_按钮图片.Location = new System.Drawing.Point(17, 174);
            this.txt_按钮图片.Name = "txt_按钮图片";
            this.txt_按钮图片.ReadOnly = false;
            this.txt_按钮图片.Size = new System.Drawing.Size(258, 23);
            this.txt_按钮图片.TabIndex = 11;
            this.txt_按钮图片.Visible = false;
            // 
            // chk_显示菜单
            // 
            this.chk_显示菜单.AutoSize = true;
            this.chk_显示菜单.Location = new System.Drawing.Point(121, 347);
            this.chk_显示菜单.Name = "chk_显示菜单";
            this.chk_显示菜单.Size = new System.Drawing.Size(82, 18);
            this.chk_显示菜单.TabIndex = 12;
            this.chk_显示菜单.Text = "显示菜单";
            this.chk_显示菜单.UseVisualStyleBackColor = true;
            this.chk_显示菜单.Visible = false;
            // 
            // chk_显示按钮
            // 
            this.chk_显示按钮.AutoSize = true;
            this.chk_显示按钮.Location = new System.Drawing.Point(121, 375);
            this.chk_显示按钮.Name = "chk_显示按钮";
            this.chk_显示按钮.Size = new System.Drawing.Size(82, 18);
            this.chk_显示按钮.TabIndex = 13;
            this.chk_显示按钮.Text = "显示按钮";
            this.chk_显示按钮.UseVisualStyleBackColor = true;
            this.chk_显示按钮.Visible = false;
            // 
            // chk_使用模式窗口
            // 
            this.chk_使用模式窗口.AutoSize = true;
            this.chk_使用模式窗口.Location = new System.Drawing.Point(296, 347);
            this.chk_使用模式窗口.Name = "chk_使用模式窗口";
            this.chk_使用模式窗口.Size = new System.Drawing.Size(110, 18);
            this.chk_使用模式窗口.TabIndex = 14;
            this.chk_使用模式窗口.Text = "使用模式窗口";
            this.chk_使用模式窗口.UseVisualStyleBackColor = true;
            this.chk_使用模式窗口.Visible = false;
            // 
            // chk_使用MDI窗口
            // 
            this.chk_使用MDI窗口.AutoSize = true;
            this.chk_使用MDI窗口.Location = new System.Drawing.Point(296, 376);
            this.chk_使用MDI窗口.Name = "chk_使用MDI窗口";
            this.chk_使用MDI窗口.Size = new System.Drawing.Size(103, 18);
            this.chk_使用MDI窗口.TabIndex = 15;
            this.chk_使用MDI窗口.Text = "使用MDI窗口";
            this.chk_使用MDI窗口.UseVisualStyleBackColor = true;
            this.chk_使用MDI窗口.Visible = false;
            // 
            // txt_功能说明
            // 
            this.txt_功能说明.BackColor = System.Drawing.Color.Transparent;
            this.balloonTipBase.SetBalloonCaption(this.txt_功能说明, null);
            this.txt_功能说明.Caption = "功能说明";
            this.txt_功能说明.Location = new System.Drawing.Point(17, 288);
            this.txt_功能说明.Name = "txt_功能说明";
            this.txt_功能说明.ReadOnly = false;
            this.txt_功能说明.Size = new System.Drawing.Size(537, 23);
            this.txt_功能说明.TabIndex = 16;
            this.txt_功能说明.Visible = false;
            this.txt_功能说明.Load += new System.EventHandler(this.txt_功能说明_Load);
            // 
            // txt_系统功能
            // 
            this.txt_系统功能.BackColor = System.Drawing.Color.Transparent;
            this.txt_系统功能.Caption = "系统功能";
            this.txt_系统功能.Location = new System.Drawing.Point(296, 146);
            this.txt_系统功能.Name = "txt_系统功能";
            this.txt_系统功能.ReadOnly = false;
            this.txt_系统功能.Size = new System.Drawing.Size(258, 23);
            this.txt_系统功能.TabIndex = 17;
            this.txt_系统功能.Visible = false;
            // 
            // txt_附加信息
            // 
            this.txt_附加信息.BackColor = System.Drawing.Color.Transparent;
            this.txt_附加信息.Caption = "附加信息";
            this.txt_附加信息.Location = new System.Drawing.Point(296, 203);
            this.txt_附加信息.Name = "txt_附加信息";
            this.txt_附加信息.ReadOnly = false;
            this.txt_附加信息.Size = new System.Drawing.Size(258, 23);
            this.txt_附加信息.TabIndex = 18;
            this.txt_附加信息.Visible = false;
            // 
            // txt_DLL名称
            // 
            this.txt_DLL名称.BackColor = System.Drawing.Color.Transparent;
            this.txt_DLL名称.Caption = "DLL名称";
            this.txt_DLL名称.Location = new System.Drawing.Point(17, 231);
            this.txt_DLL名称.Name = "txt_DLL名称";
            this.txt_DLL名称.ReadOnly = false;
            this.txt_DLL名称.Size = new System.Drawing.Size(258, 23);
            this.txt_DLL名称.TabIndex = 19;
            this.txt_DLL名称.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 20;
            this.label3.Text = "程序访问名称";
            this.label3.Visible = false;
            // 
            // txt_程序访问名称
            // 
            this.txt_程序访问名称.Location = new System.Drawing.Point(121, 259);
            this.txt_程序访问名称.Name = "txt_程序访问名称";
            this.txt_程序访问名称.Size = new System.Drawing.Size(433, 23);
            this.txt_程序访问名称.TabIndex = 21;
            this.txt_程序访问名称.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 320);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 22;
            this.label4.Text = "关联功能ID";
            this.label4.Visible = false;
            // 
            // txt_关联功能ID
            // 
            this.txt_关联功能ID.Location = new System.Drawing.Point(121, 317);
            this.txt_关联功能ID.Name = "txt_关联功能ID";
            this.txt_关联功能ID.Size = new System.Drawing.Size(381, 23);
            this.txt_关联功能ID.TabIndex = 23;
            this.txt_关联功能ID.Visible = false;
            // 
            // btn_关键功能ID设置
            // 
            this.btn_关键功能ID设置.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_关键功能ID设置.BackColor = System.Drawing.SystemColors.Control;
            this.btn_关键功能ID设置.Location = new System.Drawing.Point(508, 317);
            this.btn_关键功能ID设置.Name = "btn_关键功能ID设置";
            this.btn_关键功能ID设置.Size = new System.Drawing.Size(46, 25);
            this.btn_关键功能ID设置.TabIndex = 26;
            this.btn_关键功能ID设置.Text = "...";
            this.btn_关键功能ID设置.Visible = false;
            this.btn_关键功能ID设置.Click += new System.EventHandler(this.btn_关键功能ID设置_Click);
            // 
            // btn_保存
            // 
            this.btn_保存.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_保存.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_保存.BackColor = System.Drawing.SystemColors.Control;
            this.btn_保存.Location = new System.Drawing.Point(370, 435);
            this.btn_保存.Name = "btn_保存";
            this.btn_保存.Size = new System.Drawing.Size(100, 30);
            this.btn_保存.TabIndex = 27;
            this.btn_保存.Text = "保存";
            this.btn_保存.Click += new System.EventHandler(this.btn_保存_Click);
            // 
            // btn_取消
            // 
            this.btn_取消.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_取消.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_取消.BackColor = System.Drawing.SystemColors.Control;
            this.btn_取消.Location = new System.Drawing.Point(475, 435);
            this.btn_取消.Name = "btn_取消";
            this.btn_取消.Size = new System.Drawing.Size(100, 30);
            this.btn_取消.TabIndex = 28;
            this.btn_取消.Text = "取消";
            this.btn_取消.Click += new System.EventHandler(this.btn_取消_Click);
            // 
            // txt_业务权限名称
            // 
            this.txt_业务权限名称.BackColor = System.Drawing.Color.Transparent;
            this.txt_业务权限名称.Caption = "业务权限名称";
            this.txt_业务权限名称.Location = new System.Drawing.Point(17, 87);
            this.txt_业务权限名称.Name = "txt_业务权限名称";
            this.txt_业务权限名称.ReadOnly = false;
            this.txt_业务权限名称.Size = new System.Drawing.Size(258, 23);
            this.txt_业务权限名称.TabIndex = 29;
            this.txt_业务权限名称.Visible = false;
            // 
            // cb_按钮样式
            // 
            this.cb_按钮样式.FormattingEnabled = true;
            this.cb_按钮样式.Items.AddRange(new object[] {
            "大图标",
            "小图标",
            "仅文字"});
            this.cb_按钮样式.Location = new System.Drawing.Point(400, 175);
            this.cb_按钮样式.Name = "cb_按钮样式";
            this.cb_按钮样式.Size = new System.Drawing.Size(154, 22);
            this.cb_按钮样式.TabIndex = 31;
            this.cb_按钮样式.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(331, 178);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 30;
            this.label5.Text = "按钮样式";
            this.label5.Visible = false;
            // 
            // cb_按钮分类
            // 
            this.cb_按钮分类.FormattingEnabled = true;
            this.cb_按钮分类.Items.AddRange(new object[] {
            "常用按钮"});
            this.cb_按钮分类.Location = new System.Drawing.Point(121, 203);
            this.cb_按钮分类.Name = "cb_按钮分类";
            this.cb_按钮分类.Size = new System.Drawing.Size(154, 22);
            this.cb_按钮分类.TabIndex = 33;
            this.cb_按钮分类.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 206);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 32;
            this.label6.Text = "按钮分类";
            this.label6.Visible = false;
            // 
            // Frm_RightManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 517);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_RightManage";
            this.Text = "权限设置";
            this.Load += new System.EventHandler(this.Frm_RightManage_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
