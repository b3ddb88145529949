/*
 * Dialog that adds or edits one asset record. The caller sets _strOperatorType, and for "修改" also
 * _oFinance_ZiChan, before showing the form. On load, ShowTexts copies the record into the
 * controls. Save builds a new record from the controls and hands it to biz_Finance_ZiChan.保存资产信息.
 * When the save succeeds, the OK button refreshes the "ZiChan" cache and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using Parameters;
using Frame;

namespace Common
{
    public partial class FrmD_InputZiChan : FrmBaseDialog
    {
        /// <summary>
        /// An empty or blank value disables the whole main panel. "修改" also requires
        /// _oFinance_ZiChan to be set.
        /// </summary>
        public string _strOperatorType;
        /// <summary>
        /// Read by ShowTexts. Save replaces it with the newly built record, whether or not the save
        /// succeeds.
        /// </summary>
        public o_Finance_ZiChan _oFinance_ZiChan;
        private string _strObjectName;

        public FrmD_InputZiChan()
        {
            InitializeComponent();

            _strOperatorType = "";
            _strObjectName = "资产信息 ";
        }
        private void FrmD_InputZiChan_Load(object sender, EventArgs e)
        {
            cb_图片编号.ItemHeight = 50;
            // Selecting the first picture before ShowTexts runs gives a default choice, for
            // example when adding.
            cb_图片编号.SelectedIndex = 0;
            ShowTexts();
            txt_名称.SelectAll();
            txt_名称.Focus();
        }
        private void ShowTexts()
        {
            int i;
            int iSelected;
            string strPicBatchNo;

            lb_Msg.Text = "";
            if (_strOperatorType.Trim() == "")
            {
                lb_Msg.Text = "未指定操作类型";
                panel_Main.Enabled = false;
                return;
            }

            this.lb_Caption.Text = _strOperatorType + _strObjectName + "  [ ctrl + F6 ] 切换下一文本框 ";

            if (_strOperatorType == "修改" && _oFinance_ZiChan == null)
            {
                lb_Msg.Text = "没有找到要修改的 资产信息";
                panel_Main.Enabled = false;
                return;
            }

            if (_oFinance_ZiChan != null)
            {
                txt_资产分类ID.Text = _oFinance_ZiChan.资产分类ID.ToString();
                txt_名称.Text = _oFinance_ZiChan.名称.ToString();
                txt_备注.Text = _oFinance_ZiChan.备注.ToString();
                txt_金额.Text = _oFinance_ZiChan.金额.ToString();
                chk_停用.Checked = _oFinance_ZiChan.停用 == 1;
                strPicBatchNo = _oFinance_ZiChan.图片编号;
                if (strPicBatchNo.StartsWith("工行"))
                    strPicBatchNo = strPicBatchNo.Remove(0, 3);

                iSelected = 0;
                i = 0;
                // Finds the first item whose Text equals the stored picture name. If nothing
                // matches, the selection stays at index 0.
                while (i < cb_图片编号.Items.Count)
                {
                    DevComponents.Editors.ComboItem item = (DevComponents.Editors.ComboItem)cb_图片编号.Items[i];
                    if (item.Text == strPicBatchNo)
                    {
                        iSelected = i;
                        break;
                    }
                    i++;
                }
                cb_图片编号.SelectedIndex = iSelected;
            }
        }
        private bool Save()
        {
            // Updated before each field is assigned, so the catch message names the field that
            // failed. For example, an ID of "abc" shows "资产分类ID 输入有误".
            string strField = "";
            string strBanks;

            _oFinance_ZiChan = new o_Finance_ZiChan();
            try
            {
                if (_strOperatorType == "修改")
                {
                    strField = "资产分类ID";
                    // Only edits carry the ID. An empty box is sent as int.MinValue.
                    if (txt_资产分类ID.Text == "")
                    {
                        _oFinance_ZiChan.资产分类ID = int.MinValue;
                    }
                    else
                    {
                        _oFinance_ZiChan.资产分类ID = int.Parse(txt_资产分类ID.Text);
                    }
                }

                strField = "资产类别";
                _oFinance_ZiChan.资产类别 = "资产类别";
                strField = "名称";
                _oFinance_ZiChan.名称 = txt_名称.Text;
                strField = "备注";
                _oFinance_ZiChan.备注 = txt_备注.Text;
                strField = "停用";
                _oFinance_ZiChan.停用 = chk_停用.Checked ? 1 : 0;
                strField = "图片";
                // Throws if no item is selected. The catch then reports the "图片" field.
                _oFinance_ZiChan.图片编号 = ((DevComponents.Editors.ComboItem)cb_图片编号.SelectedItem).Text;

                // Names that are a substring of this text (支付宝, 支票, 其它) are stored as-is. Every
                // other name gets a "工行" prefix, so "建行" is stored as "工行建行".
                strBanks = "支付宝支票其它";
                if (!strBanks.Contains(_oFinance_ZiChan.图片编号))
                    _oFinance_ZiChan.图片编号 = "工行" + _oFinance_ZiChan.图片编号;
            }
            catch
            {
                MessageBox.Show(strField + " 输入有误");
                return false;
            }

            string strErr = biz_Finance_ZiChan.保存资产信息(_oFinance_ZiChan);
            // "取消" fails silently. Any other non-empty text is shown to the user, and if it
            // mentions 名称 the name box gets focus.
            if (strErr == "取消")
            {
                return false;
            }
            if (strErr != "")
            {
                MessageBox.Show(strErr);
                if (strErr.Contains("名称"))
                    txt_名称.Focus();
                return false;
            }
            return true;
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                ComRefresh_小资料仓库.Refresh_小资料仓库员工("ZiChan");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void txt_资产分类名称_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_Ok.PerformClick();
            }
        }
    }
}
