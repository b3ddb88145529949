/*
 * Groups a caller-supplied DataTable by chosen condition columns and shows one row per distinct
 * combination, with summed item columns and a row count, in a read-only grid that can be exported
 * to an Excel file. The caller sets the three public fields before the form loads. The Load
 * handler passes them to refresh_统计, which sorts a copy so equal combinations sit next to each
 * other and walks it once. During that walk it uses b_条件相同 to find where one group ends and
 * dr_生成行记录 to emit each finished group. A footer text box then lists the row count and the
 * per-column totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Frame.MyControls
{
    public partial class Frm_统计结果 : FrmBaseDialog
    {
        public Frm_统计结果()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned before the form is shown, because Load reads them; if any is null, Load
        /// marks the dialog as cancelled.
        /// </summary>
        public DataTable _dt_源;
        public string[] _str_统计项目, _str_统计条件;

        private void Frm_统计结果_Load(object sender, EventArgs e)
        {
            DataTable dt_结果 = this.refresh_统计(_dt_源, _str_统计条件, _str_统计项目);

            if (dt_结果 != null)
            {
                dgv_统计结果.DataSource = dt_结果;

                // The footer starts with the number of result rows. It then gets one total for
                // each column after the condition columns, which covers every item column plus the
                // trailing count column.
                this.txt_合计.Text = "总计" + this.dgv_统计结果.Rows.Count.ToString() + "行";

                for (int i = this._str_统计条件.Length; i < this.dgv_统计结果.Columns.Count; i++)
                {
                    string str_列名 = this.dgv_统计结果.Columns[i].Name;

                    this.txt_合计.Text += "," + str_列名 + "合计"
                                      + CommFun.GetSumFrom_Dgv(this.dgv_统计结果, str_列名, "").ToString("f2");

                    this.dgv_统计结果.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.dgv_统计结果.Columns[i].DefaultCellStyle.Format = "f2";

                    // Columns whose name contains 数量, including the added count column, get five
                    // decimals instead of two.
                    if (str_列名.Contains("数量"))
                    {
                        this.dgv_统计结果.Columns[i].DefaultCellStyle.Format = "f5";
                    }
                }

                for (int i = 0; i < this._str_统计条件.Length; i++)
                {
                    this.dgv_统计结果.Columns[i].Width = 120;
                }
            }
            else
            {
                // Null means missing input or a calculation that stopped after showing its
                // message, so the dialog is marked cancelled instead of showing an empty grid.
                this.DialogResult = DialogResult.Cancel;
            }
        }//end f

        private DataTable refresh_统计( DataTable dt_源, string[] str_统计条件, string[] str_统计项目)
        {
            if (dt_源 == null || str_统计条件 == null || str_统计项目 == null)
            {
                return null;
            }

            //统计条件与统计项目不能相同
            for (int i = 0; i < str_统计条件.Length; i++)
            {
                for (int j = 0; j < str_统计项目.Length; j++)
                {
                    // If the same column were used for both grouping and summing, it would be
                    // added twice to the result table, so the whole run stops here.
                    if (str_统计条件[i].ToString() == str_统计项目[j].ToString())
                    {
                        MessageBox.Show("统计条件与统计项目重复，已停止统计!");
                        return null;
                    }
                }
            }

            //排序
            DataView dv = (DataView)dt_源.DefaultView;
            // The sort is set on the source table's own DefaultView, so it stays there after this
            // method returns; only the copy made by ToTable is walked.
            for (int i = 0; i < str_统计条件.Length; i++)
            {
                if (i == 0)
                {
                    dv.Sort = str_统计条件[i].ToString();
                }
                dv.Sort = dv.Sort + " , " + str_统计条件[i].ToString();
            }

            DataTable dt = (DataTable)dv.ToTable();

            //创建统计表
            DataTable dt_统计结果=new DataTable();

            // These two lists hold the running state of the current group: its condition values
            // and its item sums. They start as empty strings and zeros.
            List<string> list_条件值 = new List<string>(); //用于记录当前的条件值

            //创建项目表
            List<decimal> list_项目值 = new List<decimal>();  //用于记录共用条件的项目合计值

            for (int i = 0; i < str_统计条件.Length; i++)
            {
                dt_统计结果.Columns.Add(str_统计条件[i], System.Type.GetType("System.String"));
                list_条件值.Add("");
            }

            for (int i = 0; i < str_统计项目.Length; i++)
            {
                dt_统计结果.Columns.Add(str_统计项目[i], System.Type.GetType("System.Decimal")); 
                list_项目值.Add(new decimal(0));
            }
            
            // The count column holds the number of source rows in each group; it is added without
            // a type, so it stores strings.
            dt_统计结果.Columns.Add("数量");

            DataRow dr = null;//定义一个用于存储新增加所统计的记录行

            int int_条目数 = 0;
            // Example with condition 部门 and item 金额 on sorted rows (A,10),(A,5),(B,blank). Row 0
            // differs from the initial blanks, so the state becomes A with sum 10 and count 1. Row
            // 1 matches, giving sum 15 and count 2. Row 2 differs, so A,15,2 is emitted and the
            // state is reset to B,0,1, which is emitted at the end.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // If row 0 has all-blank condition cells, it matches the initial empty values and
                // is summed from zero without emitting anything first.
                bool bEquals = b_条件相同(str_统计条件, list_条件值, i, dt);
                if (bEquals)
                {
                    //要统计的条件组合项相同
                    for (int j = 0; j < str_统计项目.Length; j++)
                    {
                        try
                        {
                            // Blank cells count as 0; any other non-numeric text aborts the whole
                            // calculation.
                            list_项目值[j] = list_项目值[j] + decimal.Parse(dt.Rows[i][str_统计项目[j]].ToString() == "" ? "0" : dt.Rows[i][str_统计项目[j]].ToString());
                        }
                        catch 
                        {
                            MessageBox.Show("统计项目非纯数值项，已停止统计!");
                            return null;
                        }
                    }
                    int_条目数 += 1;

                    // Each branch emits the final group itself because no step follows the loop;
                    // an empty source emits no rows.
                    if (i == dt.Rows.Count - 1)//循环到末尾
                    {
                        dr = dr_生成行记录(dt_统计结果, str_统计条件, str_统计项目, list_条件值, list_项目值, int_条目数);
                        dt_统计结果.Rows.Add(dr);
                    }
                }
                else
                {
                    // The previous group is emitted while both lists still hold its values. Doing
                    // this after the overwrite below would file the new row's values under the old
                    // group. Row 0 has no previous group.
                    if (i != 0)
                    {
                        //新增记录行(要统计的条件组合项不同)
                        dr = dr_生成行记录(dt_统计结果, str_统计条件, str_统计项目, list_条件值, list_项目值, int_条目数);
                        dt_统计结果.Rows.Add(dr);
                        int_条目数 = 0;
                    }

                    for (int j = 0; j < str_统计条件.Length; j++)
                    {
                        list_条件值[j] = dt.Rows[i][str_统计条件[j]].ToString();
                    }

                    //统计条件重算
                    for (int j = 0; j < str_统计项目.Length; j++)
                    {
                        try
                        {
                            list_项目值[j] = decimal.Parse(dt.Rows[i][str_统计项目[j]].ToString() == "" ? "0" : dt.Rows[i][str_统计项目[j]].ToString());
                        }
                        catch 
                        {
                            MessageBox.Show("统计项目非纯数值项，已停止统计!");
                            return null;
                        }
                    }
                    int_条目数 += 1;

                    if (i == dt.Rows.Count - 1)//循环到末尾
                    {
                        dr = dr_生成行记录(dt_统计结果, str_统计条件, str_统计项目, list_条件值, list_项目值, int_条目数);
                        dt_统计结果.Rows.Add(dr);
                    }
                }//if
            }

            return dt_统计结果;

        }//end f


        /// <summary>
        /// Builds one result row from the current group state but does not add it; the caller adds
        /// it.
        /// </summary>
        private DataRow dr_生成行记录(DataTable dt, string[] str_生成条件, string[] str_生成项目, List<string> list_条件值, List<decimal> list_项目值, int int_条目数)
        {
            DataRow dr=dt.NewRow();
            int 条件数=str_生成条件.Length;
            int 项目数=str_生成项目.Length;

            for(int i=0;i<条件数;i++)
            {
                // Values in columns whose name contains 日期 keep at most their first 10 characters,
                // so a 19-character value becomes 10 characters and shorter ones stay whole.
                if(str_生成条件[i].Contains("日期"))
                {
                    int 字数=list_条件值[i].Length;
                    if(字数>10)
                    {
                        dr[str_生成条件[i]]=list_条件值[i].Substring(0,10);
                    }
                    else
                    {
                        dr[str_生成条件[i]] = list_条件值[i].Substring(0, 字数);
                    }
                    
                }
                else
                {
                    dr[str_生成条件[i]] = list_条件值[i];
                }
                
            }

            for (int j = 0; j < 项目数; j++)
            {
                dr[str_生成项目[j]] = list_项目值[j];
            }

            dr["数量"] = int_条目数;

            return dr;

        }//end f

        
        /// <summary>
        /// Returns true when every condition cell of the given row, compared as text, equals the
        /// current group's value. With no condition columns it is always true, so all rows form one
        /// group.
        /// </summary>
        private bool b_条件相同(string[] str_生成条件, List<string> list_条件, int int_记录行, DataTable dt)
        {
            for (int i = 0; i < str_生成条件.Length; i++)
            {
                if (dt.Rows[int_记录行][str_生成条件[i]].ToString() != list_条件[i])
                {
                    return false;
                }
            }

            return true;

            
        }//end f

        private void btn_导出_Click(object sender, EventArgs e)
        {
            if (this.dgv_统计结果 == null)
            {
                return;
            }

            // Without this permission the export ends after the message.
            if (!global_Set.IsHave_表格工具使用权)
            {
                MessageBox.Show("您不具备查询高级工具使用权，将导出当页数据！");
                return;
            }

            if (this.toExcel())
            {
                return;
            }
            else
            {
                MessageBox.Show("导出EXCEL失败！");
            }
        }//end f


        private bool toExcel()
        {
            // Cancelling the save dialog counts as success, so the caller shows no failure
            // message.
            if (this.dialog_SaveExcel.ShowDialog() == DialogResult.Cancel)
            {
                return true;
            }

            string filePath = this.dialog_SaveExcel.FileName;
             
            // The writer's result decides whether the click handler reports a failure.
            return dgvToExcel.writeExcelFile(this.dgv_统计结果, filePath, null, "");

        }//end f

    }//end c
}
