/*
 * Validates a customer spreadsheet picked on the wizard's first tab and drives the wizard's Back
 * and Next buttons. Check_ExcelFile reads the chosen sheet through ReadCustomerInfo, removes empty
 * rows, binds the table to dgv_Main, and then checks the grid row by row, stopping with a message
 * at the first row that has errors. It also collects the customer type names used in the sheet and
 * ticks the auto-add checkbox when any of them is missing from the customer type table. Next moves
 * forward only when that check passes; Back steps back and may clear the chosen file and sheet.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Frame;
using Common;
using Parameters;
using RightManage;
using System.IO;

#endregion


namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
    {
        /// <summary>
        /// Returns true without checking anything when the current tab isn't the first step, so
        /// Next on later tabs only navigates. On the first tab it returns false if the file doesn't
        /// exist, no sheet is selected, or a row fails validation.
        /// </summary>
        bool Check_ExcelFile()
        {
            if (this.tabControl1.SelectedTab != this.tabItem_第一步)
            {
                return true;
            }

            if (!File.Exists(this.txt_Excel文件路径.Text) || this.cb_ExcelWorkSheet.SelectedIndex < 0)
            {
                MessageBox.Show("Please select Excel File first！");
                return false;
            }

            DataTable dt_顾客资料 = ReadCustomerInfo();

            dt_顾客资料 = DeleteEmptyRows(dt_顾客资料);

            // If DeleteEmptyRows gives null, the grid has no rows, the loop below is skipped, and
            // the method still returns true.
            this.dgv_Main.DataSource = dt_顾客资料;

            if (dt_顾客资料 == null)
            {
                this.txt_合计.Text = "";
            }
            else
            {
                this.txt_合计.Text = "Total: " + dt_顾客资料.Rows.Count.ToString();
            }

            List<string> lis_分表 = new List<string>();

            string str_错误 = "";

            // The progress form appears only above 100 rows. Every exit path closes it and sets
            // the field back to null, so the later null checks stay correct.
            if (this.dgv_Main.Rows.Count > 100)
            {
                this._frm_进度条 = new Frm_进度条();

                this._frm_进度条._str_标题 = "Check the data for correctness, please wait......";

                this._frm_进度条.Show();

                this._frm_进度条.Refresh();
            }

            // 验证数据的合法以及完整性
            for (int i = 0; i < this.dgv_Main.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = this.dgv_Main.Rows[i].Cells;

                if (cells["顾客名称"].Value == null || cells["顾客名称"].Value.ToString().Trim() == "")
                {
                    // Messages pile up only for the current row, because the method returns as
                    // soon as a row has any error. For example, a row with an empty name and "abc"
                    // as points gives "Customer name can not be empty! Points is invalid! ".
                    str_错误 += "Customer name can not be empty! ";
                }

                // Blank phone, mobile and points cells are allowed. Only a non-blank value that
                // IsNumeric rejects counts as an error.
                if (cells["联系电话"].Value != null && cells["联系电话"].Value.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(cells["联系电话"].Value.ToString().Trim()))
                {
                    str_错误 += "Telephone is invalid! ";
                }

                if (cells["联系电话2"].Value != null && cells["联系电话2"].Value.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(cells["联系电话2"].Value.ToString().Trim()))
                {
                    str_错误 += "Mobile phone is invalid! ";
                }

                if (cells["积分"].Value != null && cells["积分"].Value.ToString().Trim() != "" && !Microsoft.VisualBasic.Information.IsNumeric(cells["积分"].Value.ToString().Trim()))
                {
                    str_错误 += "Points is invalid! ";
                }

                if (cells["默认业务员"].Value != null && cells["默认业务员"].Value.ToString().Trim() != "")
                {
                    // One query runs per row that names a salesperson, matching on the name with
                    // single quotes doubled. A null result means no employee has that name.
                    o_Employee employee = biz_Employee.Query_oByCond(" where 姓名='" + cells["默认业务员"].Value.ToString().Replace("'", "''") + "'");

                    if (employee == null)
                    {
                        str_错误 += "Employee does not exist! ";
                    }
                }

                if (str_错误 != "")
                {
                    if (this._frm_进度条 != null)
                    {
                        this._frm_进度条.Close();

                        this._frm_进度条 = null;
                    }

                    MessageBox.Show("Data error: " + str_错误 + "Please check the Excel file!");

                    return false;
                }

                try
                {
                    // The converted dates are thrown away; only whether the conversion throws
                    // matters. Any failure gives one generic template message instead of naming
                    // the field.
                    if (Convert.ToString(cells["生日"].Value) != "")
                    {
                        Convert.ToDateTime(cells["生日"].Value.ToString());
                    }

                    if (Convert.ToString(cells["开户日期"].Value) != "")
                    {
                        Convert.ToDateTime(cells["开户日期"].Value.ToString());
                    }
                }
                catch (Exception)
                {
                    if (this._frm_进度条 != null)
                    {
                        this._frm_进度条.Close();

                        this._frm_进度条 = null;
                    }

                    MessageBox.Show("Read Excel Information failed, please refer to the template file!");

                    return false;
                }

                string str_顾客类型 = Convert.ToString(cells["顾客类型"].Value).Trim();

                // Keeps each distinct non-blank type name once, in first-seen order. Contains
                // compares case-sensitively.
                if (str_顾客类型 != "" && !lis_分表.Contains(str_顾客类型))
                {
                    lis_分表.Add(str_顾客类型);
                }

                if (this._frm_进度条 != null)
                {
                    this._frm_进度条.AddValue(this.dgv_Main.Rows.Count, i);
                }
            }

            if (this._frm_进度条 != null)
            {
                this._frm_进度条.Close();

                this._frm_进度条 = null;
            }

            List<string> list_记录 = new List<string>();

            DataSet ds_顾客类型 = new db_CustomerType().SelectAll();

            // If SelectAll returns null, no type counts as missing, so the checkbox ends up
            // unchecked.
            if (ds_顾客类型 != null)
            {
                DataView dv_顾客类型 = null;

                foreach (string item in lis_分表)
                {
                    dv_顾客类型 = new DataView(ds_顾客类型.Tables[0]);

                    // The filter runs against a fresh view of the whole type table for each name.
                    // A count of zero means the type isn't stored yet.
                    dv_顾客类型.RowFilter = "TypeName='" + item.Replace("'", "''") + "'";

                    if (dv_顾客类型.Count == 0)
                    {
                        list_记录.Add(item);
                    }
                }
            }

            // 存在系统中没有的顾客类型时，自动勾选添加顾客类型
            if (list_记录.Count > 0)
            {
                // The checkbox is set both ways, so validating again overrides any earlier manual
                // choice.
                this.chk_自动添加顾客类型.Checked = true;
            }
            else
            {
                this.chk_自动添加顾客类型.Checked = false;
            }

            return true;
        }

        private void btn_下一步_Click(object sender, EventArgs e)
        {

            if (Check_ExcelFile())
            {
                // When already on the last tab, Next only adjusts the button states and stays put.
                if (this.tabControl1.SelectedIndex < this.tabControl1.Tabs.Count - 1)
                {
                    this.tabControl1.SelectedIndex++;

                    this.btn_上一步.Enabled = true;
                }
                else
                {
                    this.btn_上一步.Enabled = true;

                    this.btn_下一步.Enabled = false;
                }

                // Import is enabled only on the last tab and disabled on every other tab.
                if (this.tabControl1.SelectedIndex == this.tabControl1.Tabs.Count - 1)
                {
                    this.btn_下一步.Enabled = false;

                    this.btn_导入数据.Enabled = true;
                }
                else
                {
                    this.btn_导入数据.Enabled = false;
                }

                // Runs after each successful Next, whichever tab it lands on.
                AutoSet_顾客分类();

                this.lb_合计.Visible = this.txt_合计.Visible = true;
            }


        }

        private void btn_上一步_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex > 0)
            {
                this.tabControl1.SelectedIndex--;

                this.btn_下一步.Enabled = true;
            }
            else
            {
                this.btn_上一步.Enabled = false;

                this.btn_下一步.Enabled = true;
            }

            if (this.tabControl1.SelectedIndex == 0)
            {
                this.btn_上一步.Enabled = false;
            }

            // Stepping back always disables Import and hides the total, and Next shows them again.
            this.btn_导入数据.Enabled = false;

            this.lb_合计.Visible = this.txt_合计.Visible = false;

            // This reset happens on every Back while the XML table is set. After it,
            // Check_ExcelFile on the first tab fails until a file and sheet are chosen again.
            if (this._dt_XmlDataTable != null)
            {
                this.cb_ExcelWorkSheet.SelectedItem = null;

                this.cb_ExcelWorkSheet.Items.Clear();

                this.txt_Excel文件路径.Text = "";

                this._dt_XmlDataTable = null;
            }
        }

        
    }
}
