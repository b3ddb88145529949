/*
 * Lets the user choose which import fields are used to detect duplicate rows, and whether pinyin
 * codes are generated automatically. On load, the checked list is filled from the Type_导入字段 enum
 * query and a fixed set of positions is pre-checked. On OK, the display texts of the checked items
 * are joined into a comma-separated string, and the checkbox state is copied into public fields
 * that the caller reads afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using System.Data.Common;


namespace ItemsSetting
{
    /// <summary>
    /// 载入窗体
    /// </summary>
    public class FrmD_LoadExcel_防重复字段 : Frame.FrmBaseDialog
    {
        #region 属性
        /// <summary>
        /// Comma-separated display texts of the checked fields. It stays empty until OK succeeds.
        /// </summary>
        public string _str_字段列表;
        public bool _Is_自动生成拼音码;

        #endregion

        /// <summary>
        /// 载入
        /// </summary>
        public FrmD_LoadExcel_防重复字段()
        {
            InitializeComponent();
            _height_缩放值 = 160;

            _str_字段列表 = "";
            _Is_自动生成拼音码 = true;
        }
         
        /// <summary>
        /// 载入窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmD_LoadExcel_防重复字段_Load(object sender, EventArgs e)
        {
            #region 绑定字段列表
            // The list is bound only when the query returns a result.
            os_Enum os = (os_Enum)biz_Enum.QueryAll(typeof(Type_导入字段));
            if (os != null)
            {
                list_字段列表.DataSource = os.objs;

                list_字段列表.DisplayMember = "DisplayMember";
                list_字段列表.ValueMember = "SelectedValue";

                // Setting the selection can raise SelectedValueChanged, but that handler acts only
                // on the entry whose value is 7.
                list_字段列表.SelectedIndex = 0;
            }
            #endregion

            #region 默认勾选项
            // Defaults are chosen by list position, so they depend on the order in which the query
            // returns the enum items.
            list_字段列表.SetItemChecked(0, true);
            list_字段列表.SetItemChecked(1, true);
            list_字段列表.SetItemChecked(3, true);
            list_字段列表.SetItemChecked(2, true);
            list_字段列表.SetItemChecked(6, true);
            list_字段列表.SetItemChecked(7, true);
            #endregion
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            #region 取选择项
            // Reset before rebuilding so that a second OK click does not append to the previous
            // result.
            _str_字段列表 = "";
            foreach (object obj in list_字段列表.CheckedItems)
            {
                // Each text is prefixed with a comma; checking A and B gives ",A,B".
                _str_字段列表 = (_str_字段列表 + "," + list_字段列表.GetItemText(obj));
            }
            #endregion

            #region 判断选择项
            if (_str_字段列表 == "")
            {
                MessageBox.Show("请先选择重复判断的字段！！！");
                list_字段列表.Focus();
                // Clearing DialogResult keeps the dialog open so the user can choose again.
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion

            #region 保存设置
            _Is_自动生成拼音码 = chk_自动生成拼音码.Checked;

            // Strips the leading comma, turning ",A,B" into "A,B".
            _str_字段列表 = _str_字段列表.Trim(new char[] { ',' });
            #endregion
        }

        /// <summary>
        /// 改变选择项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void list_字段列表_SelectedValueChanged(object sender, EventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            o_Enum os = (o_Enum)clb.SelectedItem;
            // Every other selection is ignored.
            if (os.SelectedValue != 7)
                return;

            #region 判断是否已选择商家编码
            bool bl_Is_Item = false;
            foreach (object obj in list_字段列表.CheckedItems)
            {
                // Matches by comparing each checked item's display text with the enum member name.
                if (list_字段列表.GetItemText(obj) == Type_导入字段.商家编码.ToString())
                {
                    bl_Is_Item = true;
                }
            }
            if (bl_Is_Item == true)
                return;
            #endregion

            #region 设置商家编码
            // Checks the item at position 7 and explains why, because this field cannot be
            // generated automatically.
            list_字段列表.SetItemChecked(7, true);

            MessageBox.Show("商家编码不能自动生成,请先按商家编码进行设置！");
            #endregion
        }

        #region protected override void Dispose(bool disposing)---释放资源

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.list_字段列表 = new System.Windows.Forms.CheckedListBox();
            this.lb_说明 = new System.Windows.Forms.Label();
            this.chk_自动生成拼音码 = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 227);
            this.panel_Bottom.Size = new System.Drawing.Size(415, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(174, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(415, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(325, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(415, 40);
            this.lb_Caption.Text = "";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.label32);
            this.panel_Main.Controls.Add(this.chk_自动生成拼音码);
            this.panel_Main.Controls.Add(this.lb_说明);
            this.panel_Main.Controls.Add(this.list_字段列表);
            this.panel_Main.Size = new System.Drawing.Size(415, 271);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.list_字段列表, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_说明, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_自动生成拼音码, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.label32, 0);
            // 
            // list_字段列表
            // 
            this.list_字段列表.CheckOnClick = true;
            this.list_字段列表.FormattingEnabled = true;
            this.list_字段列表.Location = new System.Drawing.Point(70, 55);
            this.list_字段列表.Name = "list_字段列表";
            this.list_字段列表.Size = new System.Drawing.Size(284, 148);
            this.list_字段列表.TabIndex = 6;
            this.list_字段列表.SelectedValueChanged += new System.EventHandler(this.list_字段列表_SelectedValueChanged);
            // 
            // lb_说明
            // 
            this.lb_说明.Location = new System.Drawing.Point(67, 33);
            this.lb_说明.Name = "lb_说明";
            this.lb_说明.Size = new System.Drawing.Size(353, 22);
            this.lb_说明.TabIndex = 7;
            this.lb_说明.Text = "注意:请一定要先看1-> 2->3";
            this.lb_说明.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chk_自动生成拼音码
            // 
            this.chk_自动生成拼音码.AutoSize = true;
            this.chk_自动生成拼音码.Checked = true;
            this.chk_自动生成拼音码.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_自动生成拼音码.Location = new System.Drawing.Point(51, 12);
            this.chk_自动生成拼音码.Name = "chk_自动生成拼音码";
            this.chk_自动生成拼音码.Size = new System.Drawing.Size(124, 18);
            this.chk_自动生成拼音码.TabIndex = 8;
            this.chk_自动生成拼音码.Text = "自动生成拼音码";
            this.chk_自动生成拼音码.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.ForeColor = System.Drawing.Color.Gray;
            this.label32.Location = new System.Drawing.Point(68, 207);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(329, 12);
            this.label32.TabIndex = 101;
            this.label32.Text = "注意:如果导入模板有修改，请勾选取消自动生成拼音码。";
            // 
            // FrmD_LoadExcel_防重复字段
            // 
            this.ClientSize = new System.Drawing.Size(415, 311);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Name = "FrmD_LoadExcel_防重复字段";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmD_LoadExcel_防重复字段_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        #region 参数变量
        private int _height_缩放值;
        private IContainer components;
        private CheckedListBox list_字段列表;
        private Label lb_说明;
        private CheckBox chk_自动生成拼音码;
        private Label label32;
        #endregion



    }
}
