/*
 * Records one cash or bank income or expense entry against an asset account and the business
 * category passed in through _oJingYing. On load it reads the operator's date-edit right, fills
 * the asset combo from all asset records, and sets the picture and caption from the
 * income-or-expense kind. Enter moves focus from field to field, and on the remark box it clicks
 * OK; Escape cancels. OK validates the inputs, builds an o_FinanceRecord, saves it through
 * Biz_Finance, prints it if asked, and closes with DialogResult.OK. Callers set _oJingYing before
 * showing the dialog, because Load and OK read its kind directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using Common;

namespace Finance
{
    public class FrmD_Finance_收入支出 : FrmBaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lb_资产分类;
        public Frame.TextNumBox txt_金额;
        private Frame.TextNumBox txt_经办人;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_资产分类;
        private DevComponents.DotNetBar.LabelX lb_余额;
        private DevComponents.DotNetBar.LabelX lb_经办人;
        private DevComponents.DotNetBar.LabelX lb_备注;
        private DevComponents.DotNetBar.Controls.ReflectionImage img_Big;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInput_日期;
        private DevComponents.DotNetBar.LabelX labelX1;
        private Common.MyComboBox txt_备注;
        private Common.btn_SmallDoc btn_小资料;
        private Frame.TextBoxLine txt_经营分类;
        private System.Windows.Forms.CheckBox chk_打印;

        /// <summary>
        /// Supplies the income-or-expense kind, the name shown in the read-only business category
        /// box, and the 经营分类ID saved with each record.
        /// </summary>
        public o_Finance_JingYing _oJingYing = null;

        #region 日期权限
        /// <summary>
        /// When false, the date input is disabled, so the record keeps the date from
        /// Biz_Common.CurrentDate set in Load.
        /// </summary>
        private bool _IsHave_日期修改权 = false;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// btn_Ok keeps DialogResult None, so only btn_Ok_Click decides whether the dialog closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmD_Finance_收入支出));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lb_资产分类 = new DevComponents.DotNetBar.LabelX();
            this.cb_资产分类 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lb_余额 = new DevComponents.DotNetBar.LabelX();
            this.txt_金额 = new Frame.TextNumBox();
            this.lb_经办人 = new DevComponents.DotNetBar.LabelX();
            this.lb_备注 = new DevComponents.DotNetBar.LabelX();
            this.txt_经办人 = new Frame.TextNumBox();
            this.img_Big = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.dateInput_日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txt_经营分类 = new Frame.TextBoxLine(this.components);
            this.btn_小资料 = new Common.btn_SmallDoc();
            this.txt_备注 = new Common.MyComboBox();
            this.chk_打印 = new System.Windows.Forms.CheckBox();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput_日期)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(130, 5);
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Location = new System.Drawing.Point(24, 5);
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.chk_打印);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 223);
            this.panel_Bottom.Size = new System.Drawing.Size(457, 41);
            this.panel_Bottom.Controls.SetChildIndex(this.chk_打印, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(216, 0);
            this.panel_BottomBtn.Size = new System.Drawing.Size(241, 41);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(457, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(423, 0);
            this.panel_Close.Size = new System.Drawing.Size(34, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new System.Drawing.Size(26, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(457, 40);
            this.lb_Caption.Text = "现金银行收支";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.txt_经营分类);
            this.panel_Main.Controls.Add(this.img_Big);
            this.panel_Main.Controls.Add(this.btn_小资料);
            this.panel_Main.Controls.Add(this.txt_备注);
            this.panel_Main.Controls.Add(this.dateInput_日期);
            this.panel_Main.Controls.Add(this.cb_资产分类);
            this.panel_Main.Controls.Add(this.txt_金额);
            this.panel_Main.Controls.Add(this.labelX1);
            this.panel_Main.Controls.Add(this.labelX2);
            this.panel_Main.Controls.Add(this.lb_资产分类);
            this.panel_Main.Controls.Add(this.lb_余额);
            this.panel_Main.Controls.Add(this.lb_经办人);
            this.panel_Main.Controls.Add(this.txt_经办人);
            this.panel_Main.Controls.Add(this.lb_备注);
            this.panel_Main.Size = new System.Drawing.Size(457, 264);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.lb_备注, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_经办人, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_经办人, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_余额, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_资产分类, 0);
            this.panel_Main.Controls.SetChildIndex(this.labelX2, 0);
            this.panel_Main.Controls.SetChildIndex(this.labelX1, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_金额, 0);
            this.panel_Main.Controls.SetChildIndex(this.cb_资产分类, 0);
            this.panel_Main.Controls.SetChildIndex(this.dateInput_日期, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_备注, 0);
            this.panel_Main.Controls.SetChildIndex(this.btn_小资料, 0);
            this.panel_Main.Controls.SetChildIndex(this.img_Big, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_经营分类, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Location = new System.Drawing.Point(161, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(56, 23);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "分类";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lb_资产分类
            // 
            this.lb_资产分类.BackgroundStyle.Class = "";
            this.lb_资产分类.Location = new System.Drawing.Point(161, 69);
            this.lb_资产分类.Name = "lb_资产分类";
            this.lb_资产分类.Size = new System.Drawing.Size(56, 23);
            this.lb_资产分类.TabIndex = 6;
            this.lb_资产分类.Text = "资产";
            this.lb_资产分类.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cb_资产分类
            // 
            this.cb_资产分类.DisplayMember = "Text";
            this.cb_资产分类.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_资产分类.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_资产分类.FormattingEnabled = true;
            this.cb_资产分类.IntegralHeight = false;
            this.cb_资产分类.ItemHeight = 17;
            this.cb_资产分类.Location = new System.Drawing.Point(223, 67);
            this.cb_资产分类.MaxDropDownItems = 3;
            this.cb_资产分类.Name = "cb_资产分类";
            this.cb_资产分类.Size = new System.Drawing.Size(180, 23);
            this.cb_资产分类.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_资产分类.TabIndex = 1;
            this.cb_资产分类.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_资产分类_KeyDown);
            // 
            // lb_余额
            // 
            this.lb_余额.BackgroundStyle.Class = "";
            this.lb_余额.Location = new System.Drawing.Point(161, 129);
            this.lb_余额.Name = "lb_余额";
            this.lb_余额.Size = new System.Drawing.Size(56, 23);
            this.lb_余额.TabIndex = 6;
            this.lb_余额.Text = "金额";
            this.lb_余额.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_金额
            // 
            this.txt_金额.allowDown = true;
            this.txt_金额.allowEnter = true;
            this.txt_金额.AllowNegative = true;
            this.txt_金额.allowUp = true;
            this.txt_金额.Border.Class = "TextBoxBorder";
            this.txt_金额.DecimalPlaces = 2;
            this.txt_金额.FocusHighlightEnabled = true;
            this.txt_金额.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_金额.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_金额.InputType = Frame.TextNumBox.enumInputType.小数;
            this.txt_金额.Location = new System.Drawing.Point(223, 127);
            this.txt_金额.MaxLength = 14;
            this.txt_金额.Name = "txt_金额";
            this.txt_金额.Size = new System.Drawing.Size(180, 23);
            this.txt_金额.TabIndex = 2;
            this.txt_金额.TextChanged += new System.EventHandler(this.txt_金额_TextChanged);
            this.txt_金额.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_金额_KeyDown);
            // 
            // lb_经办人
            // 
            this.lb_经办人.BackgroundStyle.Class = "";
            this.lb_经办人.Location = new System.Drawing.Point(161, 158);
            this.lb_经办人.Name = "lb_经办人";
            this.lb_经办人.Size = new System.Drawing.Size(56, 23);
            this.lb_经办人.TabIndex = 6;
            this.lb_经办人.Text = "经办人";
            this.lb_经办人.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lb_备注
            // 
            this.lb_备注.BackgroundStyle.Class = "";
            this.lb_备注.Location = new System.Drawing.Point(161, 187);
            this.lb_备注.Name = "lb_备注";
            this.lb_备注.Size = new System.Drawing.Size(56, 23);
            this.lb_备注.TabIndex = 6;
            this.lb_备注.Text = "备注";
            this.lb_备注.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_经办人
            // 
            this.txt_经办人.allowDown = true;
            this.txt_经办人.allowEnter = true;
            this.txt_经办人.AllowNegative = true;
            this.txt_经办人.allowUp = true;
            this.txt_经办人.Border.Class = "TextBoxBorder";
            this.txt_经办人.DecimalPlaces = 0;
            this.txt_经办人.FocusHighlightEnabled = true;
            this.txt_经办人.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_经办人.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_经办人.Location = new System.Drawing.Point(223, 156);
            this.txt_经办人.MaxLength = 20;
            this.txt_经办人.Name = "txt_经办人";
            this.txt_经办人.Size = new System.Drawing.Size(180, 23);
            this.txt_经办人.TabIndex = 3;
            this.txt_经办人.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_经办人_KeyDown);
            // 
            // img_Big
            // 
            this.img_Big.BackgroundStyle.Class = "";
            this.img_Big.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.img_Big.Image = ((System.Drawing.Image)(resources.GetObject("img_Big.Image")));
            this.img_Big.Location = new System.Drawing.Point(31, 9);
            this.img_Big.Name = "img_Big";
            this.img_Big.Size = new System.Drawing.Size(106, 131);
            this.img_Big.TabIndex = 7;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Location = new System.Drawing.Point(161, 9);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(56, 23);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "日期";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dateInput_日期
            // 
            this.dateInput_日期.AllowEmptyState = false;
            this.dateInput_日期.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInput_日期.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInput_日期.ButtonDropDown.Visible = true;
            this.dateInput_日期.CustomFormat = "yyyy-MM-dd";
            this.dateInput_日期.FocusHighlightEnabled = true;
            this.dateInput_日期.Font = new System.Drawing.Font("宋体", 10F);
            this.dateInput_日期.Format = DevComponents.Editors.eDateTimePickerFormat.Long;
            this.dateInput_日期.Location = new System.Drawing.Point(223, 9);
            this.dateInput_日期.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateInput_日期.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateInput_日期.MonthCalendar.BackgroundStyle.Class = "";
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInput_日期.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInput_日期.MonthCalendar.DisplayMonth = new System.DateTime(2010, 6, 1, 0, 0, 0, 0);
            this.dateInput_日期.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInput_日期.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateInput_日期.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInput_日期.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInput_日期.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInput_日期.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInput_日期.MonthCalendar.TodayButtonVisible = true;
            this.dateInput_日期.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInput_日期.Name = "dateInput_日期";
            this.dateInput_日期.Size = new System.Drawing.Size(180, 23);
            this.dateInput_日期.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInput_日期.TabIndex = 0;
            this.dateInput_日期.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateInput_日期_KeyDown);
            // 
            // txt_经营分类
            // 
            this.txt_经营分类.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txt_经营分类.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txt_经营分类.Border.BorderBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txt_经营分类.Border.BorderBottomWidth = 1;
            this.txt_经营分类.Border.Class = "TextBoxBorder";
            this.txt_经营分类.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txt_经营分类.Location = new System.Drawing.Point(223, 38);
            this.txt_经营分类.Name = "txt_经营分类";
            this.txt_经营分类.ReadOnly = true;
            this.txt_经营分类.Size = new System.Drawing.Size(180, 17);
            this.txt_经营分类.TabIndex = 11;
            // 
            // btn_小资料
            // 
            this.btn_小资料.BackColor = System.Drawing.Color.Transparent;
            this.btn_小资料.Location = new System.Drawing.Point(404, 183);
            this.btn_小资料.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btn_小资料.Name = "btn_小资料";
            this.btn_小资料.Set_绑定MyComboBox = this.txt_备注;
            this.btn_小资料.Set_资料分类 = Common.Small_Class.备注;
            this.btn_小资料.Size = new System.Drawing.Size(38, 31);
            this.btn_小资料.TabIndex = 5;
            // 
            // txt_备注
            // 
            this.txt_备注.Add_Space = false;
            this.txt_备注.allowDown = true;
            this.txt_备注.allowEnter = true;
            this.txt_备注.allowUp = true;
            this.txt_备注.ContentType = Common.EnumContentType.SmallDoc;
            this.txt_备注.DisplayMember = "Text";
            this.txt_备注.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.txt_备注.FormattingEnabled = true;
            this.txt_备注.ItemHeight = 17;
            this.txt_备注.Location = new System.Drawing.Point(223, 185);
            this.txt_备注.MaxLength = 200;
            this.txt_备注.Name = "txt_备注";
            this.txt_备注.option = "";
            this.txt_备注.Size = new System.Drawing.Size(179, 23);
            this.txt_备注.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txt_备注.TabIndex = 4;
            this.txt_备注.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_备注_KeyDown_1);
            // 
            // chk_打印
            // 
            this.chk_打印.AutoSize = true;
            this.chk_打印.Location = new System.Drawing.Point(5, 12);
            this.chk_打印.Name = "chk_打印";
            this.chk_打印.Size = new System.Drawing.Size(96, 18);
            this.chk_打印.TabIndex = 6;
            this.chk_打印.Text = "打印";
            this.chk_打印.UseVisualStyleBackColor = true;
            // 
            // FrmD_Finance_收入支出
            // 
            this.AcceptButton = null;
            this.ClientSize = new System.Drawing.Size(457, 304);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "FrmD_Finance_收入支出";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmD_Finance_收入支出_Load);
            this.Shown += new System.EventHandler(this.FrmD_Finance_收入支出_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmD_FinanceRecord_KeyDown);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateInput_日期)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 构造 ///

        public FrmD_Finance_收入支出()
        {
            InitializeComponent();
        }
        private void FrmD_Finance_收入支出_Load(object sender, EventArgs e)
        {
            #region 日期权限
            this._IsHave_日期修改权 = biz_Right.os_NowOperatorRights.HaveRight("废单单据", "日期修改权");
            #endregion
            InitImages();
            this.Init资产分类();
            // Raised from the designer's 17 to 50 after the items, each carrying an image, have
            // been added.
            this.cb_资产分类.ItemHeight = 50;
            this.txt_备注.option = "收支备注";
            this.txt_备注.Text = "";
            this.dateInput_日期.Value = Biz_Common.CurrentDate();
            this.dateInput_日期.Enabled = this._IsHave_日期修改权;
            lb_资产分类.Text = _oJingYing.收入或支出;
            this.lb_Caption.Text = "现金银行收支——" + _oJingYing.收入或支出;
            if (_oJingYing != null)
            {
                this.txt_经营分类.Text = _oJingYing.名称;
            }
        }
        void FrmD_Finance_收入支出_Shown(object sender, System.EventArgs e)
        {
            // Runs after Load, so focus starts on the asset combo even though the date input has
            // TabIndex 0.
            this.cb_资产分类.Focus();
        }

        /// <summary>
        /// With no business category it shows the income bitmap; otherwise it picks by 收入 or 支出,
        /// and any other kind keeps the designer image.
        /// </summary>
        private void InitImages()
        {
            if (_oJingYing == null)
            {
                this.img_Big.Image = CommonBiz.GetImageResource("收入支出_收入.bmp");
            }
            else
            {
                if (_oJingYing.收入或支出 == "收入")
                {
                    this.img_Big.Image = CommonBiz.GetImageResource("收入");
                }
                if (_oJingYing.收入或支出 == "支出")
                {
                    this.img_Big.Image = CommonBiz.GetImageResource("支出");
                }
            }
        }
        private void Init资产分类()
        {
            // Every asset account is listed. If none come back, the combo stays
            // empty and OK then asks for a category.
            os_Finance_ZiChan osFinance_ZiChan = (os_Finance_ZiChan)biz_Finance_ZiChan.QueryAll();
            if (osFinance_ZiChan != null && osFinance_ZiChan.objs != null && osFinance_ZiChan.objs.Length > 0)
            {
                // Each item shows only the asset name and image. OK later finds the asset again by
                // this displayed name, not by an id.
                foreach (o_Finance_ZiChan oFinance_ZiChan in osFinance_ZiChan.objs)
                {
                    DevComponents.Editors.ComboItem comboItemnew = new DevComponents.Editors.ComboItem();
                    comboItemnew.Image = CommonBiz.GetImageResource(oFinance_ZiChan.图片编号);
                    comboItemnew.Text = oFinance_ZiChan.名称;
                    comboItemnew.TextLineAlignment = System.Drawing.StringAlignment.Center;
                    this.cb_资产分类.Items.Add(comboItemnew);
                }
            }
            if (this.cb_资产分类.Items.Count > 0)
            {
                this.cb_资产分类.SelectedIndex = 0;
            }
        }

        #endregion

        #region 按钮事件 ///
        private void btn_Ok_Click(object sender, EventArgs e)
        {

            // The combo is a DropDownList, so its text is empty only when no asset was loaded.
            if (this.cb_资产分类.Text == "")
            {
                MessageBox.Show("请输入分类!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cb_资产分类.Focus();
                return;
            }

            // Quotes are doubled so that a name stays inside the SQL literal; for example, a'b
            // becomes 'a''b'.
            o_Finance_ZiChan oFinance_ZiChan = (o_Finance_ZiChan)biz_Finance_ZiChan.Query_oByCond("名称='" + this.cb_资产分类.Text.Replace("'", "''") + "'");
            if (oFinance_ZiChan == null)
            {
                MessageBox.Show("资产分类不存在!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cb_资产分类.Focus();
                return;
            }

            if (txt_备注.Text.Length > 200)
            {
                MessageBox.Show("备注不能超过200个字!");
                txt_备注.Select();
                return;
            }

            if (this.txt_金额.Text == "")
            {
                MessageBox.Show("请输入金额!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txt_金额.Focus();
                return;
            }

            // Expense amounts must be zero or negative; for example, 12.5 under 支出 is rejected
            // here. TextChanged normally flips the sign before this check runs.
            if (this._oJingYing.收入或支出 == "支出" && DataType.decimal_from_obj(this.txt_金额.Text) > 0)
            {
                MessageBox.Show("支出金额必须为负数!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txt_金额.Focus();
                return;
            }

            // When DateFun.continue_DateError returns false, the click ends without saving.
            // Math.Abs makes the 365-day test cover dates both before and after now; for example,
            // a date 400 days ahead gives Days = -400.
            if (DateFun.continue_DateError(this.dateInput_日期.Value))
            {
                DateTime n_d = DateTime.Now;
                TimeSpan d = n_d.Subtract(this.dateInput_日期.Value);
                if (Math.Abs(d.Days) > 365)
                {
                    string s_Prompt = "日期异常，是否继续操作？";
                    if (MessageBox.Show(s_Prompt, "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            {
                return;
            }

            if (MessageBox.Show("确定要保存吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                this.cb_资产分类.Focus();
                return;
            }

            o_FinanceRecord o_Finance_Record = new o_FinanceRecord();

            o_Finance_Record.收入或支出 = this._oJingYing.收入或支出;
            o_Finance_Record.金额 = DataType.decimal_from_obj(this.txt_金额.Text);

            o_Finance_Record.经办人 = this.txt_经办人.Text;

            o_Finance_Record.余额 = 0;//收支会计日时处理

            // .Date drops the time part, so the record stores midnight of the chosen day.
            o_Finance_Record.日期 = this.dateInput_日期.Value.Date;

            o_Finance_Record.操作员 = Frame.global_Set.sNowOperatorName;

            o_Finance_Record.备注 = this.txt_备注.Text;

            o_Finance_Record.经营分类ID = this._oJingYing.经营分类ID;

            o_Finance_Record.资产分类ID = oFinance_ZiChan.资产分类ID;

            // An empty string means the save succeeded. Any other text is shown as the error, and
            // the dialog stays open for correction.
            string s_Prompt2 = Biz_Finance.Save_FinanceRecord_收支(o_Finance_Record);
            if (s_Prompt2 != "")
            {
                MessageBox.Show(s_Prompt2, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.chk_打印.Checked)
            {
                // Prints by 费用记录ID, which is read from the record after Save_FinanceRecord_收支 has
                // run.
                ToPrint.print_收入支出打印(o_Finance_Record.费用记录ID.ToString());
            }

            // Setting DialogResult closes the modal dialog. It is reached only after every check
            // and the save have passed.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 公共函数
        private void FrmD_FinanceRecord_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so Escape reaches this handler whichever control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        private void dateInput_日期_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.cb_资产分类.Focus();
            }
        }
        private void cb_资产分类_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Selecting the whole amount first lets the next keystroke replace it instead of
                // appending to it.
                this.txt_金额.Select(0, this.txt_金额.Text.Length);
                this.txt_金额.Focus();
            }
        }
        private void txt_金额_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.txt_经办人.Focus();
            }
        }
        private void txt_经办人_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.txt_备注.Focus();
            }
        }
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.btn_Ok.PerformClick();
            }
        }
        private void txt_备注_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this.btn_Ok.PerformClick();
            }
        }

        /// <summary>
        /// Keeps the amount's sign consistent with the kind: under 收入, typing -5 becomes 5.00;
        /// under 支出, typing 5 becomes -5.00. Assigning Text raises this event again, but the value
        /// then already has the right sign, so the second pass changes nothing.
        /// </summary>
        private void txt_金额_TextChanged(object sender, EventArgs e)
        {
            decimal d_value;
            if (_oJingYing == null)
            {
                return;
            }
            d_value = Frame.DataType.strToDecimal(this.txt_金额.Text);

            if (_oJingYing.收入或支出 == "收入")
            {
                if (d_value < 0)
                {
                    d_value = -d_value;
                    this.txt_金额.Text = d_value.ToString("F2");
                    // Moves the caret to the end so that typing continues after the reformatted
                    // number.
                    this.txt_金额.Select(this.txt_金额.Text.Length, 0);
                    return;
                }
            }
            if (_oJingYing.收入或支出 == "支出")
            {
                if (d_value > 0)
                {
                    d_value = -d_value;
                    this.txt_金额.Text = d_value.ToString("F2");
                    this.txt_金额.Select(this.txt_金额.Text.Length, 0);
                }
            }
        }
        #endregion
    }
}
