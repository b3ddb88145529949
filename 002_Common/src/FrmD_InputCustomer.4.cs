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
        private bool Save()
        {
            if (txt_顾客名称.Text.Trim() == "")
            {
                MessageBox.Show("请输入顾客名称", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txt_顾客名称.Select();
                return false;
            }

            string strSql = "select * from vi_Customer where cs_CustomerName='" + txt_顾客名称.Text.Trim().Replace("'", "''") + "'";
            if (_strOperatorType == "2" || _strOperatorType == "3")
            {
                strSql = strSql + " and i_顾客ID<>" + (_str顾客ID == "" ? (int.MinValue).ToString() : _str顾客ID);
            }
            os_Customer o = (os_Customer)DownExcute.DoExecuteJoinPara(strSql);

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
                o = (os_Customer)DownExcute.DoExecuteJoinPara(strSql);

                if (o != null && o.objs != null && o.objs.Length > 0)
                {
                    MessageBox.Show("该条码已存在，请重新输入！", "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            //附加信息是否重复
            if (ListCustomerAppend.Count > 0)
            {
                if (is_附加信息重复()) return false;
            }

            string strStep = "";

            if (_oCustomer == null)
                _oCustomer = new o_Customer();

            int Customer = 0;
            bool blSave = false;

            #region 变量赋值
            try
            {
                _oCustomer.b_Status = chk_是否积分.Checked == true ? 1 : 0;

                if (_strOperatorType == "2" || _strOperatorType == "3")
                {
                    strStep = "顾客ID";
                    _oCustomer.i_梯度 = Convert.ToInt32(_str顾客ID == "" ? (int.MinValue).ToString() : _str顾客ID);
                }

                strStep = "顾客名称";
                _oCustomer.cs_CustomerName = txt_顾客名称.Text;
                if (txt_拼音码.Text == "")
                {
                    string strSpell = Parameters.BasPublic.GetSpellCode(txt_顾客名称.Text);
                    txt_拼音码.Text = strSpell.ToUpper();
                }

                strStep = "拼音码";
                _oCustomer.cs_PinYin = txt_拼音码.Text;
                strStep = "条码";
                _oCustomer.bn_CustomerNO = txt_条码.Text;
                strStep = "证件号码";
                _oCustomer.cs_CerNO = txt_证件号码.Text;

                strStep = "顾客类型";
                if (cb_顾客类型.SelectedValue != null)
                    _oCustomer.i_客户级 = int.Parse(cb_顾客类型.SelectedValue.ToString());

                strStep = "所属区域";
                _oCustomer.i_所属区域 = txt_所属区域.Text;

                strStep = "生日";
                _oCustomer.vd_生日 = Convert.ToDateTime(dtp_生日.Text != "" ? dtp_生日.Text : DateTime.MinValue.ToString("yyyy-MM-dd"));
                if (_oCustomer.vd_生日 < Convert.ToDateTime("1900-01-01") && dtp_生日.Text != "")
                    throw new Exception();

                strStep = "开户日期";
                _oCustomer.CreateDate = Convert.ToDateTime(dtp_开户日期.Text != "" ? dtp_开户日期.Text : DateTime.MinValue.ToString("yyyy-MM-dd"));
                if (_oCustomer.CreateDate < Convert.ToDateTime("1900-01-01") && dtp_开户日期.Text != "")
                    throw new Exception();

                strStep = "联系电话";
                _oCustomer.VTel = txt_联系电话.Text;
                strStep = "顾客地址";
                _oCustomer.cs_地址 = txt_顾客地址.Text;
                strStep = "期初应收额";
                _oCustomer.dgj_FirstDebt = Convert.ToDecimal(txt_期初应收额.Text);
                strStep = "期初预收额";
                _oCustomer.myn_期初预收款 = Convert.ToDecimal(txt_期初预收额.Text);
                strStep = "预收款";
                _oCustomer.dgj_预收款 = Convert.ToDecimal(txt_预收款.Text);
                strStep = "欠款限额";
                _oCustomer.mnyLimit = Convert.ToDecimal(txt_欠款限额.Text);
                strStep = "是否允许欠款";
                _oCustomer.byteIsLmitSale = chk_是否允许欠款.Checked == true ? 1 : 0;

                strStep = "默认顾客";
                if (lb_默认顾客.Text != "")
                    _oCustomer.ByCerType = 1;

                strStep = "顾客备注";
                _oCustomer.cs_Remark = txt_顾客备注.Text;
                strStep = "已停用";
                _oCustomer.IsStop = chk_已停用.Checked == true ? 1 : 0;
                strStep = "顾客分类";
                _oCustomer.TreeNumber = _CustomerTreeNumber;
                strStep = "选定价格";
                _oCustomer.i_价格类型证件_出入 = cb_选定价格.SelectedIndex.ToString();
                strStep = "传真";
                _oCustomer.VFax = txt_传真.Text;
                strStep = "Email";
                _oCustomer.VEmail = txt_Email.Text;
                strStep = "QQ";
                _oCustomer.VQQ = txt_QQ.Text;
                strStep = "联系电话2";
                _oCustomer.VTel2 = txt_联系电话2.Text;
                strStep = "默认业务员";
                _oCustomer.i_默认业务员 = Convert.ToInt32(cb_默认业务员.SelectedValue);
                strStep = "默认付款方式";
                _oCustomer.i_默认付款方式 = Convert.ToInt32(cb_默认付款方式.SelectedValue);
                strStep = "联系人";
                _oCustomer.cs_联系人 = txt_联系人.Text.Trim();
            }
            catch
            {
                MessageBox.Show(strStep + "输入有误");
                return false;
            }
            #endregion

            if (_strOperatorType == "1" || _strOperatorType == "4")
            {
                _oCustomer.dgj_CurDebt = _oCustomer.dgj_FirstDebt;
                _oCustomer.dgj_余额 = _oCustomer.dgj_FirstDebt;

                Customer = 0;
                blSave = Parameters.biz_Customer.Add(_oCustomer, ref Customer);
                if (!blSave)
                {
                    MessageBox.Show("增加顾客失败！");
                    return false;
                }

                _oCustomer.i_梯度 = Customer;

                if (ListCustomerAppend.Count > 0)
                {
                    foreach (o_CustomerAppend Obj in ListCustomerAppend)
                    {
                        Obj.VOperatorID = _oCustomer.VOperatorID;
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
                blSave = Parameters.biz_Customer.Edit(_oCustomer, strKey);
                if (!blSave)
                {
                    MessageBox.Show("修改顾客失败！");
                    return false;
                }
            }

            return blSave;
        }

        private void txt_名称_Leave(object sender, EventArgs e)
        {
            if (txt_拼音码.Text == "")
                txt_拼音码.Text = Parameters. BasPublic.GetSpellCode(txt_顾客名称.Text);

            txt_顾客名称.Text = txt_顾客名称.Text.Trim();
        }

        private void cb_顾客类型_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_顾客类型.SelectedValue == null) return;

            int bytCusttype = Convert.ToInt32(cb_顾客类型.SelectedValue);
            Parameters.o_CustomerType objStyle;

            if (bytCusttype >= 1)
                objStyle = (Parameters.o_CustomerType)Parameters. biz_CustomerType.GetModelByKeyID(bytCusttype.ToString());
            else
                return;

            decimal dcDiscount = (objStyle == null ? 100 : objStyle.BlDiscount);

            txt_折扣.Text = (objStyle == null ? "" : ((dcDiscount / 100).ToString("0.00")) + "折");

        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (!Save()) return;

            this.DialogResult = DialogResult.OK;
        }
    }
}
