/*
 * A dialog for adding a goods category or renaming an existing one. Before showing it, the caller
 * sets _isNew and either _ParentType (new) or _EditTypeID (edit). Load fills in the caption and
 * fields. OK checks that the name is non-empty and not a duplicate, then builds or reloads an
 * o_GoodsType into _oGoodsType. The dialog writes nothing back itself; the caller reads
 * _oGoodsType after a DialogResult.OK.
 */
using System;
using System.Drawing;
using Frame;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;

namespace Common
{
    public class FrmD_GoodType : FrmBaseDialog
    {
        /// <summary>
        /// Chooses between the add and edit branches in both Load and btn_Ok_Click.
        /// </summary>
        public bool _isNew = true;//是否新增
        public int _EditTypeID = 0;//编辑类型编号
        /// <summary>
        /// Null means a top-level category, stored with 上级ID 0.
        /// </summary>
        public o_GoodsType _ParentType = null;//上级类型
        /// <summary>
        /// Filled by btn_Ok_Click.
        /// </summary>
        public o_GoodsType _oGoodsType = null;//物品类型对象

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_名称;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_编号;

        public FrmD_GoodType()
        {
            InitializeComponent();
        }

        private void FrmI_GoodType_Load(object sender, EventArgs e)
        {
            if (_isNew)
            {
                this.lb_Caption.Text = "新增分类";
                // Placeholder only; the real number is generated when OK is pressed.
                txt_编号.Text = "系统自动生成";
            }
            else
            {
                this.lb_Caption.Text = "修改分类";
                // If the record is not found, both text boxes stay empty.
                o_GoodsType oGoodsType = (o_GoodsType)biz_GoodsType.Query_oByID(_EditTypeID.ToString());
                if (oGoodsType != null)
                {
                    txt_名称.Text = oGoodsType.名称;

                    txt_编号.Text = oGoodsType.分类编号;
                }
            }
            this.txt_名称.Focus();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Whitespace-only names are rejected, but the untrimmed text is what gets stored.
            if (txt_名称.Text.Trim() == "")
            {
                MessageBox.Show("名称 不能为空。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            o_GoodsType oGoodsType = null;

            if (_isNew)
            {
                oGoodsType = new o_GoodsType();
                oGoodsType.上级ID = _ParentType == null ? 0 : _ParentType.分类ID;
                oGoodsType.名称 = txt_名称.Text;

                if (biz_GoodsType.is名称重复(oGoodsType))
                {
                    MessageBox.Show("名称 已存在，请重新输入。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txt_名称.Focus();
                    return;
                }

                string 编号 = new db_GoodsType().Get新编号(_ParentType);
                // "-1" is the failure value from Get新编号; the dialog stays open.
                if (编号 == "-1")
                {
                    MessageBox.Show("获取新编号失败，程序将退出。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.btn_Ok.Focus();
                    return;
                }
                else
                {
                    oGoodsType.分类编号 = 编号;

                    // Takes the highest 序号 plus one, e.g. last 7 gives 8; an empty table gives 1.
                    o_GoodsType o最后 = (o_GoodsType)biz_GoodsType.Query_oByCond("1=1 order by 序号 desc");
                    if (o最后 == null)
                        oGoodsType.序号 = 1;
                    else
                        oGoodsType.序号 = o最后.序号 + 1;

                    _oGoodsType = oGoodsType;
                }
            }
            else
            {
                // Reloads the stored record rather than building a new one, so only 名称 changes.
                _oGoodsType = (o_GoodsType)biz_GoodsType.Query_oByID(_EditTypeID.ToString());
                if (_oGoodsType == null)
                {
                    System.Windows.Forms.MessageBox.Show("未指定编辑的分类类别！");
                    return;
                }

                _oGoodsType.名称 = txt_名称.Text;

                if (biz_GoodsType.is名称重复(_oGoodsType))
                {
                    MessageBox.Show("名称 已存在，请重新输入。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txt_名称.Focus();
                    return;
                }
            }
            // Closes the modal dialog; the early returns above leave it open because btn_Ok's own
            // DialogResult is None.
            this.DialogResult = DialogResult.OK;
        }

        private void FrmD_GoodType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview lets the form see Escape even while a text box has focus.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void FrmD_GoodType_Shown(object sender, EventArgs e)
        {
            // Focus is set again once the form is visible, since the call in Load may not take
            // effect.
            this.txt_名称.Focus();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_名称 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_编号 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 142);
            this.panel_Bottom.Size = new System.Drawing.Size(363, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(122, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(363, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(353, 0);
            this.panel_Close.Size = new System.Drawing.Size(10, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new System.Drawing.Size(2, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(363, 40);
            this.lb_Caption.Text = "物品分类";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.txt_编号);
            this.panel_Main.Controls.Add(this.txt_名称);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Size = new System.Drawing.Size(363, 186);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.label1, 0);
            this.panel_Main.Controls.SetChildIndex(this.label2, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_名称, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_编号, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "编号：";
            // 
            // txt_名称
            // 
            this.txt_名称.Border.Class = "TextBoxBorder";
            this.txt_名称.FocusHighlightEnabled = true;
            this.txt_名称.Location = new System.Drawing.Point(53, 22);
            this.txt_名称.MaxLength = 50;
            this.txt_名称.Name = "txt_名称";
            this.txt_名称.Size = new System.Drawing.Size(265, 23);
            this.txt_名称.TabIndex = 7;
            // 
            // txt_编号
            // 
            this.txt_编号.Border.Class = "TextBoxBorder";
            this.txt_编号.Location = new System.Drawing.Point(53, 59);
            this.txt_编号.Name = "txt_编号";
            this.txt_编号.ReadOnly = true;
            this.txt_编号.Size = new System.Drawing.Size(265, 23);
            this.txt_编号.TabIndex = 8;
            // 
            // FrmD_GoodType
            // 
            this.ClientSize = new System.Drawing.Size(363, 226);
            this.KeyPreview = true;
            this.Name = "FrmD_GoodType";
            this.Text = "物品分类";
            this.Load += new System.EventHandler(this.FrmI_GoodType_Load);
            this.Shown += new System.EventHandler(this.FrmD_GoodType_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmD_GoodType_KeyDown);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
