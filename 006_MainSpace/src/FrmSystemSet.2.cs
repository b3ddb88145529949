/*
 * Saves the system settings form when its confirm button is pressed. Input is validated, any
 * change to multi-barcode mode is resolved, and the user confirms changes to cost accounting or
 * supplier-separated stock. Every control value is then copied into Frame.global_Set inside a
 * database transaction, and both server and local settings are saved. isConvertCode turns the old
 * and new barcode states into one of the LibStringLocal result strings, which btn_Ok_Click
 * compares to decide whether to cancel or run a conversion. Errors are logged and shown; a failed
 * save ends the process, and a changed warehouse forces a restart.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame.Database;
using Frame;

namespace MainSpace
{
    public partial class FrmSystemSet : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Steps run in a fixed order: validation, barcode conversion, confirmation, cost checks,
        /// assignment, save, commit. Any early return leaves global_Set and the database settings
        /// unchanged, apart from a barcode conversion that has already run.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            bool isWarehouseChanged = false;
            bool needExit = false;
            string sConvertCode;
            // If TestSettingOk fails, the method returns before anything is converted or saved.
            if (!TestSettingOk())//校验是否可以保存
            {
                return;
            }
            if (!Frame.global_Set.isAccessDatabase)
            {
                // Only non-Access databases have a warehouse limit. For example, stored 1 and
                // selected 2 gives true, so the process exits after a successful save.
                // Convert.ToInt32 on a null SelectedValue yields 0.
                isWarehouseChanged = Frame.global_Set.LimitLibID != Convert.ToInt32(cb_仓库.SelectedValue);
            }
            #region   条码转换
            sConvertCode = isConvertCode(Frame.global_Set.UseMultiCode == 1, chk_启用多条码功能.Checked);
            if (sConvertCode == LibStringLocal.取消条码设置更改)
            {//取消
                // The checkbox goes back to its previous state and the whole save is abandoned,
                // not just the barcode part.
                chk_启用多条码功能.Checked = !chk_启用多条码功能.Checked;
                return;
            }
            else if (sConvertCode == LibStringLocal.转换为单条码)
            {
                // This conversion runs before the confirmation dialog and before BeginTransaction.
                toConvertOneCode();
            }
            else if (sConvertCode == LibStringLocal.转换为多条码)
            {
                ConvertMoreCode();
            }
            #endregion

            bool flag = Frame.global_Set.str_成本核算 != cb_成本核算方式.Text;
            bool flag2 = Frame.global_Set.Is_启用库存区分供应商 != chk_启用供应商区分库存.Checked;
            // When both settings change, the two notices are joined with LibStringLocal.分隔符.
            string sInfo = "";
            if (flag)
            {
                sInfo = LibStringLocal.成本核算方式已更改;
            }
            if (flag2)
            {
                if (sInfo != "")
                {
                    sInfo = sInfo + LibStringLocal.分隔符;
                }
                sInfo = sInfo + LibStringLocal.供应商区分库存已更改;
            }
            if (sInfo != "")
            {
                // Only non-Access databases require HasSystemSetRight; with Access the
                // confirmation is shown directly.
                if (!Frame.global_Set.isAccessDatabase && !HasSystemSetRight())
                {
                    MsgRequire(sInfo + LibStringLocal.需要管理员修改设置);
                    return;
                }
                // The message has five parts. Parts 3 and 4 are empty when their setting did not
                // change, so only the changed settings are described.
                string[] array = new string[5];
                array[0] = "设置已经更改，新的设置为：\n";
                array[1] = sInfo;
                array[2] = LibStringLocal.设置更改说明;
                array[3] = ((!flag) ? "" : string.Concat(new string[5]
                {
                    LibStringLocal.成本核算方式由,
                    Frame.global_Set.str_成本核算,
                    LibStringLocal.更改为,
                    cb_成本核算方式.Text,
                    LibStringLocal.需要执行数据清理工具
                }));
                array[4] = ((!flag2) ? "" : string.Concat(new string[5]
                {
                    LibStringLocal.是否启用供应商区分库存,
                    Frame.global_Set.Is_启用库存区分供应商 ? LibStringLocal.启用 : LibStringLocal.不启用,
                    LibStringLocal.改为,
                    chk_启用供应商区分库存.Checked ? LibStringLocal.启用 : LibStringLocal.不启用,
                    LibStringLocal.供应商库存需要执行数据清理工具
                }));
                sInfo = string.Concat(array);
                // Button2 (Cancel) is the default, so pressing Enter cancels the save.
                if (MessageBox.Show(sInfo, LibStringLocal.确认更改设置, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {//取消
                    return;
                }
            }
            needExit = false;
            try
            {
                DB_DBHelper.BeginTransaction();
                string sErr;
                // Switching from 个别计价法 to 平均价格或先进先出法 recalculates costs using the new supplier
                // flag. A non-empty error string is thrown to the catch block before any setting
                // is assigned.
                if (flag && Frame.global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString() && cb_成本核算方式.Text == Frame.Type_成本核算.平均价格或先进先出法.ToString())
                {
                    sErr = (string)GetCostAccountingAverage(chk_启用供应商区分库存.Checked);
                    if (sErr != "")
                    {
                        throw new Exception(sErr + LibStringLocal.不能更改设置);
                    }
                }
                if (flag && Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString() && cb_成本核算方式.Text == Frame.Type_成本核算.个别计价法.ToString())
                {
                    sErr = (string)GetCostAccountingSpecific();
                    if (sErr != "")
                    {
                        throw new Exception(sErr + LibStringLocal.不能更改设置);
                    }
                }
                else if (flag2 && !chk_启用供应商区分库存.Checked)
                {
                    // The argument is true unless the new method is 个别计价法.
                    sErr = (string)GetCostAccountingNoSupplier(cb_成本核算方式.Text != Frame.Type_成本核算.个别计价法.ToString());
                    if (sErr != "")
                    {
                        throw new Exception(sErr + LibStringLocal.不能更改设置);
                    }
                }
                //保存数据
                Frame.global_Set.str_成本核算 = cb_成本核算方式.Text;
                Frame.global_Set.Is_启用库存区分供应商 = chk_启用供应商区分库存.Checked;
                Frame.global_Set.is_启用网店功能 = chk_启用网店功能.Checked;
                #region   会员积分
                // Non-numeric text makes Convert.ToInt32 throw. The catch shows the message with
                // needExit still false, so the form stays open.
                Frame.global_Set.JiFen_JinE = Convert.ToInt32(int_积分金额.Text);
                Frame.global_Set.JiFen_XiaoShu = cb_积分小数位数.SelectedIndex;
                Frame.global_Set.JiFen_ZheXian = Convert.ToInt32(int_积分折现.Value);
                Frame.global_Set.Allow特价商品积分 = chk_特价商品也计算会员积分.Checked;
                #endregion
                Frame.global_Set.Allow产生负库存 = chk_允许销售产生负库存.Checked;
                Frame.global_Set.isPrintMustCheck = chk_必须审核后才能打印.Checked;
                // Stored as the localized yes/no string, not as a bool.
                Frame.global_Set.Is_启用副单位 = chk_启用双单位.Checked ? LibStringLocal.是 : LibStringLocal.否;
                Frame.global_Set.Is_自动计算主单位数量 = chk_自动计算主单位数量.Checked;
                Frame.global_Set.UseMultiCode = chk_启用多条码功能.Checked ? 1 : 0;
                Frame.global_Set.is_启用条码包含功能 = chk_启用条码包含功能.Checked;
                Frame.global_Set.i几天后清空0库存 = Convert.ToInt32(int_几天后清空0库存.Value);
                Frame.global_Set.i顾客供应商显示数量 = int_供应商顾客显示数量.Value;
                Frame.global_Set._Is_使用商品属性 = chk_使用商品属性.Checked;
                Frame.global_Set.Is_强制刷卡选顾客 = chk_强制刷卡选顾客.Checked;
                Frame.global_Set.DB_备份路径 = txt_备份路径.Text;
                #region    手机
                Frame.global_Set.str_每日一报手机号 = txt_每日一报手机号.Text;
                #endregion
                Frame.global_Set.i销售几天后不能退货 = txt_允许退货天数.Value;
                if (!chk_数据库备份路径.Checked)
                {
                    Frame.global_Set.DB_备份路径 = LibStringLocal.默认备份路径;
                }
                Frame.global_Set.is_显示期初建账页 = chk_is_显示期初建账页.Checked;
                Frame.global_Set.printCompanyName = txt_CompanyName.Text;
                #region  打单部分
                Frame.global_Set.SellReportFormat = cb_销售表格格式.Text;
                Frame.global_Set.sReportStyle = cb_POS销售表格格式.Text;
                Frame.global_Set.sReportTitle2 = txt_标题2.Text;
                Frame.global_Set.sReportFootnote1 = txt_报表脚注1.Text;
                #endregion
                Frame.global_Set.is启用动画线 = chk_动画线.Checked;
                Frame.global_Set.isDefaultPrice_History = chk_销售默认价格为历史价.Checked;
                Frame.global_Set.Is_启用有效期 = chk_有效期.Checked;
                Frame.global_Set.i商品近效期天数 = Convert.ToInt32(txt_商品近效期.Value);
                #region   自定义会员积分
                Frame.global_Set.is_启用顾客积分自定义 = chk_启用顾客积分自定义.Checked;
                #endregion
                Frame.global_Set.str_售价进位规则 = cb_四舍五入规则.Text;
                Frame.global_Set.str_售价取整单位 = cb_四舍五入到.Text;
                Frame.global_Set.str_商品重复检测 = cb_重复检测.Text;
                if (!Frame.global_Set.isAccessDatabase)
                {
                    Frame.global_Set.LimitLibID = Convert.ToInt32(cb_仓库.SelectedValue);
                    Frame.global_Set.is_连锁模式 = chk_连锁模式.Checked;
                }
                #region    条码
                Frame.global_Set.is启用条码部分匹配 = chk_启用条码识别部分匹配.Checked;
                Frame.global_Set.i_条码开始位 = txt_条码识别_开始位.Value;
                Frame.global_Set.i_条码长度 = txt_条码识别_字符长度.Value;
                #endregion
                #region  入库价格
                Frame.global_Set.Is_入库窗口禁止修改成本价 = chk_入库窗口禁止修改成本价.Checked;
                Frame.global_Set.type_入库价格输入 = cb_入库价格输入方式.Text;
                #endregion
                // Three separate comparisons by item reference. If none matches, the previous
                // display type is kept.
                if (cb_显示虚拟库存方式.SelectedItem == ci_减去订单)
                {
                    Frame.global_Set.type_显示虚拟库存方式 = LibStringType.减去订单;
                }
                if (cb_显示虚拟库存方式.SelectedItem == ci_减去草稿单)
                {
                    Frame.global_Set.type_显示虚拟库存方式 = LibStringType.减去草稿单;
                }
                if (cb_显示虚拟库存方式.SelectedItem == ci_减去订单和草稿单)
                {
                    Frame.global_Set.type_显示虚拟库存方式 = LibStringType.减去订单和草稿单;
                }
                Frame.global_Set.is_显示虚拟库存 = chk_显示虚拟库存.Checked;
                Frame.global_Set.is_售价方案 = cb_售价方案.Text;
                Frame.global_Set.str_折扣规则 = cb_折扣规则.Text;
                Frame.global_Set.isSelectSellPrice = chk_允许销售选择价格.Checked;
                Frame.global_Set.is_检测数值过大的错误 = chk_检测数值过大的错误.Checked;
                #region    条码生成规则
                // The selected items must be DictionaryEntry instances; a null selection fails the
                // unboxing cast and ends in the catch block.
                DictionaryEntry dateEntry = (DictionaryEntry)cb_日期.SelectedItem;
                DictionaryEntry digitEntry = (DictionaryEntry)cb_数字位数.SelectedItem;
                // Only the entries' Value strings are passed to build the barcode rule; the
                // displayed keys are ignored.
                Frame.global_Set.str_商品条码生成规则 = (string)CreateBarcodeRule(dateEntry.Value.ToString(), txt_固定文字.Text, digitEntry.Value.ToString(), chk_日期文字.Checked, chk_固定数字或字母.Checked);
                Frame.global_Set.is_商品条码生成 = cb_商品自动生成条码.Checked;
                #endregion
                Frame.global_Set.is_找零自动变成预收款 = chk_找零自动变成预收款.Checked;
                // A failed server save sets needExit, so the catch terminates the application
                // after showing the database error text.
                if (!Frame.global_Set.SaveAll_ServerSetting())
                {
                    needExit = true;
                    throw new Exception(LibStringLocal.保存设置失败 + DB_DBHelper.sErrMsg);
                }
                // Local settings are saved only after the server save succeeds, and a failure here
                // also ends the process.
                if (!Frame.global_Set.SaveAll_LocalSetting())
                {
                    needExit = true;
                    throw new Exception(LibStringLocal.保存本地设置失败);
                }
                // The commit is reached only when both saves succeed.
                DB_DBHelper.Commit();
            }
            catch (Exception ex)
            {
                // The error is logged and shown. The process exits with code 0 only for save
                // failures; other errors return with the form still open.
                ErrorLog(DB_DBHelper, ex);
                MsgRequire(ex.Message);
                if (needExit)
                {
                    Environment.Exit(0);
                }
                return;
            }
            // The warehouse change takes effect only after a fresh login, so the application exits
            // instead of closing the form.
            if (isWarehouseChanged)
            {
                MessageBox.Show(LibStringLocal.更改仓库后需重新登录, LibStringLocal.提示, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Environment.Exit(Environment.ExitCode);
            }
            this.Close();
        }

        /// <summary>
        /// 转换条码说明
        /// </summary>
        /// <param name="beforeState">转换前条码状态（已启用或未启用）</param>
        /// <param name="afterState">转换后条码状态（已启用或未启用）</param>
        /// <returns>转换结果</returns>
        private string isConvertCode(bool beforeState, bool afterState)
        {
            // An unchanged state returns a string that matches none of the caller's three
            // branches, so nothing is converted or reverted.
            if (beforeState == afterState)
            {
                return LibStringLocal.条码设置未改变;
            }

            // Enabling multi-barcode asks for confirmation first, with No as the default button.
            if (afterState)
            {
                if (DialogResult.Yes == MessageBox.Show(LibStringLocal.转换条码设置说明, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                {
                    return LibStringLocal.转换为多条码;
                }
            }
            else if (DialogResult.Yes == MessageBox.Show(LibStringLocal.更改条码识别设置说明, "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
            {
                return LibStringLocal.转换为单条码;
            }
            // Answering No in either direction lands here, and the caller reverts the checkbox and
            // aborts the save.
            return LibStringLocal.取消条码设置更改;
        }
    }

}
