/*
 * Lists the SQL history held in SaveLog (listSql, listTime, listStack) in dgv_Time, newest first,
 * shows the selected statement and its stack in the text boxes, and lets the user copy it or run
 * SQL. Load and the refresh button run the same chain: refresh_Dgv builds rows, find重复 tags
 * repeated statements in 重复组, SetDgvColor shades rows, and Set_时间 rewrites times. SetDgvColor must
 * run before Set_时间, because it casts the 时间 cells to DateTime and Set_时间 can replace them with
 * strings. The execute button is hidden once the form is shown and only comes back through a Ctrl
 * plus right double-click gesture on panel1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Frame
{
    public partial class Frm_调试信息 : Form
    {
        /// <summary>
        /// The caption becomes the title, which btn_复制类名 later cuts at its last "(".
        /// </summary>
        public Frm_调试信息(string caption)
        {
            InitializeComponent();
            this.Text = caption;      
        }               

        private void Frm_调试信息_Load(object sender, EventArgs e)
        {
            refresh_Dgv();
            // Only the first 50 rows, the newest statements, are checked for repeats on load.
            find重复(50);
            this.SetDgvColor();
            Set_时间();
            refresh_SQL_Text();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btn_Copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.txt_Sql.Text);
        }

        private void refresh_Dgv()
        {
            // An empty log returns before Rows.Clear, so any rows already shown stay.
            int count = SaveLog.listSql.Count;
            if (count < 1)
                return;
            dgv_Time.Rows.Clear();

            // Walking the log backwards puts the newest entry in row 0, and the list index kept in
            // 序号 later names duplicate groups.
            for (int i = count - 1; i >= 0; --i)
            {
                this.addRow(i, (DateTime)SaveLog.listTime[i], SaveLog.listSql[i].ToString(), SaveLog.listStack[i].ToString());
            }
        }

        /// <summary>
        /// 添加一个历史记录
        /// </summary>
        private void addRow(int i序号, DateTime dt时间, string sql, string stack)
        {
            int rowIndex = dgv_Time.Rows.Count;
            string 原始sql = sql;
            // The lower-case copy is only searched for keywords and table names; the sql cell
            // keeps the original text.
            sql = sql.ToLower();

            string strType = ""; //记录insert,update,select等sql语句  
            // The length test runs before Trim, and statements of six characters or fewer get no
            // type, colour or table name.
            if (sql.Length > 6)
            {
                strType = sql.Trim().Substring(0, 6).ToString();
            }

            dgv_Time.Rows.Add();

            dgv_Time.Rows[rowIndex].Cells["序号"].Value = i序号;
            dgv_Time.Rows[rowIndex].Cells["时间"].Value = dt时间;
            dgv_Time.Rows[rowIndex].Cells["显示时间"].Value = dt时间.ToString("HH:mm:ss");

            int start, end;
            end = 0;

            if (strType.Contains("create"))
            {
                dgv_Time.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
                dgv_Time.Rows[rowIndex].DefaultCellStyle.SelectionForeColor = Color.Red;

                // For "create temporary table t" the name runs from after "create " up to the
                // first "table", giving "temporary ".
                start = sql.IndexOf(" ", sql.IndexOf("create")) + 1;
                end = sql.IndexOf("table", 0);
                dgv_Time.Rows[rowIndex].Cells["表名称"].Value = sql.Substring(start, end - start);
            }

            if (strType.Contains("insert"))
            {
                dgv_Time.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                dgv_Time.Rows[rowIndex].DefaultCellStyle.SelectionForeColor = Color.Blue;

                // For "insert into orders(a) values(1)" the name runs from after "into " to the
                // first "(", giving "orders".
                start = sql.IndexOf(" ", sql.IndexOf("into")) + 1;
                end = sql.IndexOf("(");
                dgv_Time.Rows[rowIndex].Cells["表名称"].Value = sql.Substring(start, end - start);
            }

            if (strType.Contains("update"))
            {
                dgv_Time.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Green;
                dgv_Time.Rows[rowIndex].DefaultCellStyle.SelectionForeColor = Color.Green;

                // For "update orders set a=1" start is 7 and end is the next space, giving
                // "orders"; select statements get none of these branches.
                start = "update ".Length;
                end = sql.IndexOf(" ", start);
                dgv_Time.Rows[rowIndex].Cells["表名称"].Value = sql.Substring(start, end - start);
            }

            dgv_Time.Rows[rowIndex].Cells["sql"].Value = 原始sql;
            dgv_Time.Rows[rowIndex].Cells["跟踪"].Value = stack;
        }

        private void dgv_Time_CurrentCellChanged(object sender, EventArgs e)
        {
            refresh_SQL_Text();
        }


        private void refresh_SQL_Text()
        {
            // Nothing is shown until the current row has both an sql and a 跟踪 value.
            if (dgv_Time.CurrentRow == null)
                return;

            if (dgv_Time.CurrentRow.Cells["sql"].Value == null)
                return;

            if (dgv_Time.CurrentRow.Cells["跟踪"].Value == null)
                return;

            txt_Sql.Text = "Sql语句:\r\n" + dgv_Time.CurrentRow.Cells["sql"].Value.ToString();
            txt_跟踪信息.Text = "Sql语句:\r\n" + dgv_Time.CurrentRow.Cells["跟踪"].Value.ToString();
        }

        private void btn_刷新_Click(object sender, EventArgs e)
        {
            refresh_Dgv();
            find重复(50);
            SetDgvColor();
            Set_时间();
        }

        private void btn_刷重复_Click(object sender, EventArgs e)
        {
            if (dgv_Time.CurrentRow == null)
                return;

            // Only rows up to and including the current row are rescanned.
            int 多余的行数 = dgv_Time.CurrentRow.Index + 1; //从当前行往下删除

            for (int rowIndex = 0; rowIndex < dgv_Time.Rows.Count; ++rowIndex)
            {
                // Clearing is needed because find重复 skips any row whose group is already
                // non-empty.
                dgv_Time.Rows[rowIndex].Cells["重复组"].Value = "";                     //刷新前先清空
            }

            find重复(多余的行数);
        }

        /// <summary>
        /// 显示数据库刷新重复项,及处理后的时间表
        /// </summary>
        private void find重复(int stop_index)
        {
            int rowCount;
            int iRow, jRow;

            rowCount = dgv_Time.Rows.Count;
            if (stop_index > rowCount)
                stop_index = rowCount;

            for (jRow = 0; jRow < stop_index; ++jRow)
            {
                // A row that already has a group is skipped, so a group takes the 序号 of its first
                // row: if rows 0 and 3 match and row 0 has 序号 9, both get "9" and row 3 is not
                // rescanned.
                if (dgv_Time.Rows[jRow].Cells["重复组"].Value != null && dgv_Time.Rows[jRow].Cells["重复组"].Value.ToString().Length > 0)
                    continue;

                for (iRow = 0; iRow < stop_index; ++iRow)   //要一个一个比较 
                {
                    if (iRow == jRow)
                        continue;

                    // Every pair is compared, so the cost grows with the square of stop_index.
                    if (dgv_Time.Rows[jRow].Cells["sql"].Value.ToString() == dgv_Time.Rows[iRow].Cells["sql"].Value.ToString())
                    {
                        dgv_Time.Rows[jRow].Cells["重复组"].Value = dgv_Time.Rows[jRow].Cells["序号"].Value.ToString();
                        dgv_Time.Rows[iRow].Cells["重复组"].Value = dgv_Time.Rows[jRow].Cells["序号"].Value.ToString();
                    }
                }
            }
        }

        private void btn_Executesql_Click(object sender, EventArgs e)
        {
            if (txt_Sql.Text.Length < 1)
                return;

            string str_sql;
            str_sql = txt_Sql.Text.Trim();
            // A selection longer than one character is run instead of the whole box; the box text
            // begins with the "Sql语句:" label from refresh_SQL_Text.
            if (txt_Sql.SelectedText.Length > 1)
            {
                str_sql = txt_Sql.SelectedText.Trim();
            }

            DataSet ds;

            try
            {
                // Text not starting with "select" runs as a command; a select switches to the
                // result tab and binds its first table.
                if (str_sql.ToLower().StartsWith("select") == false)
                {
                    Frame.Database.base_db.dbFunction.ExecuteSQL_throw(str_sql);
                    MessageBox.Show("执行完成!");
                }
                else
                {
                    tab_执行结果.SelectedIndex = 1;
                    ds = Frame.Database.base_db.dbFunction.GetDataSet_NoSendMessage(str_sql);

                    // A null data set clears the result grid.
                    if (ds == null)
                    {
                        dgv_QueryResult.DataSource = null;
                        return;
                    }

                    dgv_QueryResult.DataSource = ds.Tables[0];
                }
            }
            catch (System.Exception ex)
            {
                // Any database error is shown as a message instead of closing the form.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按时间的秒数交替设置行背景色(白色/银色).
        /// </summary>
        private void SetDgvColor()
        {
            Color color;
            DateTime dtNext, dtLast;

            if (dgv_Time.RowCount < 1)
                return;

            color = Color.White;
            // Only the Second field is compared, so each time the second changes the band flips
            // between White and Silver; seconds 12, 12, 11 give White, White, Silver, and rows
            // exactly a minute apart share a band.
            dtLast = (DateTime)dgv_Time.Rows[0].Cells["时间"].Value;
            for (int i = 0; i <= dgv_Time.RowCount - 1; i++)
            {
                dtNext = (DateTime)dgv_Time.Rows[i].Cells["时间"].Value;

                if (dtLast.Second - dtNext.Second >= 1 || dtLast.Second - dtNext.Second < 0)
                {
                    if (color == Color.White)
                        dgv_Time.Rows[i].DefaultCellStyle.BackColor = Color.Silver;
                    else
                        dgv_Time.Rows[i].DefaultCellStyle.BackColor = Color.White;

                    dtLast = (DateTime)dgv_Time.Rows[i].Cells["时间"].Value;
                    color = dgv_Time.Rows[i].DefaultCellStyle.BackColor;
                }
                else
                {
                    dgv_Time.Rows[i].DefaultCellStyle.BackColor = color;
                }
            }
        }

        /// <summary>
        /// 调整时间显示方式
        /// </summary>
        private void Set_时间()
        {
            DateTime dt;
            string swap;
            for (int row = 0; row <= dgv_Time.RowCount - 1; row++)
            {
                // Rows with a group get it appended to the shown time, as "10:15:30 9"; other rows
                // have their hidden 时间 replaced by a long time string.
                dt = (DateTime)dgv_Time.Rows[row].Cells["时间"].Value;
                swap = dt.ToLongTimeString();

                if (dgv_Time.Rows[row].Cells["重复组"].Value != null)
                {
                    dgv_Time.Rows[row].Cells["显示时间"].Value = dgv_Time.Rows[row].Cells["显示时间"].Value.ToString() + " " + dgv_Time.Rows[row].Cells["重复组"].Value.ToString();
                    Console.WriteLine(dgv_Time.Rows[row].Cells["显示时间"].Value.ToString());
                }
                else
                {
                    dgv_Time.Rows[row].Cells["时间"].Value = swap;
                }
            }
        }

        private void btn_调试信息_Click(object sender, EventArgs e)
        {
            // The dialog shows SaveLog._debugMsg modally above this top-most form.
            FrmD_Dialog frm = new FrmD_Dialog();
            frm.str_msg = SaveLog._debugMsg;
            frm.TopMost = true;
            frm.ShowDialog();
        }

        private void btn_复制类名_Click(object sender, EventArgs e)
        {
            // With no "(" in the title, LastIndexOf gives -1 and the whole title is copied.
            string str = this.Text.Substring(this.Text.LastIndexOf("(") + 1);
            Clipboard.SetDataObject(str);
            System.Windows.Forms.MessageBox.Show("窗口类名:" + str + "已复制到剪切板");
        }

        public bool _is_ctrl = false;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every command key resets the flag, so it stays true only while Ctrl was the last
            // key; returning false leaves normal key handling in place.
            _is_ctrl = false;
            if (keyData == (Keys.ControlKey | Keys.Control))
            {
                _is_ctrl = true;
            }
            return false;
        }

        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The hidden execute button returns only on a right double-click within 10 pixels of
            // panel1's top-left corner after Ctrl.
            if (e.Button == MouseButtons.Right && e.X < 10 &&  e.Y < 10 && this._is_ctrl == true)
            {
                this.btn_Executesql.Visible = true;
            }

        }

        private void Frm_调试信息_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so the execute button starts hidden whatever the designer
            // sets.
            this.btn_Executesql.Visible = false;
        }
    }
}
