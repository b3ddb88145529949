/*
 * Batch stock-count form: the batch's progress value (盘点进度, 1 to 4) decides which entry,
 * correction, save and print controls are usable and which of four border labels marks the current
 * step. The detail grid is reloaded from the batch's detail rows, rows with no difference can be
 * hidden, and the total text is rebuilt. Both methods read _oPanDianPi, so it must be set before
 * either is called, and SetBtnsEnable decides whether the checkbox that InitPiDetail reads can be
 * changed.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Frame;
using Parameters;
using RightManage;
using Common;

namespace Stock
{
    public partial class Frm_分批盘点 : FrmBaseSizeFrame
    {
        /// <summary>
        /// Progress 1 allows only count entry, 2 allows recount entry and saving, 3 allows count
        /// entry, stock correction and saving, and 4 locks all editing and shows the "show
        /// no-difference rows" checkbox. Any other value hits default and leaves the controls as
        /// they were.
        /// </summary>
        void SetBtnsEnable()//根据条件设置按钮是否可用
        {
            switch (_oPanDianPi.盘点进度)
            {
                case 1:
                    {
                        btn_录入盘点数.Enabled = true;
                        btn_录入复盘数.Enabled = false;
                        btn_修正库存.Enabled = false;
                        btn_保存盘点表.Enabled = false;
                        chk_显示无差异行.Visible = false;
                        chk_显示无差异行.Enabled = false;
                        // In each case exactly one border label is drawn Solid and the other three
                        // None, so the solid one marks the current step.
                        lb_边框1.BackgroundStyle.Border = eStyleBorderType.Solid;
                        lb_边框4.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框3.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框2.BackgroundStyle.Border = eStyleBorderType.None;
                        btn_打印盘点表.Visible = false;
                        btn_打印复盘表.Visible = false;
                        break;
                    }
                case 2:
                    {
                        btn_录入盘点数.Enabled = false;
                        btn_录入复盘数.Enabled = true;
                        btn_修正库存.Enabled = false;
                        btn_保存盘点表.Enabled = true;
                        chk_显示无差异行.Visible = false;
                        chk_显示无差异行.Enabled = false;
                        lb_边框2.BackgroundStyle.Border = eStyleBorderType.Solid;
                        lb_边框4.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框3.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框1.BackgroundStyle.Border = eStyleBorderType.None;
                        btn_打印盘点表.Visible = true;
                        btn_打印复盘表.Visible = true;
                        break;
                    }
                case 3:
                    {
                        btn_录入盘点数.Enabled = true;
                        btn_录入复盘数.Enabled = false;
                        btn_修正库存.Enabled = true;
                        btn_保存盘点表.Enabled = true;
                        chk_显示无差异行.Visible = false;
                        chk_显示无差异行.Enabled = false;
                        lb_边框3.BackgroundStyle.Border = eStyleBorderType.Solid;
                        lb_边框4.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框1.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框2.BackgroundStyle.Border = eStyleBorderType.None;
                        btn_打印盘点表.Visible = true;
                        btn_打印复盘表.Visible = true;
                        break;
                    }
                case 4:
                    {
                        btn_录入盘点数.Enabled = false;
                        btn_录入复盘数.Enabled = false;
                        btn_修正库存.Enabled = false;
                        btn_保存盘点表.Enabled = false;
                        chk_显示无差异行.Visible = true;
                        chk_显示无差异行.Enabled = true;
                        lb_边框4.BackgroundStyle.Border = eStyleBorderType.Solid;
                        lb_边框1.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框3.BackgroundStyle.Border = eStyleBorderType.None;
                        lb_边框2.BackgroundStyle.Border = eStyleBorderType.None;
                        btn_打印盘点表.Visible = true;
                        btn_打印复盘表.Visible = true;
                        break;
                    }
                default:
                    break;
            }
            // The border labels are repainted on every call, even when the progress value matched
            // no case.
            lb_边框1.Refresh();
            lb_边框2.Refresh();
            lb_边框3.Refresh();
            lb_边框4.Refresh();
        }
        void InitPiDetail()//根据情况绑定明细数据
        {
            DataSet _dsPiDetail;
            if (_oPanDianPi.盘点进度 == 4)
            {

                // The filter is built by joining the batch ID to the condition text, so ID 12
                // gives "盘点批ID=12".
                _dsPiDetail = new db_PanDianDetail().SelectByCond("盘点批ID=" + _oPanDianPi.盘点批ID);
            }
            else
            {
                // 只要已经开始盘点，明细表不是空的
                _dsPiDetail = new db_PanDianDetail().SelectByCond("盘点批ID=" + _oPanDianPi.盘点批ID);
 
            }

            // The grid is emptied before adding rows, so a reload does not stack the new rows
            // under the old ones.
            if (dgv_Main.Rows.Count > 0) dgv_Main.Rows.Clear();//清空只能在这
            for (int i = 0; i < _dsPiDetail.Tables[0].Rows.Count; i++)
            {
                // One grid row is added for each detail row, in the order the query returns them.
                dgv_Main.Rows.Add(_dsPiDetail.Tables[0].Rows[i]);
            }

            // While the checkbox is unchecked, rows whose 差异 cell reads "0" are hidden. It can
            // only be checked at progress 4, because that is the only step where it is enabled.
            if (chk_显示无差异行.Checked == false)
            {
                dgv_Main.SetRowVisibleByCells("差异", Convert.ToDecimal(0).ToString());
            }
            //刷新合计行
            txt_合计.Text = STRSumAdd(new string[] {"盘点",dgv_Main.Get_Column_Values_To_Array("盘点",""),
                                                    "复盘",dgv_Main.Get_Column_Values_To_Array("复盘","")});
        }
    }
}
