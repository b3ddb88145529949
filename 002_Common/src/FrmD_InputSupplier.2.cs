/*
 * Fills a supplier dialog from a supplier object, with behaviour chosen by the operator type
 * string ("修改", "查看", "复制" or empty). Load binds the payment-account combo first, then ShowTexts
 * copies the supplier's fields into the controls, then the detail grid is refreshed for edit or
 * view, and view mode locks the controls. ShowTexts selects a value in the combo, so it must run
 * after the binding. The OK button closes the dialog with DialogResult.OK only when Save succeeds.
 */
using System;
using Frame;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

using Parameters;

namespace Common
{
    public partial class FrmD_InputSupplier : FrmBaseDialog
    {
        public FrmD_InputSupplier()
        {
            InitializeComponent();

            // Left empty here, ShowTexts reports "未指定操作类型" and greys the panel unless the caller
            // sets a type before the form loads.
            this._strOperatorType = "";

            this._strObjectName = "供应商";

            // Stays empty until ShowTexts copies the supplier's ID.
            this.ID_供应商 = "";
        }

        private void FrmD_InputSupplier_Load(object sender, System.EventArgs e)
        {
            dgv_Main.ReadOnly = false;

            // Runs before ShowTexts, which selects the supplier's default account in this combo.
            Refresh_cb付款方式_and_欠款();

            this.ShowTexts();
            this.set_附加信息();

            set_只读状态();

            // Replaced with an empty list on every load, after the fields and the detail grid are
            // filled.
            ListSupplierAppend = new List<o_SupplierAppend>();
        }

        private void Refresh_cb付款方式_and_欠款()
        {
            DataSet ds = new db_Finance_ZiChan().SelectAll();

            // Takes the first table of SelectAll, shows 名称 and stores 资产分类ID as the value.
            cb_默认付款方式.DataSource = ds.Tables[0];
            cb_默认付款方式.DisplayMember = "名称";
            cb_默认付款方式.ValueMember = "资产分类ID";
        }

        //设置详细信息是否显示
        private void set_附加信息()
        {
            // Only edit and view refresh the detail grid; copy and any other type leave it as it
            // is.
            if (_strOperatorType == "修改")
            {
                //清除当前内容
                refresh_Dgv详细信息();
                return;

            }
            //其他操作确定数据已填
            if (_strOperatorType == "查看")
            {
                //清除当前内容
                refresh_Dgv详细信息();
                return;
            }
        }

        //设置界面为只读状态
        private void set_只读状态()
        {
            // Only view mode locks the form; every other type stays editable.
            if (_strOperatorType != "查看")
            {
                return;
            }

            //显示关闭按钮
            btn_Close.Visible = true;

            btn_小资料.Enabled = false;

            //添加标题说明
            lb_Caption.Text = _strObjectName + "信息";

            //隐藏底部按钮区
            panel_Bottom.Visible = false;

            //循环设置所有公共控件不可用
            foreach (Control newCon in tabControlPanel_供应商资料.Controls)
            {
                // Controls are matched by exact runtime type name, so a control whose type has any
                // other name is not locked.
                string tempStr = newCon.GetType().Name;

                if (tempStr == "MyComboBox")
                {
                    ((MyComboBox)newCon).Enabled = false;
                    ((MyComboBox)newCon).TabStop = false;
                }

                // The background is set to white, unlike the grey that ShowTexts gives the locked
                // opening balances.
                if (tempStr == "TextNumBox")
                {
                    ((TextNumBox)newCon).ReadOnly = true;
                    ((TextNumBox)newCon).Enabled = false;
                    ((TextNumBox)newCon).BackColor = Color.White;
                }

                if (tempStr == "DateTimeInput")
                {
                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)newCon).Enabled = false;
                }

