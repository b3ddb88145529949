/*
 * Validates and saves the POS settings dialog and captures the shortcut keys typed into its
 * fields. The OK handler first rejects duplicate shortcuts and inconsistent scale-barcode field
 * ranges, keeping the dialog open in those cases. It then writes the values into Frame.global_Set,
 * persists them with SaveAll_LocalSetting, and stores the colours and hidden columns in the
 * registry. While any of the fourteen shortcut text boxes has focus, ProcessCmdKey sends each key
 * press to setKey, which rejects some keys and writes the accepted key name into the box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Stock;
using Frame;

namespace Stock
{
    public partial class FrmD_SetPos : FrmBaseDialog
    {
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            POSGlobalKey pos = new POSGlobalKey();
            string code = ""; ;

            // Duplicate shortcuts are checked before anything is stored, so a rejected click
            // leaves global_Set untouched.
            if (is快捷键重复())
            {
                MsgBox.ShowOK("快捷键重复，请重新设置！");
                // Setting DialogResult to None keeps the modal dialog open so the user can correct
                // the value.
                DialogResult = DialogResult.None;
                return;
            }

            if (cb_启用电子秤.Checked)
            {
                if (text2num(txt_条码_开始.Text) >= text2num(txt_条码_结束.Text))
                {
                    MsgBox.ShowOK("电子秤条码开始不能大于等于结束！");
                    txt_条码_开始.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }

                if (text2num(txt_金额_开始.Text) >= text2num(txt_金额_结束.Text))
                {
                    MsgBox.ShowOK("电子秤金额开始不能大于等于结束！");
                    txt_金额_开始.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }

                // The decimal count must fit inside the field width, end minus start plus one. For
                // example, start 8 and end 12 give width 5, so 5 decimals pass and 6 are rejected.
                if (text2num(txt_金额_小数位.Text) > (text2num(txt_金额_结束.Text) - text2num(txt_金额_开始.Text) + 1))
                {
                    MsgBox.ShowOK("电子秤金额小数位长度超出设置范围！");
                    txt_金额_小数位.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }

                // The unit-price range checks run unless both the start and end boxes contain
                // exactly "2".
                if (txt_单价_开始.Text != "2" || txt_单价_结束.Text != "2")
                {
                    if (text2num(txt_单价_开始.Text) >= text2num(txt_单价_结束.Text))
                    {
                        MsgBox.ShowOK("电子秤单价开始不能大于等于结束！");
                        txt_单价_开始.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }

                    if (text2num(txt_单价_小数位.Text) > (text2num(txt_单价_结束.Text) - text2num(txt_单价_开始.Text) + 1))
                    {
                        MsgBox.ShowOK("电子秤单价小数位长度超出设置范围！");
                        txt_单价_小数位.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            global_Set.is_启用电子秤 = cb_启用电子秤.Checked;
            // Each range is stored as one "start,end" string, for example "8,12", with no
            // conversion.
            global_Set.str_电子秤_单价 = txt_单价_开始.Text +","+ txt_单价_结束.Text;
            global_Set.str_电子秤_单价_小数位 = txt_单价_小数位.Text;
            global_Set.str_电子秤_金额 = txt_金额_开始.Text + "," + txt_金额_结束.Text;
            global_Set.str_电子秤_金额_小数位 = txt_金额_小数位.Text;
            global_Set.str_电子秤_商品条码 = txt_条码_开始.Text + "," + txt_条码_结束.Text;

            if (chk_禁止切换仓库.Checked == true)
            {
                Frame.global_Set.Pos_OutLib_Fixed = true;
            }
            else
            {
                Frame.global_Set.Pos_OutLib_Fixed = false;
            }

            if (chk_自动打开钱箱.Checked == true)
            {
                Frame.global_Set.iAutoUnLockMoneyBox =1;
            }
            else
            {
                Frame.global_Set.iAutoUnLockMoneyBox = 0;
            }

            Frame.global_Set.Pos_OutLib = cb_仓库.Text;
            Frame.global_Set.addGoodsType = cb_添加同一商品方式.Text;
            Frame.global_Set.sCustomerDisplayPort = cb_客户显示屏端口.Text;
            Frame.global_Set.sCustomerDisplayPortBit = cb_客显波特率.Text;
            Frame.global_Set.sCustomerDisplayBrand = cb_客显兼容品牌.Text;
            Frame.global_Set.sMoneyBoxPort = cb_钱箱端口.Text;


            Frame.global_Set.iPrintPiaoWithPay = chk_收款后打印销售单.Checked ?1:0;
            Frame.global_Set.is_Pos显示打印预览 = chk_不显示预览直接打印.Checked;




            Frame.global_Set.sReportTitle1 = txt_标题1.Text; ;
            Frame.global_Set.sReportTitle2 = txt_标题2.Text; ;
            Frame.global_Set.sReportFootnote1 = txt_脚注1.Text; ;
            Frame.global_Set.sReportFootnote2 = txt_脚注2.Text; ;
            Frame.global_Set.sReportStyle = cb_报表样式.Text;
            Frame.global_Set.str_界面放大倍数 = cb_界面放大.Text;

            pos.setPosKey("收款", txt_收款.Text);
            pos.setPosKey("顾客", txt_顾客.Text);
            pos.setPosKey("挂单", txt_挂单.Text);
            pos.setPosKey("钱箱", txt_钱箱.Text);
            pos.setPosKey("全清", txt_全清.Text);
            pos.setPosKey("改数量", txt_改数量.Text);
            pos.setPosKey("改单价", txt_改单价.Text);
            pos.setPosKey("删除", txt_删除.Text);
            pos.setPosKey("重打", txt_重打.Text);
            pos.setPosKey("调单", txt_调单.Text);
            pos.setPosKey("赠品", txt_赠品.Text);
            pos.setPosKey("反审核", txt_反审核.Text);
            pos.setPosKey("POS设置", txt_POS设置.Text);
            pos.setPosKey("切换退货状态", txt_切换退货状态.Text);

            // PosKey is read only after all fourteen setPosKey calls, so it includes every
            // shortcut.
            Frame.global_Set.PosKey = pos.getPosKey();
            // Local settings are persisted here, before the registry writes. If a later registry
            // save fails, these values stay saved but the dialog does not return OK.
            Frame.global_Set.SaveAll_LocalSetting();

            // An unset colour is saved as an empty string. Otherwise Color.ToString() is saved,
            // for example "Color [Red]".
            string backColor = color_背景色.SelectedColor == Color.Empty ? "" : color_背景色.SelectedColor.ToString();
            if (!Frame.CommonX.SaveReg("POS", "SetPos", "BackColor", backColor))
            {
                MsgBox.ShowOK("背景色保存失败！");
                return;
            }

            string fontColor = color_字体颜色.SelectedColor == Color.Empty ? "" : color_字体颜色.SelectedColor.ToString();
            if (!Frame.CommonX.SaveReg("POS", "SetPos", "FontColor", fontColor))
            {
                MsgBox.ShowOK("字体颜色保存失败！");
                return;
            }

            // Gathers the 列名 value of each row whose 选择 cell reads "True". With rows A and C
            // ticked, code becomes "A,C". With none ticked, it stays empty.
            for (int i = 0; i < dgv_隐藏列.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_隐藏列.Rows[i];
                if (row.Cells["选择"].Value != null && row.Cells["选择"].Value.ToString() == "True")
                {
                    code += row.Cells["列名"].Value + ",";
                }
            }
            code = code.TrimEnd(',');

            if (!Frame.CommonX.SaveReg("POS", "SetPos", "HideColumns", code))
            {
                MsgBox.ShowOK("隐藏列保存失败！");
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// While a shortcut box has focus, every command key goes to setKey and is reported as
        /// handled, so base handling such as Tab or Enter navigation does not run.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (isFouced())
            {
                return setKey(keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }



        /// <summary>
        /// Turns a pressed key into shortcut text for the focused box. Every path returns true, so
        /// the key is always consumed, even when it is rejected.
        /// </summary>
        public bool setKey(Keys keyData)
        {

            string strkey = keyData.ToString();

            // Catches a Ctrl press on its own, whose name begins with "ControlKey".
            if (strkey.StartsWith("ControlKey"))
            {
                MsgBox.ShowOK("此快捷键不能设置，\r请重设！");
                return true;
            }

            // One-character names such as "A" are single keys and are refused. Names such as "F5"
            // pass this check.
            if (strkey.Length == 1)
            {
                MsgBox.ShowOK("单键不能设置，\r请重设！");
                return true;
            }

            // Keys.ToString lists modifiers separated by commas, for example "A, Control", so any
            // combination with a modifier is refused here.
            if (strkey.Split(',').Length >= 2)
            {
                //按组合键 
                MsgBox.ShowOK("您设置的快捷键使用到系统多个按钮\r必将产生冲突，\r\r请重设!");
                return true;
            }

            try
            {
                POSGlobalKey pos = new POSGlobalKey();
                // If send_setPosKey throws, the message is shown and strkey keeps its value from
                // before the call, which is still written to the box below.
                strkey = pos.send_setPosKey(strkey);
            }
            catch (Exception ex)
            {
                MsgBox.ShowOK(ex.Message);
            }

            TextBox t = getTextBox();
            t.Text = strkey.Replace("ControlKey", "");
            return true;
        }



        /// <summary>
        /// Compares every pair of shortcut boxes by text, skipping pairs with the same Name. Empty
        /// boxes are skipped as the outer item, so several fields may be left blank.
        /// </summary>
        private bool is快捷键重复()
        {
            List<TextBox> list = new List<TextBox>();
            list = getTextBoxList();
            foreach (TextBox t1 in list)
            {
                if (t1.Text != "")
                {
                    foreach (TextBox t2 in list)
                    {
                        if ((t1.Text == t2.Text) && (t1.Name != t2.Name))
                        {

                            return true;
                        }
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Builds a new list on each call with the same fourteen boxes that btn_Ok_Click saves
        /// through setPosKey. A new shortcut field must be added here for it to take part in key
        /// capture and the duplicate check.
        /// </summary>
        private List<TextBox> getTextBoxList()
        {
            List<TextBox> list = new List<TextBox>();
            list.Add(txt_收款);
            list.Add(txt_顾客);
            list.Add(txt_挂单);
            list.Add(txt_钱箱);
            list.Add(txt_全清);
            list.Add(txt_改数量);
            list.Add(txt_改单价);
            list.Add(txt_删除);
            list.Add(txt_重打);
            list.Add(txt_调单);
            list.Add(txt_赠品);
            list.Add(txt_反审核);
            list.Add(txt_POS设置);
            list.Add(txt_切换退货状态);
            return list;
        }

        /// <summary>
        /// Returns true when any box from getTextBoxList has focus. This is how ProcessCmdKey
        /// decides whether to capture the key.
        /// </summary>
        public bool isFouced()
        {

            List<TextBox> list = new List<TextBox>();
            list = getTextBoxList();
            foreach (TextBox t in list)
            {
                if (t.Focused)
                {
                    return true;
                }
            }
            return false;
        }



    }
}
