/*
 * Runs the Next button and the first-step check of a tabbed wizard that imports product data from
 * an Excel worksheet. On the first tab, the check reads the chosen sheet into a DataTable, copies
 * columns with matching names into the grid, and tests each row's cells. It then runs a DataView
 * filter over a copy of the table. Only when the check passes does the wizard move to the next
 * tab, switch the import and select buttons on the last tab, and rebuild the product categories
 * from the data.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Frame;
using Common;


namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        #region 返回行过滤条件
        /// <summary>
        /// 返回行过滤条件
        /// </summary>
        /// <param name="rowFilter"></param>
        /// <returns></returns>
        public string DvRowFilter(string rowFilter)
        {
            // Puts square brackets around each listed column name so a DataView RowFilter reads it
            // as a column, e.g. "门店价 > 0" becomes "[门店价] > 0". Every occurrence is replaced, so
            // callers pass names without brackets.
            return rowFilter.Replace("状态","[状态]").Replace("门店价", "[门店价]").Replace("批发价", "[批发价]").Replace("会员价", "[会员价]").Replace("原单位","[原单位]").Replace("换算系数", "[换算系数]");
        }
        #endregion


        #region 检测是否是数值
        /// <summary>
        /// 检测是否是数值
        /// </summary>
        /// <param name="strNumber">字符串</param>
        private bool IsNumber(string strNumber)
        {
            // Rejects any character other than digits and '.'. Digit-only text, including an empty
            // string, passes. Text with a dot passes only if it is longer than 6 characters and
            // starts with a digit: "1234.56" is true, but "12.5" and ".5" are false.
            Regex notNumberReg = new Regex(@"[^\d.]");
            Regex onlyIDigtReg = new Regex(@"^\d*$");
            Regex startIDigtReg = new Regex(@"^\d");
            if (notNumberReg.IsMatch(strNumber))
                return false;
            else if (onlyIDigtReg.IsMatch(strNumber))
                return true;
            else
            {
                if (strNumber.Length > 6 && startIDigtReg.IsMatch(strNumber))
                    return true;

                return false;
            }
        }
        #endregion


        #region 操作按钮

        #region 下一步按钮

        /// <summary>
        ///  下一步
        /// </summary>
        private void btn_下一步_Click(object sender, EventArgs e)
        {
            //检查表格是数据是否符合规定
            if (!Check_ExcelFile())
            {
                // A failed check leaves the tab and buttons as they were.
                return;
            }

            // On the last tab the index is not advanced; Next is just kept disabled.
            if (tabControl1.SelectedTabIndex >= tabControl1.Tabs.Count - 1)
            {
                btn_上一步.Enabled = true;
                btn_下一步.Enabled = false;
            }
            else
            {
                tabControl1.SelectedTabIndex = tabControl1.SelectedTabIndex + 1;
                btn_上一步.Enabled = true;
            }

            #region 根据tabID 进行"下一步"按钮 enable 属性的 ture or false
            // Evaluated after any move, so reaching the last tab is what enables import and shows
            // the select-all and select-none buttons.
            if (tabControl1.SelectedTabIndex == tabControl1.Tabs.Count - 1)
            {
                btn_下一步.Enabled = false;
                btn_全选.Visible = true;
                btn_全不选.Visible = true;
                btn_导入数据.Enabled = true;
            }
            else
            {
                btn_全选.Visible = false;
                btn_全不选.Visible = false;
                btn_导入数据.Enabled = false;
            }
            #endregion

            lb_合计.Visible = true;
            txt_合计.Visible = true;

            //根据数据集生成 【商品分类】
            AutoSet_商品分类();

            // Follows the import button's Visible flag, not the Enabled flag set above.
            btn_选择分类.Visible = btn_导入数据.Visible;
        }
        #endregion


        #region 导入数据 按钮

        /// <summary>
        /// 检查Excel表格数据是否符合规定
        /// </summary>
        /// <returns></returns>
        private bool Check_ExcelFile()
        {
            // Only the first-step tab is checked; every other tab passes straight through.
            if (tabControl1.SelectedTab != tabItem_第一步)
            {
                return true;
            }

            // A file and a worksheet must both be chosen before ReadGoodsInfo is called.
            if (!File.Exists(txt_Excel文件路径.Text))
            {
                MessageBox.Show("");
                return false;
            }

            if (cb_ExcelWorkSheet.SelectedIndex < 0)
            {
                MessageBox.Show("");
                return false;
            }

            DataTable dt = ReadGoodsInfo();

            #region 1.加载Dgv
            // Clearing first means each rerun of step one replaces the grid instead of appending
            // to it.
            dgv_Main.Rows.Clear();
            if (dt == null)
            {
                txt_合计.Text = "";
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataGridViewRow newRow = dgv_Main.Rows[dgv_Main.Rows.Add()];
                    foreach (DataGridViewColumn col in dgv_Main.Columns)
                    {
                        if (dt.Columns.Contains(col.Name) == false)//如果Excel表中无此字段，则跳过。
                        {
                            continue;
                        }
                        // Values are matched by column name, so a grid column is filled only when
                        // the sheet has a header with exactly that name.
                        newRow.Cells[col.Index].Value = dt.Rows[i][col.Name];
                    }
                }

                #region 加载计数
                txt_合计.Text = "总数：" + (dt.Rows.Count).ToString();
                #endregion
            }
            #endregion

            #region 2.表格数据判断
            string errS = "";
            // Errors build up in errS and are never reset. The loop therefore stops with a message
            // at the first row where any check fails. CurrentCell moves the grid's selection to
            // that row.
            for (int i1 = 0; i1 < dgv_Main.Rows.Count; i1++)
            {
                DataGridViewRow dr = dgv_Main.Rows[i1];
                dgv_Main.CurrentCell = dr.Cells[""];

                if (dr.Cells[""].Value == null || dr.Cells[""].Value.ToString() == "")
                {
                    errS += "";
                }

                if (dr.Cells[""].Value != null && dr.Cells[""].Value.ToString() != "" && IsNumber(dr.Cells[""].Value.ToString()) == false)
                {
                    errS += "";
                }

                if (dr.Cells[""].Value != null && dr.Cells[""].Value.ToString() != "" && IsNumber(dr.Cells[""].Value.ToString()) == false)
                {
                    errS += "";
                }

                if (dr.Cells[""].Value != null && dr.Cells[""].Value.ToString() != "" && IsNumber(dr.Cells[""].Value.ToString()) == false)
                {
                    errS += "";
                }

                if (dr.Cells[""].Value != null && dr.Cells[""].Value.ToString() != "" && IsNumber(dr.Cells[""].Value.ToString()) == false)
                {
                    errS += "";
                }

                if (dr.Cells[""].Value != null && dr.Cells[""].Value.ToString() != "" && IsNumber(dr.Cells[""].Value.ToString()) == false)
                {
                    errS += "";
                }

                if (dr.Cells[""].Value != null && dr.Cells[""].Value.ToString() != "" && IsNumber(dr.Cells[""].Value.ToString()) == false)
                {
                    errS += "";
                }

                if (errS != "")
                {
                    MessageBox.Show("" + errS + "");
                    return false;
                }
            }
            #endregion

            // A null table gives an empty grid and passes the row checks, so it is rejected here.
            if (dt == null)
            {
                return false;
            }

            #region 3.按状态过滤检测
            string rowFilter = "" + DvRowFilter("") + "" + DvRowFilter("状态") + "" + DvRowFilter("门店价") + "";
            // The filter runs on a copy, so dt itself is left unchanged.
            DataView dv = new DataView(dt.Copy());
            dv.RowFilter = rowFilter;
            DataTable dt_过滤 = dv.ToTable();
            // Any row matching the status and store-price filter blocks moving on.
            if (dt_过滤 != null && dt_过滤.Rows.Count != 0)
            {
                MessageBox.Show("");
                return false;
            }
            #endregion

            // Reached only after the file, sheet, row and filter checks have all passed.
            return true;
        }

        #endregion
        #endregion
    }
}
