/*
 * Shows a dialog for creating or editing one employee record. The caller sets _strOperatorType to
 * "新建" or "修改" and may also set _oEmployee and _str_员工类型 before showing it. On Load, ShowTexts
 * fills the controls and presets the role boxes. OK runs Save, which checks that the name is
 * unique, builds a fresh o_Employee from the controls, updates the local-machine salesperson list,
 * and then adds or modifies the record through biz_Employee. When an edit renames someone who
 * already appears on Piao_Out invoices, a sub-dialog decides whether those invoices follow the
 * rename, inside one transaction. The comma-separated global_Set.str_本机业务员ID is shared state:
 * Get_是本机设置 records this employee's index in it, and Save_本机使用的业务员 relies on that index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Parameters;
using Frame.Database;

namespace Common
{
    /// <summary>
    /// 职员对话框
    /// </summary>
    public class FrmD_InputEmployee : FrmBaseDialog
    {
        /// <summary>
        /// Must be set before Load. ShowTexts disables the main panel when it is blank, and the
        /// code only acts on "新建" or "修改".
        /// </summary>
        public string _strOperatorType = "";
        /// <summary>
        /// Input record for editing. Save replaces it with a new object built from the controls, so
        /// after OK the caller reads the saved values here.
        /// </summary>
        public o_Employee _oEmployee;
        private string _strObjectName;//本对话框关联的对象名称（中文）
        /// <summary>
        /// ShowTexts tests this with Contains, so one string can carry several of the role words
        /// and preset several boxes.
        /// </summary>
        public string _str_员工类型;//表明数据来源的标志，“销售人员”“采购人员”“库存保管员”。
        /// <summary>
        /// Index of this employee's ID in the split global_Set.str_本机业务员ID. Save_本机使用的业务员 removes
        /// the entry at this index, which assumes the list has not changed between Load and Save.
        /// </summary>
        public int int_存在本机使用数组下标 = -1;//表明表格是否存在本机使用， -1：不存在   >= 0 存在，且存放其下标

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lb_Msg;
        private System.Windows.Forms.Label lb_姓名;
        private Frame.TextNumBox txt_姓名;
        private System.Windows.Forms.Label lb_性别;
        private System.Windows.Forms.Label lb_职务;
        private Frame.TextNumBox txt_职务;
        private System.Windows.Forms.Label lb_身份证号;
        private Frame.TextNumBox txt_身份证号;
        private System.Windows.Forms.Label lb_联系电话;
        private Frame.TextNumBox txt_联系电话;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_出生日期;
        private System.Windows.Forms.Label lb_员工ID;
        private Frame.TextNumBox txt_员工ID;
        private System.Windows.Forms.Label lb_住址;
        private Frame.TextNumBox txt_住址;
        private System.Windows.Forms.Label lb_出生日期;
        private System.Windows.Forms.Label lb_备注;
        private Frame.TextNumBox txt_备注;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_性别;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk_采购管理权;
        private System.Windows.Forms.CheckBox chk_销售管理权;
        private System.Windows.Forms.CheckBox chk_库存管理权;
        private Frame.TextNumBox txt_折扣;
        private System.Windows.Forms.CheckBox chk_本地使用;

        /// <summary>
        /// 职员对话框
        /// </summary>
        public FrmD_InputEmployee()
        {
            InitializeComponent();
            _strObjectName = "员工";
            
            _str_员工类型 = "";
        }

        /// <summary>
        /// Fills and checks the form first, then puts the caret in the remark box.
        /// </summary>
        private void FrmD_InputCustomer_Load(object sender, EventArgs e)
        {
            ShowTexts();
            txt_备注.SelectAll();
            txt_备注.Focus();
        }

        /// <summary>
        /// The dialog closes only when Save succeeds. btn_Ok has DialogResult None, so a failed
        /// save keeps the form open.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        void ShowTexts()
        {
            lb_Msg.Text = "";
            if (_strOperatorType.Trim() == "")
            {
                lb_Msg.Text = "未指定操作类型";
                this.panel_Main.Enabled = false;
                return;
            }

            // The caption joins type, object name and "资料", e.g. "修改员工资料".
            lb_Caption.Text = _strOperatorType + _strObjectName + "资料";

            if (_strOperatorType == "修改" && _oEmployee == null)
            {
                lb_Msg.Text = "没有可修改的员工资料";
                this.panel_Main.Enabled = false;
                return;
            }

            // Defaults are set first and then overwritten when a record exists. A new employee
            // without a record keeps the first sex item and a rate of "0".
            cb_性别.SelectedIndex = 0;
            txt_折扣.Text = "0";

            if (_oEmployee != null)
            {
                txt_员工ID.Text = _oEmployee.员工ID.ToString();
                txt_姓名.Text = _oEmployee.姓名.ToString();
                cb_性别.Text = _oEmployee.性别.ToString();
                txt_职务.Text =_oEmployee.职务.ToString();
                txt_身份证号.Text = _oEmployee.身份证号.ToString();
                txt_联系电话.Text =  _oEmployee.联系电话.ToString();
                txt_住址.Text = _oEmployee.住址.ToString();
                dtp_出生日期.Value = _oEmployee.出生日期;
                txt_备注.Text = _oEmployee.备注.ToString();

                chk_采购管理权.Checked = (_oEmployee.采购管理权 == 1);
                chk_销售管理权.Checked = (_oEmployee.销售管理权 == 1);
                chk_库存管理权.Checked = (_oEmployee.库存管理权 == 1);

                // The rate is shown with two decimals, e.g. 5 becomes "5.00".
                txt_折扣.Text = _oEmployee.提成比例.ToString("0.00");
            }

            // Role presets apply only when creating, and they only add ticks on top of anything
            // loaded from _oEmployee.
            if (_strOperatorType == "新建")
            {
                if (_str_员工类型.Contains("采购人员"))
                {
                    chk_采购管理权.Checked = true; 
                }
                if (_str_员工类型.Contains("销售人员"))
                {
                    chk_销售管理权.Checked = true;
                }
                if (_str_员工类型.Contains("库存保管员"))
                {
                    chk_库存管理权.Checked = true;
                }
            }

            //显示“是否本地使用”
            Get_是本机设置();
        }

        /// <summary>
        /// SQL 文本转义
        /// </summary>
        static string Sql文本(string str)
        {
            // Doubles each single quote so the text stays inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil. Null becomes an empty string.
            return str == null ? "" : str.Replace("'", "''");
        }

        /// <summary>
        /// 保存
        /// </summary>
        bool Save()
        {
            string str_sql = "";
            os_Employee os_员工 = null;
            string str_条件 = "";
            string str_项目 = "";
            bool bool_结果 = false;
            string str_名称处理方式 = "";//单据中业务员名称的处理方式
            o_Employee o_员工 = null;
            o_Piao_Out o_出库单 = null;
            FrmD_InputEmployee_名称重复 frmD_名称重复 = null;

            //员工姓名
            if (txt_姓名.Text.Trim() == "")
            {
                MessageBox.Show("员工姓名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txt_姓名.Focus();
                return false;
            }

            // Looks for another employee with the same trimmed name. In edit mode the employee's
            // own row is excluded; if the hidden ID box is empty, int.MinValue keeps the condition
            // valid.
            str_条件 = " where 姓名='" + Sql文本(txt_姓名.Text.Trim()) + "'";
            if (_strOperatorType == "修改")
            {
                str_条件 = str_条件 + " and 员工ID<>" + (txt_员工ID.Text == "" ? int.MinValue.ToString() : txt_员工ID.Text);
            }

            os_员工 = (os_Employee)biz_Employee.Query_osByCond(str_条件);
            if (os_员工 != null && os_员工.objs != null && os_员工.objs.Length > 0)
            {
                MessageBox.Show("该员工姓名已存在，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txt_姓名.Focus();
                return false;
            }

            // The field is replaced before any value is converted, so after a conversion error it
            // holds a partly filled object.
            _oEmployee = new o_Employee();
            // str_项目 is set before each assignment so the catch message can name the field that
            // failed.
            try
            {
                if (_strOperatorType == "修改")
                {
                    str_项目 = "员工ID";
                    _oEmployee.员工ID = int.Parse(txt_员工ID.Text == "" ? int.MinValue.ToString() : txt_员工ID.Text);
                }

                str_项目 = "姓名";
                _oEmployee.姓名 = txt_姓名.Text;
                str_项目 = "性别";
                _oEmployee.性别 = cb_性别.Text;
                //职务
                str_项目 = "职务";
                _oEmployee.职务 = txt_职务.Text;
                str_项目 = "身份证号";
                _oEmployee.身份证号 = txt_身份证号.Text;
                str_项目 = "联系电话";
                _oEmployee.联系电话 = txt_联系电话.Text;
                str_项目 = "住址";
                _oEmployee.住址 = txt_住址.Text;
                str_项目 = "出生日期";
                // An empty date text becomes DateTime.MinValue and is accepted. A non-empty date
                // before 1900-01-01 throws and is reported as a 出生日期 error.
                _oEmployee.出生日期 = DateTime.Parse(dtp_出生日期.Text != "" ? dtp_出生日期.Text : DateTime.MinValue.ToString("yyyy-MM-dd"));
                if (_oEmployee.出生日期 < Convert.ToDateTime("1900-01-01") && dtp_出生日期.Text != "")
                {
                    throw new Exception();
                }

                str_项目 = "备注";
                _oEmployee.备注 = txt_备注.Text;

                str_项目 = "采购管理权";
                _oEmployee.采购管理权 = (chk_采购管理权.Checked ? 1 : 0);

                str_项目 = "销售管理权";
                _oEmployee.销售管理权 = (chk_销售管理权.Checked ? 1 : 0);

                str_项目 = "库存管理权";
                _oEmployee.库存管理权 = (chk_库存管理权.Checked ? 1 : 0);

                str_项目 = "提成比例";
                _oEmployee.提成比例 = Frame.DataType.strToDecimal(txt_折扣.Text);
            }
            catch
            {
                MessageBox.Show(str_项目 + "输入有误，不能保存" + "!");
                return false;
            }

            // Runs before the database write, and its result is not checked. By this point the
            // local setting is already persisted, even if the add, the sub-dialog or the modify
            // below fails or is cancelled.
            Save_本机使用的业务员();

            bool_结果 = false;
            if (_strOperatorType == "新建")
            {
                bool_结果 = biz_Employee.Add(_oEmployee);
                if (!bool_结果)
                {
                    MessageBox.Show("员工资料保存失败！");
                    return false;
                }
            }

            // Any type other than "修改" ends here. It returns true only after a successful add in
            // "新建" mode.
            if (_strOperatorType != "修改")
            {
                return bool_结果;
            }

            // Reloads the stored record so the old name can be compared with the edited one.
            o_员工 = (o_Employee)biz_Employee.Query_oByID(_oEmployee.员工ID.ToString());
            if (o_员工 == null)
            {
                MessageBox.Show("未找到该员工的原始资料！");
                return false;
            }

            // "名称重复" means the invoices are left untouched. It stays the choice unless the name
            // changed and some Piao_Out row still uses the old name.
            str_名称处理方式 = "名称重复";
            if (o_员工.姓名 != _oEmployee.姓名)
            {
                // Any invoice that still carries the old salesperson name triggers the choice
                // dialog. Cancel aborts the save before any database change.
                o_出库单 = (o_Piao_Out)biz_Piao_Out.Query_oByCond("业务员='" + Sql文本(o_员工.姓名) + "'");
                if (o_出库单 != null)
                {
                    frmD_名称重复 = new FrmD_InputEmployee_名称重复();
                    if (frmD_名称重复.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    str_名称处理方式 = frmD_名称重复.str_票名称处理方式;//用户选择的单据名称处理方式
                }
            }

            try
            {
                // The invoice rename and the employee modify share one transaction, so a failure
                // in either step rolls both back.
                base_db.dbFunction.BeginTransaction();
                if (str_名称处理方式 != "名称重复")
                {
                    // Builds update Piao_Out set 业务员='new name' where 业务员='old name', with both
                    // names escaped.
                    string[] strArray = new string[5];
                    strArray[0] = "update Piao_Out set 业务员='";
                    strArray[1] = Sql文本(_oEmployee.姓名);
                    strArray[2] = "' where 业务员='";
                    strArray[3] = Sql文本(o_员工.姓名);
                    strArray[4] = "'";
                    str_sql = string.Concat(strArray);
                    // Limits the rename to invoices dated today or later, e.g. 开票日期>='2024-05-01'
                    // when run on that day. Any other non-default choice renames all matching
                    // invoices.
                    if (str_名称处理方式 == "只修改今天以后的单据")
                    {
                        str_sql = str_sql + " and 开票日期>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                    }
                    base_db.dbFunction.ExecuteSQL(str_sql);
                }

                if (biz_Employee.Modify(_oEmployee))
                {
                    base_db.dbFunction.Commit();
                    return true;
                }
                // Throwing sends a failed modify into the catch, so the invoice update is rolled
                // back too.
                throw new Exception("员工资料修改失败");
            }
            catch (Exception ex)
            {
                base_db.dbFunction.RollBack(ex);
                return false;
            }
        }

        /// <summary>
        /// Enter in the remark box acts as OK.
        /// </summary>
        private void txt_员工备注_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_Ok.PerformClick();
            }
        }

        /// <summary>
        /// Keeps the commission rate between 0 and 100, e.g. "150" is rewritten as "100". Each Text
        /// assignment raises this handler again, so the outer call then reads text that the nested
        /// call may already have rewritten.
        /// </summary>
        private void txt_折扣_TextChanged(object sender, EventArgs e)
        {
            decimal deci = 0.0M;

            deci = Frame.DataType.decimal_from_obj(txt_折扣.Text);

            if (deci > 100)
            {
                txt_折扣.Text = "100";
            }
            else if (deci < 0)
            {
                txt_折扣.Text = "0.0";
            }

            // If the text still holds a minus sign, the parsed value is negated and written back
            // with two decimals.
            if (txt_折扣.Text.Contains("-"))
            {
                deci = -deci;
                txt_折扣.Text = deci.ToString("0.00");
            }
        }
        /// <summary>
        /// Only in chain mode: the local-use box is usable only while the sales role is ticked, and
        /// unticking sales also clears it.
        /// </summary>
        private void chk_销售管理权_CheckedChanged(object sender, EventArgs e)
        {
            if (global_Set.is_连锁模式)
            {
                if (chk_销售管理权.Checked)
                {
                    chk_本地使用.Enabled = true;
                }
                else
                {
                    chk_本地使用.Enabled = false;
                    chk_本地使用.Checked = false;
                }
            }
        }
        /// <summary>
        /// 获取：该用户被设置为原机使用的情况
        /// </summary>
        void Get_是本机设置()
        {
            // Outside chain mode the box is hidden, and the index stays at its current value.
            if (!global_Set.is_连锁模式)
            {
                chk_本地使用.Visible = false;
                return;
            }
            // A new employee (null record) is not looked up, so the index keeps its initial -1 and
            // the box starts unticked.
            if (_oEmployee != null)
            {
                // With a list of "3,7,12" and ID 7, the index becomes 1.
                string[] strs_Ges = global_Set.str_本机业务员ID.Split(',');
                int_存在本机使用数组下标 = -1;
                for (int int_ = 0; int_ < strs_Ges.Length; int_++)
                {
                    if (strs_Ges[int_] == _oEmployee.员工ID.ToString())
                    {
                        int_存在本机使用数组下标 = int_;
                        break;
                    }
                }
            }
            if (int_存在本机使用数组下标 == -1)
            {
                chk_本地使用.Checked = false;
            }
            else
            {
                chk_本地使用.Checked = true;
            }
        }
        /// <summary>
        /// 保存【是否本地使用项】的信息
        /// </summary>
        bool Save_本机使用的业务员()
        {
            string[] ss = null;
            string strs_新内容 = "";

            // Outside chain mode nothing is changed or saved.
            if (!global_Set.is_连锁模式)//【非连锁模式】
            {
                return true;
            }

            if (chk_本地使用.Checked)//勾选表示【使用本机】
            {
                // The ID is appended only when it is not already in the list. "3,7" with ID 9
                // becomes "3,7,9", and an empty list becomes "9".
                if (int_存在本机使用数组下标 == -1)//未找到原始数据
                {
                    //在尾部添加【当前的修改项】
                    if (global_Set.str_本机业务员ID != "")
                    {
                        global_Set.str_本机业务员ID = global_Set.str_本机业务员ID + ",";
                    }
                    global_Set.str_本机业务员ID = global_Set.str_本机业务员ID + this._oEmployee.员工ID.ToString();
                }
            }
            else if (int_存在本机使用数组下标 >= 0)//未勾选表示【不使用本机】，且已经存在信息
            {
                //则去掉此信息，保留其余信息
                ss = global_Set.str_本机业务员ID.Split(',');
                strs_新内容 = "";
                // Rebuilds the list without the entry at the stored index, e.g. "3,7,12" with
                // index 1 becomes "3,12".
                for (int i = 0; i < ss.Length; i++)
                {
                    if (i != int_存在本机使用数组下标)
                    {
                        if (strs_新内容 != "")
                        {
                            strs_新内容 = strs_新内容 + ",";
                        }
                        strs_新内容 = strs_新内容 + ss[i];
                    }
                }
                global_Set.str_本机业务员ID = strs_新内容;
            }

            // A failed save of the local settings only shows a message. The method returns true in
            // every path.
            if (!global_Set.SaveAll_LocalSetting())
            {
                MessageBox.Show("设备本地参数保存失败，无法保存数据");
            }
            return true;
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
        /// Builds the layout. btn_Ok's DialogResult is None, so closing depends on btn_Ok_Click.
        /// The event handlers for the remark key, rate text and sales role are wired here, and
        /// cb_性别 is a drop-down list holding only 男 and 女.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Msg = new System.Windows.Forms.Label();
            this.lb_姓名 = new System.Windows.Forms.Label();
            this.txt_姓名 = new Frame.TextNumBox();
            this.lb_性别 = new System.Windows.Forms.Label();
            this.lb_职务 = new System.Windows.Forms.Label();
            this.txt_职务 = new Frame.TextNumBox();
            this.lb_身份证号 = new System.Windows.Forms.Label();
            this.txt_身份证号 = new Frame.TextNumBox();
            this.lb_联系电话 = new System.Windows.Forms.Label();
            this.txt_联系电话 = new Frame.TextNumBox();
            this.dtp_出生日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lb_员工ID = new System.Windows.Forms.Label();
            this.txt_员工ID = new Frame.TextNumBox();
            this.lb_住址 = new System.Windows.Forms.Label();
            this.txt_住址 = new Frame.TextNumBox();
            this.lb_出生日期 = new System.Windows.Forms.Label();
            this.lb_备注 = new System.Windows.Forms.Label();
            this.txt_备注 = new Frame.TextNumBox();
            this.cb_性别 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_采购管理权 = new System.Windows.Forms.CheckBox();
            this.chk_销售管理权 = new System.Windows.Forms.CheckBox();
            this.chk_库存管理权 = new System.Windows.Forms.CheckBox();
            this.txt_折扣 = new Frame.TextNumBox();
            this.chk_本地使用 = new System.Windows.Forms.CheckBox();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_出生日期)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(152, 9);
            this.btn_Cancel.Size = new System.Drawing.Size(117, 35);
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Location = new System.Drawing.Point(28, 9);
            this.btn_Ok.Size = new System.Drawing.Size(117, 35);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.lb_Msg);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 243);
            this.panel_Bottom.Size = new System.Drawing.Size(603, 51);
            this.panel_Bottom.TabIndex = 12;
            this.panel_Bottom.Controls.SetChildIndex(this.lb_Msg, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(322, 0);
            this.panel_BottomBtn.Size = new System.Drawing.Size(281, 51);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(603, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(490, 0);
            this.panel_Close.Size = new System.Drawing.Size(113, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new System.Drawing.Size(105, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(603, 40);
            this.lb_Caption.Text = "员工资料";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.txt_员工ID);
            this.panel_Main.Controls.Add(this.cb_性别);
            this.panel_Main.Controls.Add(this.txt_姓名);
            this.panel_Main.Controls.Add(this.chk_本地使用);
            this.panel_Main.Controls.Add(this.chk_销售管理权);
            this.panel_Main.Controls.Add(this.chk_采购管理权);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.dtp_出生日期);
            this.panel_Main.Controls.Add(this.lb_出生日期);
            this.panel_Main.Controls.Add(this.chk_库存管理权);
            this.panel_Main.Controls.Add(this.lb_住址);
            this.panel_Main.Controls.Add(this.txt_住址);
            this.panel_Main.Controls.Add(this.lb_姓名);
            this.panel_Main.Controls.Add(this.lb_联系电话);
            this.panel_Main.Controls.Add(this.lb_备注);
            this.panel_Main.Controls.Add(this.lb_性别);
            this.panel_Main.Controls.Add(this.lb_员工ID);
            this.panel_Main.Controls.Add(this.txt_备注);
            this.panel_Main.Controls.Add(this.txt_折扣);
            this.panel_Main.Controls.Add(this.lb_职务);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.txt_职务);
            this.panel_Main.Controls.Add(this.lb_身份证号);
            this.panel_Main.Controls.Add(this.txt_联系电话);
            this.panel_Main.Controls.Add(this.txt_身份证号);
            this.panel_Main.Size = new System.Drawing.Size(603, 294);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.TabIndex = 0;
            this.panel_Main.Controls.SetChildIndex(this.txt_身份证号, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_联系电话, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_身份证号, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_职务, 0);
            this.panel_Main.Controls.SetChildIndex(this.label2, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_职务, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_折扣, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_备注, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_员工ID, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_性别, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_备注, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_联系电话, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_姓名, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_住址, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_住址, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_库存管理权, 0);
            this.panel_Main.Controls.SetChildIndex(this.lb_出生日期, 0);
            this.panel_Main.Controls.SetChildIndex(this.dtp_出生日期, 0);
            this.panel_Main.Controls.SetChildIndex(this.label1, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_采购管理权, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_销售管理权, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_本地使用, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_姓名, 0);
            this.panel_Main.Controls.SetChildIndex(this.cb_性别, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_员工ID, 0);
            // 
            // lb_Msg
            // 
            this.lb_Msg.AutoSize = true;
            this.lb_Msg.Location = new System.Drawing.Point(14, 19);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(49, 14);
            this.lb_Msg.TabIndex = 6;
            this.lb_Msg.Text = "lb_Msg";
            // 
            // lb_姓名
            // 
            this.lb_姓名.Location = new System.Drawing.Point(45, 18);
            this.lb_姓名.Name = "lb_姓名";
            this.lb_姓名.Size = new System.Drawing.Size(51, 20);
            this.lb_姓名.TabIndex = 38;
            this.lb_姓名.Text = "姓名";
            this.lb_姓名.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_姓名
            // 
            this.txt_姓名.allowDown = true;
            this.txt_姓名.allowEnter = true;
            this.txt_姓名.AllowNegative = true;
            this.txt_姓名.allowUp = true;
            this.txt_姓名.Border.Class = "TextBoxBorder";
            this.txt_姓名.DecimalPlaces = 0;
            this.txt_姓名.FocusHighlightEnabled = true;
            this.txt_姓名.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_姓名.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_姓名.Location = new System.Drawing.Point(100, 15);
            this.txt_姓名.MaxLength = 20;
            this.txt_姓名.Name = "txt_姓名";
            this.txt_姓名.Size = new System.Drawing.Size(187, 23);
            this.txt_姓名.TabIndex = 0;
            // 
            // lb_性别
            // 
            this.lb_性别.Location = new System.Drawing.Point(48, 46);
            this.lb_性别.Name = "lb_性别";
            this.lb_性别.Size = new System.Drawing.Size(48, 21);
            this.lb_性别.TabIndex = 39;
            this.lb_性别.Text = "性别";
            this.lb_性别.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_职务
            // 
            this.lb_职务.Location = new System.Drawing.Point(280, 18);
            this.lb_职务.Name = "lb_职务";
            this.lb_职务.Size = new System.Drawing.Size(94, 21);
            this.lb_职务.TabIndex = 45;
            this.lb_职务.Text = "职务";
            this.lb_职务.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_职务
            // 
            this.txt_职务.allowDown = true;
            this.txt_职务.allowEnter = true;
            this.txt_职务.AllowNegative = true;
            this.txt_职务.allowUp = true;
            this.txt_职务.Border.Class = "TextBoxBorder";
            this.txt_职务.DecimalPlaces = 0;
            this.txt_职务.FocusHighlightEnabled = true;
            this.txt_职务.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_职务.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_职务.Location = new System.Drawing.Point(378, 15);
            this.txt_职务.MaxLength = 10;
            this.txt_职务.Name = "txt_职务";
            this.txt_职务.Size = new System.Drawing.Size(187, 23);
            this.txt_职务.TabIndex = 7;
            // 
            // lb_身份证号
            // 
            this.lb_身份证号.Location = new System.Drawing.Point(279, 46);
            this.lb_身份证号.Name = "lb_身份证号";
            this.lb_身份证号.Size = new System.Drawing.Size(94, 20);
            this.lb_身份证号.TabIndex = 47;
            this.lb_身份证号.Text = "身份证号";
            this.lb_身份证号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_身份证号
            // 
            this.txt_身份证号.allowDown = true;
            this.txt_身份证号.allowEnter = true;
            this.txt_身份证号.AllowNegative = true;
            this.txt_身份证号.allowUp = true;
            this.txt_身份证号.Border.Class = "TextBoxBorder";
            this.txt_身份证号.DecimalPlaces = 0;
            this.txt_身份证号.FocusHighlightEnabled = true;
            this.txt_身份证号.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_身份证号.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_身份证号.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_身份证号.Location = new System.Drawing.Point(378, 44);
            this.txt_身份证号.MaxLength = 18;
            this.txt_身份证号.Name = "txt_身份证号";
            this.txt_身份证号.Size = new System.Drawing.Size(187, 23);
            this.txt_身份证号.TabIndex = 8;
            // 
            // lb_联系电话
            // 
            this.lb_联系电话.Location = new System.Drawing.Point(2, 134);
            this.lb_联系电话.Name = "lb_联系电话";
            this.lb_联系电话.Size = new System.Drawing.Size(94, 21);
            this.lb_联系电话.TabIndex = 49;
            this.lb_联系电话.Text = "联系电话";
            this.lb_联系电话.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_联系电话
            // 
            this.txt_联系电话.allowDown = true;
            this.txt_联系电话.allowEnter = true;
            this.txt_联系电话.AllowNegative = true;
            this.txt_联系电话.allowUp = true;
            this.txt_联系电话.Border.Class = "TextBoxBorder";
            this.txt_联系电话.DecimalPlaces = 0;
            this.txt_联系电话.FocusHighlightEnabled = true;
            this.txt_联系电话.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt_联系电话.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_联系电话.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_联系电话.Location = new System.Drawing.Point(100, 131);
            this.txt_联系电话.MaxLength = 30;
            this.txt_联系电话.Name = "txt_联系电话";
            this.txt_联系电话.Size = new System.Drawing.Size(187, 23);
            this.txt_联系电话.TabIndex = 4;
            // 
            // dtp_出生日期
            // 
            this.dtp_出生日期.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtp_出生日期.FocusHighlightEnabled = true;
            this.dtp_出生日期.Font = new System.Drawing.Font("宋体", 10F);
            this.dtp_出生日期.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtp_出生日期.Location = new System.Drawing.Point(100, 73);
            this.dtp_出生日期.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtp_出生日期.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtp_出生日期.MonthCalendar.BackgroundStyle.Class = "";
            this.dtp_出生日期.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtp_出生日期.MonthCalendar.DisplayMonth = new System.DateTime(2010, 6, 1, 0, 0, 0, 0);
            this.dtp_出生日期.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtp_出生日期.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtp_出生日期.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtp_出生日期.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtp_出生日期.Name = "dtp_出生日期";
            this.dtp_出生日期.Size = new System.Drawing.Size(187, 23);
            this.dtp_出生日期.TabIndex = 2;
            // 
            // lb_员工ID
            // 
            this.lb_员工ID.Location = new System.Drawing.Point(3, 3);
            this.lb_员工ID.Name = "lb_员工ID";
            this.lb_员工ID.Size = new System.Drawing.Size(61, 21);
            this.lb_员工ID.TabIndex = 51;
            this.lb_员工ID.Text = "员工ID";
            this.lb_员工ID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_员工ID.Visible = false;
            // 
            // txt_员工ID
            // 
            this.txt_员工ID.allowDown = true;
            this.txt_员工ID.allowEnter = true;
            this.txt_员工ID.AllowNegative = true;
            this.txt_员工ID.allowUp = true;
            this.txt_员工ID.Border.Class = "TextBoxBorder";
            this.txt_员工ID.DecimalPlaces = 0;
            this.txt_员工ID.FocusHighlightEnabled = true;
            this.txt_员工ID.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_员工ID.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_员工ID.Location = new System.Drawing.Point(12, 19);
            this.txt_员工ID.Name = "txt_员工ID";
            this.txt_员工ID.Size = new System.Drawing.Size(32, 23);
            this.txt_员工ID.TabIndex = 14;
            this.txt_员工ID.Visible = false;
            // 
            // lb_住址
            // 
            this.lb_住址.Location = new System.Drawing.Point(2, 186);
            this.lb_住址.Name = "lb_住址";
            this.lb_住址.Size = new System.Drawing.Size(94, 20);
            this.lb_住址.TabIndex = 54;
            this.lb_住址.Text = "住址";
            this.lb_住址.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_住址
            // 
            this.txt_住址.allowDown = true;
            this.txt_住址.allowEnter = true;
            this.txt_住址.AllowNegative = true;
            this.txt_住址.allowUp = true;
            this.txt_住址.Border.Class = "TextBoxBorder";
            this.txt_住址.DecimalPlaces = 0;
            this.txt_住址.FocusHighlightEnabled = true;
            this.txt_住址.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_住址.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_住址.Location = new System.Drawing.Point(100, 183);
            this.txt_住址.MaxLength = 25;
            this.txt_住址.Name = "txt_住址";
            this.txt_住址.Size = new System.Drawing.Size(476, 23);
            this.txt_住址.TabIndex = 5;
            // 
            // lb_出生日期
            // 
            this.lb_出生日期.Location = new System.Drawing.Point(2, 74);
            this.lb_出生日期.Name = "lb_出生日期";
            this.lb_出生日期.Size = new System.Drawing.Size(94, 20);
            this.lb_出生日期.TabIndex = 57;
            this.lb_出生日期.Text = "出生日期";
            this.lb_出生日期.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_备注
            // 
            this.lb_备注.Location = new System.Drawing.Point(2, 215);
            this.lb_备注.Name = "lb_备注";
            this.lb_备注.Size = new System.Drawing.Size(94, 20);
            this.lb_备注.TabIndex = 64;
            this.lb_备注.Text = "备注";
            this.lb_备注.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_备注
            // 
            this.txt_备注.allowDown = true;
            this.txt_备注.allowEnter = true;
            this.txt_备注.AllowNegative = true;
            this.txt_备注.allowUp = true;
            this.txt_备注.Border.Class = "TextBoxBorder";
            this.txt_备注.DecimalPlaces = 0;
            this.txt_备注.FocusHighlightEnabled = true;
            this.txt_备注.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_备注.InputType = Frame.TextNumBox.enumInputType.不限制;
            this.txt_备注.Location = new System.Drawing.Point(100, 212);
            this.txt_备注.MaxLength = 50;
            this.txt_备注.Name = "txt_备注";
            this.txt_备注.Size = new System.Drawing.Size(476, 23);
            this.txt_备注.TabIndex = 6;
            this.txt_备注.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_员工备注_KeyDown);
            // 
            // cb_性别
            // 
            this.cb_性别.DisplayMember = "Text";
            this.cb_性别.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_性别.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_性别.FormattingEnabled = true;
            this.cb_性别.ItemHeight = 17;
            this.cb_性别.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cb_性别.Location = new System.Drawing.Point(100, 44);
            this.cb_性别.Name = "cb_性别";
            this.cb_性别.Size = new System.Drawing.Size(187, 23);
            this.cb_性别.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_性别.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label1.Location = new System.Drawing.Point(289, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.TabIndex = 67;
            this.label1.Text = "%";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 20);
            this.label2.TabIndex = 47;
            this.label2.Text = "提成比例";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chk_采购管理权
            // 
            this.chk_采购管理权.AutoSize = true;
            this.chk_采购管理权.Location = new System.Drawing.Point(381, 88);
            this.chk_采购管理权.Name = "chk_采购管理权";
            this.chk_采购管理权.Size = new System.Drawing.Size(68, 18);
            this.chk_采购管理权.TabIndex = 9;
            this.chk_采购管理权.Text = "采购人员";
            this.chk_采购管理权.UseVisualStyleBackColor = true;
            // 
            // chk_销售管理权
            // 
            this.chk_销售管理权.AutoSize = true;
            this.chk_销售管理权.Location = new System.Drawing.Point(381, 112);
            this.chk_销售管理权.Name = "chk_销售管理权";
            this.chk_销售管理权.Size = new System.Drawing.Size(68, 18);
            this.chk_销售管理权.TabIndex = 10;
            this.chk_销售管理权.Text = "销售人员";
            this.chk_销售管理权.UseVisualStyleBackColor = true;
            this.chk_销售管理权.CheckedChanged += new System.EventHandler(this.chk_销售管理权_CheckedChanged);
            // 
            // chk_库存管理权
            // 
            this.chk_库存管理权.AutoSize = true;
            this.chk_库存管理权.Location = new System.Drawing.Point(381, 136);
            this.chk_库存管理权.Name = "chk_库存管理权";
            this.chk_库存管理权.Size = new System.Drawing.Size(68, 18);
            this.chk_库存管理权.TabIndex = 11;
            this.chk_库存管理权.Text = "库存保管员";
            this.chk_库存管理权.UseVisualStyleBackColor = true;
            // 
            // txt_折扣
            // 
            this.txt_折扣.allowDown = true;
            this.txt_折扣.allowEnter = true;
            this.txt_折扣.AllowNegative = true;
            this.txt_折扣.allowUp = true;
            this.txt_折扣.Border.Class = "TextBoxBorder";
            this.txt_折扣.DecimalPlaces = 2;
            this.txt_折扣.FocusHighlightEnabled = true;
            this.txt_折扣.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_折扣.Input_字符输入控制 = Frame.TextNumBox.enum_字符输入控制.不限制;
            this.txt_折扣.InputType = Frame.TextNumBox.enumInputType.小数;
            this.txt_折扣.Location = new System.Drawing.Point(100, 102);
            this.txt_折扣.MaxLength = 14;
            this.txt_折扣.Name = "txt_折扣";
            this.txt_折扣.Size = new System.Drawing.Size(187, 23);
            this.txt_折扣.TabIndex = 3;
            this.txt_折扣.TextChanged += new System.EventHandler(this.txt_折扣_TextChanged);
            // 
            // chk_本地使用
            // 
            this.chk_本地使用.AutoSize = true;
            this.chk_本地使用.Location = new System.Drawing.Point(478, 113);
            this.chk_本地使用.Name = "chk_本地使用";
            this.chk_本地使用.Size = new System.Drawing.Size(124, 18);
            this.chk_本地使用.TabIndex = 10;
            this.chk_本地使用.Text = "本机使用";
            this.chk_本地使用.UseVisualStyleBackColor = true;
            // 
            // FrmD_InputEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 334);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "FrmD_InputEmployee";
            this.Text = "员工";
            this.Load += new System.EventHandler(this.FrmD_InputCustomer_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtp_出生日期)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