                if (tempStr == "CheckBox")
                {
                    ((CheckBox)newCon).Enabled = false;
                }
            }
            //附加信息的按钮不可用
            foreach (Control newCon in tabControlPanel_附加信息.Controls)
            {
                // Only ButtonX controls on the additional-info tab are disabled; the other
                // controls there are left alone.
                string tempStr = newCon.GetType().Name;

                if (tempStr == "ButtonX")
                {
                    ((DevComponents.DotNetBar.ButtonX)newCon).Enabled = false;
                }
            }
        }

        //保存
        private void btn_Ok_Click(object sender, System.EventArgs e)
        {
            // Moving focus to OK makes the control being edited lose focus, which lets it finish
            // and validate its input before Save reads it.
            this.btn_Ok.Focus();
            // If Save fails, the dialog stays open and no DialogResult is set.
            if (!this.Save())
            {
                return;
            }
        
            //
            this.DialogResult = DialogResult.OK;

            //
            this.Close();
        }

        private void ShowTexts()
        {
            //清除提示
            lb_Msg.Text = "";

            // Trim makes a type made only of spaces count as missing too.
            if (_strOperatorType.Trim() == "")
            {
                lb_Msg.Text = "未指定操作类型";
                this.panel_Main.Enabled = false;   //用来置界面灰色化的
                return;
            }

            lb_Caption.Text = _strOperatorType + _strObjectName + "信息";

            if (_strOperatorType == "修改" || _strOperatorType == "查看")
            {
                // Edit and view need a supplier; without one the panel is greyed and no fields are
                // filled.
                if (_oSupplier == null)
                {
                    lb_Msg.Text = "未传入供应商资料";
                    this.panel_Main.Enabled = false;   //用来置界面灰色化的
                    return;
                }

                //期初数据不可修改
                txt_期初应付额.ReadOnly = true;
                txt_期初应付额.Enabled = false;
                txt_期初应付额.BackColor = SystemColors.Control;

                txt_期初预付额.ReadOnly = true;
                txt_期初预付额.Enabled = false;
                txt_期初预付额.BackColor = SystemColors.Control;
            }

            txt_供应商分类.option = "供应商分类";

            // For other types, such as a new entry, a null supplier leaves every field blank.
            if (_oSupplier == null)
            {
                return;
            }

            this.ID_供应商 = _oSupplier.供应商ID.ToString();

            //展示主对象的数据
            if (_strOperatorType == "复制")
            {
                // Copy clears only 拼音码; ID_供应商 above still takes the ID of the source supplier.
                txt_拼音码.Text = "";
            }
            else
            {
                txt_拼音码.Text = _oSupplier.拼音码.ToString();
            }

            txt_名称.Text = _oSupplier.名称.ToString();
            txt_地址.Text = _oSupplier.地址.ToString();
            txt_联系人.Text = _oSupplier.联系人.ToString();
            txt_联系电话.Text = _oSupplier.联系电话.ToString();
            txt_联系电话2.Text = _oSupplier.联系电话2.ToString();

            if (_strOperatorType == "修改" || _strOperatorType == "查看")
            {
                // The opening and current balances are shown only for edit and view, so a copy
                // starts with them blank.
                this.txt_期初应付额.Text = this._oSupplier.期初应付额.ToString();
            }

            if (_strOperatorType == "修改" || _strOperatorType == "查看")
            {
                this.txt_期初预付额.Text = this._oSupplier.期初预付额.ToString();
            }

            if (_strOperatorType == "修改" || _strOperatorType == "查看")
            {
                //共享应付余额
                txt_应付额.Text = _oSupplier.应付额.ToString();
            }

            if (_strOperatorType == "修改" || _strOperatorType == "查看")
            {
                txt_预付款.Text = _oSupplier.预付款.ToString();
            }

            txt_供应商备注.Text = _oSupplier.供应商备注.ToString(); 

            // Only a stored value of 1 checks the box; any other value leaves it unchecked.
            chk_已停用.Checked = _oSupplier.已停用 == 1 ? true : false;
            chk_默认供应商.Checked = _oSupplier.默认供应商 == 1 ? true : false;

            txt_供应商分类.Text = _oSupplier.供应商分类.ToString();

            txt_税号.Text = _oSupplier.税号;

            txt_帐号.Text = _oSupplier.账号;

            // Set after the list is bound in Load, so the saved account Id can match a row whose
            // ValueMember is "资产分类ID". An Id not in the list leaves no account selected.
            cb_默认付款方式.SelectedValue = _oSupplier.默认资产分类ID;

            //折扣
            decimal dt;
            // The stored discount is a fraction, and 0 is shown as no discount: 0 becomes 1 and
            // then "100.00", while 0.85 becomes "85.00".
            if (_oSupplier.采购折扣 == 0)
            {
                dt = 1;
            }
            else
            {
                dt = _oSupplier.采购折扣;
            }

            txt_采购折扣.Text = (dt * 100).ToString("0.00#");
        }
    }
}
