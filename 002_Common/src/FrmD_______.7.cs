/*
 * Runs a modal dialog that edits one name-and-information pair attached to a customer or a
 * supplier. The caller sets the public fields before showing it: the operation type, the owner
 * IDs, the existing append object, and the flag for data that is not yet saved. On load, ShowTexts
 * checks those inputs, sets the caption and fills the text boxes. It disables the main panel if
 * the inputs are inconsistent. On OK, Save either writes the text into the in-memory append object
 * or runs a duplicate query and then adds or modifies through the biz layer. The dialog closes
 * only when Save reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Common
{
    public class FrmD_添加名称信息 : FrmBaseDialog
    {
        /// <summary>
        /// Picks customer or supplier and add or modify; if left at the enum's default value,
        /// ShowTexts disables the whole input panel.
        /// </summary>
        public OperatType _OperatType;//生成详细信息类型
        public o_SupplierAppend _oSupplierAppend;//供应商附加信息
        public o_CustomerAppend _oCustomerAppend;//顾客附加信息
        public String _ID_供应商;
        public String _ID_顾客;
        /// <summary>
        /// When true, Save never touches the database and only fills _oCustomerAppend or
        /// _oSupplierAppend, so the result is available only through those public fields.
        /// </summary>
        public Boolean _is_新增资料;
        /// <summary>
        /// String form of the existing record's 信息ID, copied by ShowTexts from whichever append
        /// object is present; it stays empty when neither object is set.
        /// </summary>
        private string ID_信息;
        private System.ComponentModel.IContainer components;
        public FrmD_添加名称信息()
        {
            InitializeComponent();
            ID_信息 = "";
            _ID_供应商 = "";//供应商表 供应商ID
            _ID_顾客 = "";//顾客表 顾客ID
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmD_添加名称信息_Load(object sender, EventArgs e)
        {
            // ShowTexts must run first, because it may disable panel_Main and it fills txt_名称
            // before the focus lands there.
            ShowTexts();
            txt_名称.Focus();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            //如果保存失败,则窗体不关闭返回
            if (!Save())
            {
                return;
            }
            // Setting DialogResult closes the modal dialog; this is the only path that closes it
            // from OK, because btn_Ok's own DialogResult is None.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private Boolean check_InPut()
        {
            //名称
            if (txt_名称.Text.Trim() == "")
            {
                // Input is trimmed before the check, so a name of only spaces is rejected here,
                // even though Save later stores the untrimmed text.
                MessageBox.Show("名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_名称.Focus();
                return false;
            }
            //信息
            if (txt_信息.Text.Trim() == "")
            {
                MessageBox.Show("附加信息不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_信息.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private Boolean Save()
        {
            string arg;
            o_SupplierAppend Sp;
            o_CustomerAppend Sm;
            os_CustomerAppend JsMsgs;
            os_SupplierAppend JsSpMsgs;
            if (!check_InPut())
            {
                return false;
            }
            //新增资料时只保存到对象中
            if (_is_新增资料)
            {
                // Both customer types take this branch in unsaved mode, and a missing object is
                // created so the caller always gets one back.
                if (_OperatType == OperatType.Type_顾客新增详细信息 || _OperatType == OperatType.Type_顾客修改详细信息)
                {
                    if (_oCustomerAppend == null)
                    {
                        _oCustomerAppend = new o_CustomerAppend();
                    }
                    _oCustomerAppend.名称 = txt_名称.Text;
                    _oCustomerAppend.信息 = txt_信息.Text;
                }
                if (_OperatType == OperatType.Type_供应商修改详细信息 || _OperatType == OperatType.Type_供应商新增详细信息)
                {
                    if (_oSupplierAppend == null)
                    {
                        _oSupplierAppend = new o_SupplierAppend();
                    }
                    _oSupplierAppend.名称 = txt_名称.Text;
                    _oSupplierAppend.信息 = txt_信息.Text;
                }
                // Returns true for any operation type in unsaved mode, even one that matched
                // neither branch.
                return true;
            }
            // The condition string is built from the escaped, trimmed name and the owner ID; in
            // the modify cases it also uses the current record's ID.
            arg = "";
            if (_OperatType == OperatType.Type_供应商修改详细信息)
            {
                arg = arg + "" + ID_信息 + "" + _oSupplierAppend.供应商ID.ToString() + "" + SqlText(txt_名称.Text.Trim()) + "";
            }
            if (_OperatType == OperatType.Type_顾客修改详细信息)
            {
                arg = arg + "" + ID_信息 + "" + _oCustomerAppend.顾客ID.ToString() + "" + SqlText(txt_名称.Text.Trim()) + "";
            }
            if (_OperatType == OperatType.Type_供应商新增详细信息)
            {
                arg = arg + "" + SqlText(_ID_供应商) + "" + SqlText(txt_名称.Text.Trim()) + "";
            }
            if (_OperatType == OperatType.Type_顾客新增详细信息)
            {
                arg = arg + "" + SqlText(_ID_顾客) + "" + SqlText(txt_名称.Text.Trim()) + "";
            }
            //顾客附加信息
            if (_OperatType == OperatType.Type_顾客新增详细信息 || _OperatType == OperatType.Type_顾客修改详细信息)
            {
                JsMsgs = biz_CustomerAppend.Query_osByCond(arg);
                // Any returned row counts as a conflict, so the save is refused with a warning,
                // and the focus returns to the name box.
                if (JsMsgs != null && JsMsgs.objs != null && JsMsgs.objs.Length > 0)
                {
                    MessageBox.Show("", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txt_名称.Focus();
                    return false;
                }
                Sm = new o_CustomerAppend();
                // The customer ID comes from _ID_顾客, not from _oCustomerAppend, so the caller must
                // set _ID_顾客 for modify as well as for add.
                Sm.顾客ID = DataType.strToInt(_ID_顾客);
                Sm.名称 = txt_名称.Text;
                Sm.信息 = txt_信息.Text;
                if (_oCustomerAppend != null)
                {
                    // Carrying over 信息ID lets Modify target the existing record; without an object
                    // it keeps its default value.
                    Sm.信息ID = _oCustomerAppend.信息ID;
                }
                if (_OperatType == OperatType.Type_顾客新增详细信息)
                {
                    // The biz call's boolean result becomes Save's result, which decides whether
                    // the dialog closes.
                    return biz_CustomerAppend.Add(Sm);
                }
                return biz_CustomerAppend.Modify(Sm);
            }
            //供应商附加信息
            if (_OperatType == OperatType.Type_供应商新增详细信息 || _OperatType == OperatType.Type_供应商修改详细信息)
            {
                JsSpMsgs = biz_SupplierAppend.Query_osByCond(arg);
                if (JsSpMsgs != null && JsSpMsgs.objs != null && JsSpMsgs.objs.Length > 0)
                {
                    MessageBox.Show("", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txt_名称.Focus();
                    return false;
                }
                Sp = new o_SupplierAppend();
                Sp.供应商ID = DataType.strToInt(_ID_供应商);
                Sp.名称 = txt_名称.Text;
                Sp.信息 = txt_信息.Text;
                if (_oSupplierAppend != null)
                {
                    Sp.信息ID = _oSupplierAppend.信息ID;
                }
                if (_OperatType == OperatType.Type_供应商新增详细信息)
                {
                    return biz_SupplierAppend.Add(Sp);
                }
                return biz_SupplierAppend.Modify(Sp);
            }
            // Reached only in saved mode when the operation type is neither a customer type nor a
            // supplier type.
            return false;
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowTexts()
        {
            lb_Msg.Text = "";
            // In saved mode at least one owner ID is required; otherwise the panel is disabled and
            // the dialog can only be closed.
            if (!_is_新增资料 && _ID_顾客 == "" && _ID_供应商 == "")
            {
                lb_Msg.Text = "";
                panel_Main.Enabled = false;
                return;
            }
            if (_OperatType == default(OperatType))
            {
                lb_Msg.Text = "";
                panel_Main.Enabled = false;
                return;
            }
            // Modify needs the existing object both to show its values and to supply the ID used
            // in Save's query.
            if (_OperatType == OperatType.Type_顾客修改详细信息 && _oCustomerAppend == null)
            {
                lb_Msg.Text = "";
                panel_Main.Enabled = false;
                return;
            }
            if (_OperatType == OperatType.Type_供应商修改详细信息 && _oSupplierAppend == null)
            {
                lb_Msg.Text = "";
                panel_Main.Enabled = false;
                return;
            }
            if (_OperatType == OperatType.Type_供应商新增详细信息)
            {
                base.lb_Caption.Text = "新增供应商详细信息";
            }
            if (_OperatType == OperatType.Type_供应商修改详细信息)
            {
                base.lb_Caption.Text = "修改供应商详细信息";
            }
            if (_OperatType == OperatType.Type_顾客新增详细信息)
            {
                base.lb_Caption.Text = "新增顾客详细信息";
            }
            if (this._OperatType == OperatType.Type_顾客修改详细信息)
            {
                base.lb_Caption.Text = "修改顾客详细信息";
            }
            // If both append objects are set, the supplier block below runs last, so its values
            // win.
            if (_oCustomerAppend != null)
            {
                txt_名称.Text = _oCustomerAppend.名称;
                txt_信息.Text = _oCustomerAppend.信息;
                FrmD_添加名称信息 Fr = this;
                int num2 = _oCustomerAppend.信息ID;
                Fr.ID_信息 = num2.ToString();
            }
            if (_oSupplierAppend != null)
            {
                txt_名称.Text = _oSupplierAppend.名称;
                txt_信息.Text = _oSupplierAppend.信息;
                ID_信息 = (_oSupplierAppend.信息ID.ToString());
            }
        }
        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container before the base dialog disposes its own
            // resources.
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the two 50-character text boxes and their labels inside the inherited panels. It
        /// sets btn_Ok's DialogResult to None so that closing depends on btn_Ok_Click, and it wires
        /// the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_名称 = new Frame.TextNumBox();
            this.lb_品名 = new System.Windows.Forms.Label();
            this.lb_Msg = new System.Windows.Forms.Label();
            this.lb_序号 = new System.Windows.Forms.Label();
            this.txt_信息 = new Frame.TextNumBox();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            base.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.lb_Msg);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 73);
            this.panel_Bottom.Size = new System.Drawing.Size(394, 44);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.lb_Msg, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(153, 0);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(-72, 5);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(394, 40);
            this.lb_Caption.Text = "";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(374, 0);
            this.panel_Close.Size = new System.Drawing.Size(20, 40);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(394, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.txt_名称);
            this.panel_Main.Controls.Add(this.txt_信息);
            this.panel_Main.Controls.Add(this.lb_序号);
            this.panel_Main.Controls.Add(this.lb_品名);
            this.panel_Main.Size = new System.Drawing.Size(394, 117);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.TabIndex = 0;
            this.panel_Main.Controls.SetChildIndex(this.lb_品名, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_序号, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_信息, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_名称, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            // 
            // txt_名称
            // 
            this.txt_名称.allowDown = true;
            this.txt_名称.allowEnter = true;
            this.txt_名称.AllowNegative = true;
            this.txt_名称.allowUp = true;
            this.txt_名称.Border.Class = "TextBoxBorder";
            this.txt_名称.DecimalPlaces = 0;
            this.txt_名称.FocusHighlightEnabled = true;
            this.txt_名称.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_名称.Location = new System.Drawing.Point(59, 15);
            this.txt_名称.MaxLength = 50;
            this.txt_名称.Name = "txt_名称";
            this.txt_名称.Size = new System.Drawing.Size(322, 23);
            this.txt_名称.TabIndex = 0;
            // 
            // lb_品名
            // 
            this.lb_品名.Location = new System.Drawing.Point(10, 17);
            this.lb_品名.Name = "lb_品名";
            this.lb_品名.Size = new System.Drawing.Size(41, 21);
            this.lb_品名.TabIndex = 45;
            this.lb_品名.Text = "名称";
            this.lb_品名.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_Msg
            // 
            this.lb_Msg.AutoSize = true;
            this.lb_Msg.Location = new System.Drawing.Point(4, 8);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(49, 14);
            this.lb_Msg.TabIndex = 7;
            this.lb_Msg.Text = "lb_Msg";
            this.lb_Msg.Visible = false;
            // 
            // lb_序号
            // 
            this.lb_序号.Location = new System.Drawing.Point(10, 46);
            this.lb_序号.Name = "lb_序号";
            this.lb_序号.Size = new System.Drawing.Size(41, 21);
            this.lb_序号.TabIndex = 45;
            this.lb_序号.Text = "信息";
            this.lb_序号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_信息
            // 
            this.txt_信息.allowDown = true;
            this.txt_信息.allowEnter = true;
            this.txt_信息.AllowNegative = true;
            this.txt_信息.allowUp = true;
            this.txt_信息.Border.Class = "TextBoxBorder";
            this.txt_信息.DecimalPlaces = 0;
            this.txt_信息.FocusHighlightEnabled = true;
            this.txt_信息.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_信息.Location = new System.Drawing.Point(59, 44);
            this.txt_信息.MaxLength = 50;
            this.txt_信息.Name = "txt_信息";
            this.txt_信息.Size = new System.Drawing.Size(322, 23);
            this.txt_信息.TabIndex = 0;
            // 
            // FrmD_添加名称信息
            // 
            this.ClientSize = new System.Drawing.Size(394, 157);
            this.Name = "FrmD_添加名称信息";
            this.Text = "添加名称信息";
            this.Load += new System.EventHandler(this.FrmD_添加名称信息_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            base.ResumeLayout(false);

        }
        /// <summary>
        /// txt_名称 and txt_信息 are the only inputs Save reads; lb_Msg is hidden and is cleared by
        /// ShowTexts.
        /// </summary>
        private TextNumBox txt_名称;
        private Label lb_品名;
        private Label lb_Msg;
        private TextNumBox txt_信息;
        private Label lb_序号;
    }
}
