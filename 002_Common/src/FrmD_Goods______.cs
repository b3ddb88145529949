/*
 * Assigns barcodes in bulk to goods, either to every stored good or to the list the caller passed
 * in, optionally only those whose barcode is blank. On OK, the dialog collects the target goods
 * and picks a starting sequence number. It checks that the last number still fits the digit count
 * of the goods barcode rule. It then numbers each good in turn and saves all barcodes in one call,
 * and it closes only if that save succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Common
{
    public class FrmD_Goods条码批量生成 : FrmBaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_商品范围;
        private DevComponents.Editors.ComboItem cbi_所有商品;
        private DevComponents.Editors.ComboItem cbi_当前显示;
        private System.Windows.Forms.CheckBox chk_条码;

        /// <summary>
        /// Source for the "当前显示" range; the caller must fill it before OK is pressed with that
        /// range selected.
        /// </summary>
        public List<Parameters.o_Goods> list_goods;
        public FrmD_Goods条码批量生成()
        {
            InitializeComponent();
        }
        private void FrmD_Goods条码批量生成_Load(object sender, EventArgs e)
        {
            // Index 0 is "所有商品", the first item added in InitializeComponent.
            cb_商品范围.SelectedIndex =0;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            o_Goods[] oarr = get要生成条码商品();
            if (oarr == null || oarr.Length == 0)
            {
                MessageBox.Show("本次生成条码数为0，请取消更改条码规则或更改生成条码范围后再进行批量生成！");
                return;
            }
            int num = getStartNumber();
            // Last number this run will use, e.g. start 42 with 5 goods gives 46, which must still
            // fit the rule's digits.
            int num2 = num - 1 + oarr.Length;
            if (Biz_Goods条码规则.is验证数字位数(num2,Biz_Goods条码规则.get_商品规则()))
            {
                foreach (o_Goods o in oarr)
                {
                    // In multi-code mode each barcode is wrapped in commas, so the stored field
                    // holds a comma-delimited list with one entry.
                    if (global_Set.UseMultiCode == 1)
                    {
                        // num++ hands out consecutive numbers in array order, so the order of oarr
                        // decides who gets which barcode.
                        o.条码 = "," + Biz_Goods条码规则.get_条码(Biz_Goods条码规则.get_商品规则(), num++) + ",";
                    }
                    else
                    {
                        o.条码 = Biz_Goods条码规则.get_条码(Biz_Goods条码规则.get_商品规则(), num++);
                    }
                }
                if (Parameters.biz_Goods.modify条码ById(oarr))
                {
                    MessageBox.Show(oarr.Length + "条码批量生成成功！");
                    // Setting DialogResult closes the modal dialog; on failure it is set to None
                    // so the dialog stays open.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                    MessageBox.Show("条码批量生成失败！");
                }
            }
            else
            {
                MessageBox.Show("当前编条码规则下，商品无法生成条码，请修改商品编码规则或通过系统→系统设置，调整编码规则！");
            }
        }

        /// <summary>
        /// Restarts at 1 only for all goods with blank-only ticked; otherwise continues from the
        /// number in the first row's barcode, e.g. 41 gives 42.
        /// </summary>
        private int getStartNumber()
        {
            int num = -1;
            if (cb_商品范围.SelectedItem.ToString() == "所有商品")
            {
                if (chk_条码.Checked)
                {
                    num = 1;
                }
            }
            if (num == -1)
            {
                num = 1;
                string s=Biz_Goods条码规则.getTodaySqlWhere(Biz_Goods条码规则.get_商品规则());
                DataSet dataSet=null;
                Parameters.db_Goods db_Goods=new db_Goods();
                dataSet = db_Goods.SelectByCond(s);
                if (dataSet != null)
                {
                    // Extracts the numeric part of the stored barcode under the current goods rule
                    // before incrementing it.
                    int i = DataType.strToInt(Biz_Goods条码规则.get_数字(dataSet.Tables[0].Rows[0]["条码"].ToString(), 
                        Biz_Goods条码规则.get_商品规则()));
                    i++;
                    num = i;
                }
            }
            return num;
        }

        private o_Goods[] get要生成条码商品()
        {
            o_Goods[] oarr = null;
            if (cb_商品范围.SelectedItem.ToString() == "当前显示")
            {
                if (chk_条码.Checked)
                {
                    List<o_Goods> list = new List<o_Goods>();
                    foreach (o_Goods o_Goods in list_goods)
                    {
                        // Goods whose barcode is blank or "无" count as having no barcode.
                        if (o_Goods.条码.Trim() == "" || o_Goods.条码.Trim() == "无")
                        {
                            list.Add(o_Goods);
                        }
                    }
                    oarr = list.ToArray();
                }
                else
                {
                    oarr = list_goods.ToArray();
                }
            }
            if (cb_商品范围.SelectedItem.ToString() == "所有商品")
            {
                string text = "";
                // The ticked box sends an empty condition to QueryBy条码. Unticked, it sends "1=1" (all rows).
                if (!chk_条码.Checked)
                {
                    text = "1=1";
                }
                os_Goods os_Goods = Parameters.biz_Goods.QueryBy条码(text);
                if (os_Goods == null)
                {
                    // A null query result passes null back, which btn_Ok_Click reports as zero
                    // barcodes to generate.
                    return null;
                }
                oarr = os_Goods.objs;
            }
            return oarr;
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
            this.label2 = new System.Windows.Forms.Label();
            this.cb_商品范围 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbi_所有商品 = new DevComponents.Editors.ComboItem();
            this.cbi_当前显示 = new DevComponents.Editors.ComboItem();
            this.chk_条码 = new System.Windows.Forms.CheckBox();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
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
            this.panel_Bottom.Location = new System.Drawing.Point(0, 95);
            this.panel_Bottom.Size = new System.Drawing.Size(431, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(190, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(431, 40);
            this.lb_Caption.Text = "商品条码批量生成";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(334, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(431, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.chk_条码);
            this.panel_Main.Controls.Add(this.cb_商品范围);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Size = new System.Drawing.Size(431, 139);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.label2, 0);
            this.panel_Main.Controls.SetChildIndex(this.cb_商品范围, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_条码, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 29;
            this.label2.Text = "商品范围：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_商品范围
            // 
            this.cb_商品范围.DisplayMember = "Text";
            this.cb_商品范围.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_商品范围.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_商品范围.FormattingEnabled = true;
            this.cb_商品范围.ItemHeight = 17;
            this.cb_商品范围.Items.AddRange(new object[] {
            this.cbi_所有商品,
            this.cbi_当前显示});
            this.cb_商品范围.Location = new System.Drawing.Point(115, 25);
            this.cb_商品范围.Name = "cb_商品范围";
            this.cb_商品范围.Size = new System.Drawing.Size(209, 23);
            this.cb_商品范围.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_商品范围.TabIndex = 31;
            // 
            // cbi_所有商品
            // 
            this.cbi_所有商品.Text = "所有商品";
            // 
            // cbi_当前显示
            // 
            this.cbi_当前显示.Text = "当前显示";
            // 
            // chk_条码
            // 
            this.chk_条码.AutoSize = true;
            this.chk_条码.BackColor = System.Drawing.Color.Transparent;
            this.chk_条码.Location = new System.Drawing.Point(115, 54);
            this.chk_条码.Name = "chk_条码";
            this.chk_条码.Size = new System.Drawing.Size(222, 18);
            this.chk_条码.TabIndex = 45;
            this.chk_条码.Text = "仅生成条码为空的商品";
            this.chk_条码.UseVisualStyleBackColor = false;
            // 
            // FrmD_Goods条码批量生成
            // 
            this.ClientSize = new System.Drawing.Size(431, 179);
            this.Name = "FrmD_Goods条码批量生成";
            this.Text = "商品条码批量生成";
            this.Load += new System.EventHandler(this.FrmD_Goods条码批量生成_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
