/*
 * Adds or edits one customer record from dialog input, with the operator-type code choosing the
 * path: "1" or "4" adds, "2" or "3" modifies. Pressing OK runs Save, which works in a fixed order:
 * it checks for a duplicate name and barcode through Query_os, checks the append list, copies
 * every control into _oCustomer, and only then writes through the Parameters business classes. Two
 * helper handlers keep the pinyin code and the discount text in step with the name and customer
 * type.
 */
using System;
using System.Windows.Forms;
using Frame;


using Parameters;
using System.Data;
using Frame.MyControls;
using DevComponents.Editors;

namespace Common
{
    public partial class FrmD_InputCustomer : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Returns true only when a write succeeded. Any false return leaves the dialog open, and
        /// for an operator type outside "1" to "4" nothing is written and false comes back.
        /// </summary>
        private bool Save()
        {
            if (txt_顾客名称.Text.Trim() == "")
            {
                MessageBox.Show("请输入顾客名称", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txt_顾客名称.Select();
                return false;
            }

            // Single quotes are doubled so that a name such as O'Neil stays inside the SQL string
            // literal.
            string strSql = "select * from vi_Customer where cs_CustomerName='" + txt_顾客名称.Text.Trim().Replace("'", "''") + "'";
            if (_strOperatorType == "2" || _strOperatorType == "3")
            {
                // When editing, the customer's own row is excluded so it does not count as its own
                // duplicate. An empty ID becomes int.MinValue so the SQL stays well-formed.
                strSql = strSql + " and i_顾客ID<>" + (_str顾客ID == "" ? (int.MinValue).ToString() : _str顾客ID);
            }
            os_Customer o = Query_os(strSql);

            // A duplicate name is only a warning: OK continues and Cancel aborts the save.
            if (o != null && o.objs != null && o.objs.Length > 0)
            {
                if (MessageBox.Show("警告：门店顾客信息通过远程连接，" + _strOperatorType, "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                    return false;
            }

            if (txt_条码.Text.Trim() != "")
            {
                strSql = "select * from vi_Customer where bn_CustomerNO='" + txt_条码.Text.Trim().Replace("'", "''") + "'";
                if (_strOperatorType == "2" || _strOperatorType == "3")
                {
                    strSql = strSql + " and i_顾客ID<>" + (_str顾客ID == "" ? (int.MinValue).ToString() : _str顾客ID);
                }
                o = Query_os(strSql);

                // Unlike the name, a duplicate barcode always stops the save.
                if (o != null && o.objs != null && o.objs.Length > 0)
                {
                    MessageBox.Show("该条码已存在，请重新输入！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            //附加信息是否重复
            if (ListCustomerAppend.Count > 0)
            {
                // A true result aborts the save before any field is copied or written.
                if (is_附加信息重复()) return false;
            }

            // Holds the name of the field being converted, so the catch below can say which input
            // failed.
            string strStep = "";

            // When editing, the existing object is reused. Fields that are set only conditionally,
            // such as the default-customer flag or the customer type when nothing is selected,
            // keep their previous values.
            if (_oCustomer == null)
                _oCustomer = new o_Customer();

            int Customer = 0;
            bool blSave = false;

            #region 变量赋值
            try
            {
                _oCustomer.是否正式会员 = chk_是否积分.Checked == true ? 1 : 0;

                if (_strOperatorType == "2" || _strOperatorType == "3")
                {
                    strStep = "顾客ID";
                    _oCustomer.顾客ID = Convert.ToInt32(_str顾客ID == "" ? (int.MinValue).ToString() : _str顾客ID);
                }

                strStep = "顾客名称";
                _oCustomer.顾客名称 = txt_顾客名称.Text;
                // Covers the case where the name box's Leave handler never filled the pinyin code.
                // Unlike that handler, this path uppercases it.
                if (txt_拼音码.Text == "")
                {
                    string strSpell = Frame.My_数据转换.ShuRuMa(txt_顾客名称.Text);
                    txt_拼音码.Text = strSpell.ToUpper();
                }

                strStep = "拼音码";
                _oCustomer.拼音码 = txt_拼音码.Text;
                strStep = "条码";
                _oCustomer.条码 = txt_条码.Text;
                strStep = "证件号码";
                _oCustomer.证件号码 = txt_证件号码.Text;

                strStep = "顾客类型";
                if (cb_顾客类型.SelectedValue != null)
                    _oCustomer.顾客类型ID = int.Parse(cb_顾客类型.SelectedValue.ToString());

                strStep = "所属区域";
                _oCustomer.所属区域 = txt_所属区域.Text;

                strStep = "生日";
                // An empty date box stores DateTime.MinValue. The 1900 check throws only for a
                // typed date, so an empty box passes.
                _oCustomer.生日 = Convert.ToDateTime(dtp_生日.Text != "" ? dtp_生日.Text : DateTime.MinValue.ToString("yyyy-MM-dd"));
                if (_oCustomer.生日 < Convert.ToDateTime("1900-01-01") && dtp_生日.Text != "")
                    throw new Exception();

                strStep = "开户日期";
                _oCustomer.开户日期 = Convert.ToDateTime(dtp_开户日期.Text != "" ? dtp_开户日期.Text : DateTime.MinValue.ToString("yyyy-MM-dd"));
                if (_oCustomer.开户日期 < Convert.ToDateTime("1900-01-01") && dtp_开户日期.Text != "")
                    throw new Exception();

                strStep = "联系电话";
                _oCustomer.联系电话 = txt_联系电话.Text;
                strStep = "顾客地址";
                _oCustomer.顾客地址 = txt_顾客地址.Text;
                strStep = "期初应收额";
                // Convert.ToDecimal throws on empty or non-numeric text. The catch then reports
                // the matching step, for example 期初应收额输入有误.
                _oCustomer.期初应收额 = Convert.ToDecimal(txt_期初应收额.Text);
                strStep = "期初预收额";
                _oCustomer.期初预收额 = Convert.ToDecimal(txt_期初预收额.Text);
                strStep = "预收款";
                _oCustomer.预收款 = Convert.ToDecimal(txt_预收款.Text);
                strStep = "欠款限额";
                _oCustomer.欠款限额 = Convert.ToDecimal(txt_欠款限额.Text);
                strStep = "是否允许欠款";
                _oCustomer.是否允许欠款 = chk_是否允许欠款.Checked == true ? 1 : 0;

                strStep = "默认顾客";
                if (lb_默认顾客.Text != "")
                    _oCustomer.是否默认顾客 = 1;

                strStep = "顾客备注";
                _oCustomer.顾客备注 = txt_顾客备注.Text;
                strStep = "已停用";
                _oCustomer.已停用 = chk_已停用.Checked == true ? 1 : 0;
                strStep = "顾客分类";
                _oCustomer.分类编号 = _CustomerTreeNumber;
                strStep = "选定价格";
                // Stores the index as text, so with no selection the value is "-1".
                _oCustomer.选定价格 = cb_选定价格.SelectedIndex.ToString();
                strStep = "传真";
                _oCustomer.传真号 = txt_传真.Text;
                strStep = "Email";
                _oCustomer.Email = txt_Email.Text;
                strStep = "QQ";
                _oCustomer.QQ = txt_QQ.Text;
                strStep = "联系电话2";
                _oCustomer.联系方式2 = txt_联系电话2.Text;
                strStep = "默认业务员";
                // Convert.ToInt32(null) returns 0, so an empty selection stores ID 0.
                _oCustomer.默认业务员ID = Convert.ToInt32(cb_默认业务员.SelectedValue);
                strStep = "默认付款方式";
                _oCustomer.默认资产分类ID = Convert.ToInt32(cb_默认付款方式.SelectedValue);
                strStep = "联系人";
                _oCustomer.联系人 = txt_联系人.Text.Trim();
            }
            catch
            {
                MessageBox.Show(strStep + "输入有误");
                return false;
            }
            #endregion

            if (_strOperatorType == "1" || _strOperatorType == "4")
            {
                // Only a new customer has its current receivable and opening arrears set from the
                // opening receivable.
                _oCustomer.应收额 = _oCustomer.期初应收额;
                _oCustomer.期初欠款额 = _oCustomer.期初应收额;

                Customer = 0;
                // Add reports the new customer ID through the ref argument. That ID is copied back
                // into _oCustomer and into each append record.
                blSave = Parameters.biz_Customer.Add(_oCustomer, ref Customer);
                if (!blSave)
                {
                    MessageBox.Show("增加顾客失败！");
                    return false;
                }

                _oCustomer.顾客ID = Customer;

                if (ListCustomerAppend.Count > 0)
                {
                    // Append records are written after the customer, one at a time. The first
                    // failure stops the loop and returns false.
                    foreach (o_CustomerAppend Obj in ListCustomerAppend)
                    {
                        Obj.顾客ID = _oCustomer.顾客ID;
                        if (!Parameters.biz_CustomerAppend.Add(Obj))
                        {
                            MessageBox.Show("保存附加信息失败！");
                            return false;
                        }
                    }
                }
            }

            if (_strOperatorType == "2" || _strOperatorType == "3")
            {
                string strKey = "i_顾客ID";
                blSave = Parameters.biz_Customer.Modify(_oCustomer);
                if (!blSave)
                {
                    MessageBox.Show("修改顾客失败！");
                    return false;
                }
            }

            return blSave;
        }

        /// <summary>Runs a customer query (vi_Customer, the customers under the names this dialog queries them by).</summary>
        private static os_Customer Query_os(string strSql)
        {
            os_Customer o = new os_Customer();
            // A failed mapping yields null. The callers treat null and an empty result alike.
            return o.Mapping(Frame.Database.base_db.dbFunction.GetDataSet(strSql)) ? o : null;
        }

        /// <summary>
        /// Fills the pinyin code from the name only when the code box is still empty, so a code the
        /// user typed is kept. The name is then trimmed.
        /// </summary>
        private void txt_名称_Leave(object sender, EventArgs e)
        {
            if (txt_拼音码.Text == "")
                txt_拼音码.Text = Frame.My_数据转换.ShuRuMa(txt_顾客名称.Text);

            txt_顾客名称.Text = txt_顾客名称.Text.Trim();
        }

        private void cb_顾客类型_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_顾客类型.SelectedValue == null) return;

            int bytCusttype = Convert.ToInt32(cb_顾客类型.SelectedValue);
            Parameters.o_CustomerType objStyle;

            // IDs below 1 return early and leave the discount text unchanged.
            if (bytCusttype >= 1)
                objStyle = Parameters.biz_CustomerType.Query_oByID(bytCusttype.ToString());
            else
                return;

            decimal dcDiscount = (objStyle == null ? 100 : objStyle.折扣);

            // The stored discount is divided by 100. For example, 85 becomes "0.85折". If the type
            // is not found, the box is cleared.
            txt_折扣.Text = (objStyle == null ? "" : ((dcDiscount / 100).ToString("0.00")) + "折");

        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (!Save()) return;

            // Setting DialogResult closes the dialog, so it happens only after Save succeeds.
            this.DialogResult = DialogResult.OK;
        }
    }
}
