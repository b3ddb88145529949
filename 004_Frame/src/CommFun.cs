/*
 * Static helpers for DataTable and DataGridView work: summing columns, removing empty rows,
 * copying a grid into a table, selecting rows by key, drawing bar charts and row numbers in grid
 * cells, limiting grid input to numbers, reading Excel workbooks into DataSets, and rounding
 * prices. Set_绘制dgv单元格销量比例 fills static fields that its RowPostPaint handler reads on every paint,
 * so it must run before the grid repaints. dgv_添加行号 stores its grid in an instance field that its
 * own paint handler reads. GetExcelSheetNames and GetExcelSheetContent both go through ReadExcel,
 * which reads the whole workbook on each call. The summing methods report failure as -1 rather
 * than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using ExcelDataReader;
using DevComponents.DotNetBar.Controls;
namespace Frame
{
    public partial class CommFun
    {
        /// <summary>
        /// 得到Table中的某列的值的和
        /// </summary>
        /// <param name="dt">要得到值的Table</param>
        /// <param name="ColumnName">要得到和的列</param>
        /// <returns>传入Table的指定列名的和</returns>
        public static decimal GetSumFromDataTable(DataTable dt, string ColumnName)
        {
            // Running total; an empty table leaves it at 0.
            decimal q = 0;
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // DBNull cells are skipped; every other value goes through its text form, so
                    // "12.5" and 12.5m both add 12.5.
                    if (dt.Rows[i][ColumnName] != (DBNull.Value))
                    {
                        q += Convert.ToDecimal(dt.Rows[i][ColumnName].ToString());
                    }
                }
            }
            catch
            {
                // Any failure (null table, unknown column, text that is not a number) abandons the
                // partial total and reports -1.
                return -1;
            }
            return q;
        }
        /// <summary>
        /// 是否有记录
        /// </summary>
        /// <param name="dt">要查找的表</param>
        /// <param name="filter">筛选条件</param>
        /// <returns>存在符合条件的记录时返回true</returns>
        public static bool isHave_记录(DataTable dt, string filter)
        {
            // Filtering a DataView leaves the table's rows and their states as they were.
            DataView dv = new DataView(dt);

            // Uses DataColumn expression syntax, e.g. "Qty > 0 AND Code = 'A1'"; an empty filter
            // matches every row, and an invalid expression throws out of this method.
            dv.RowFilter = filter;
            if (dv.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 得到Datagridview对应的Table
        /// </summary>
        /// <param name="dgv">传入的要转换成Table的Datagridview</param>
        /// <param name="is添加行号列">是否添加行号列</param>
        /// <returns>返回Datagridview对应的Table</returns>
        public static DataTable Get_DataTable(DataGridView dgv,bool is添加行号列=false)
        {
            // Column types are not copied: each grid column becomes a string column of the same
            // Name.
            DataTable returnDt = new DataTable();//返回的表
            if (is添加行号列)
            {
                // Added first, so the row-number column comes before the grid's columns.
                returnDt.Columns.Add("行号列", typeof(int));
            }
            //更据datagridview中的列数在dt中创建列
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // Uses column.Name, not the header text, so later lookups by cell name line up.
                returnDt.Columns.Add(column.Name);//在返回的表中创建列
            }

            // Rows include the grid's blank new-entry row when it shows one, so that row is copied
            // too.
            foreach (DataGridViewRow row in dgv.Rows)//遍历datagridview中的所有行
            {
                DataRow newDataRow = returnDt.NewRow();//创建一个新行
               

                if (is添加行号列)
                {
                    // Zero-based grid index: the first grid row gets 0.
                    newDataRow["行号列"] = row.Index;
                }
                foreach (DataGridViewColumn column in dgv.Columns)//遍历新行中的的所有列
                {
                    //添加值
                    newDataRow[column.Name] = row.Cells[column.Name].Value;
                }
                returnDt.Rows.Add(newDataRow);//把新行插入到返回的表中
            }

            return returnDt;
        }

            /// <summary>
            /// 更据一个NULL值不记录的原则查找不包含空记录的的dt
            /// </summary>
            /// <param name="dt">要查找的表</param>
            /// <returns>返回不包含空记录的dt</returns>
            public static DataTable DeleteNullRecord(DataTable dt)
        {
            // A null table comes back as null rather than throwing.
            if (dt == null)
            {
                return null;
            }
            int columelength = dt.Columns.Count;//取出datatable的列的长度
            // Rows are collected first and removed after the scan, because removing inside the
            // index loop would shift later rows and skip some.
            IList<DataRow> drs = new List<DataRow>();//存储dt中所有的空行
            bool is存在记录;
            for (int i = 0; i < dt.Rows.Count; i++)//遍历dt的行
            {
                is存在记录 = false;
                for (int j = 0; j < columelength; j++)//遍历dt的列
                {
                    // DBNull and empty strings both print as "", so a row counts as empty only
                    // when every cell is blank in that sense; one non-blank cell keeps it.
                    if (dt.Rows[i][j].ToString() != "")
                    {
                        is存在记录 = true;
                        break;
                    }
                }

                if (!is存在记录)
                {
                    drs.Add(dt.Rows[i]);
                }
            }
            //删除所有的空行
            foreach (DataRow dr in drs)
            {
                // Removal changes the caller's table in place; the AcceptChanges that follows also
                // marks every remaining row Unchanged, so earlier pending edits no longer show as
                // modified.
                dt.Rows.Remove(dr);
            }
            //保存更改并返回
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// 得到Table中的某列的值在符合要求的时候的和
        /// </summary>
        /// <param name="dt">传入的表</param>
        /// <param name="ColumnName">要进行控制的列</param>
        /// <param name="FindColumn">符合要求的列</param>
        /// <param name="FindValue">符合要求的值</param>
        /// <returns>返回以上条件的值的和</returns>
        public static decimal GetSumFromDataTable(DataTable dt, string ColumnName, string FindColumn, string FindValue)
        {
            // Same -1 error convention as the two-argument overload; an empty table gives 0.
            decimal q = 0;
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][ColumnName] == DBNull.Value)
                        continue;
                    // The match is an exact, case-sensitive text comparison: with FindValue "A",
                    // rows whose FindColumn is "a" or "A " are skipped.
                    if (!dt.Rows[i][FindColumn].ToString().Equals(FindValue))
                        continue;
                    // Example: rows (Type A, Qty 2), (Type B, Qty 5), (Type A, Qty 3) with
                    // FindColumn Type and FindValue "A" add 2 + 3 = 5.
                    q += Convert.ToDecimal(dt.Rows[i][ColumnName].ToString());
                }
            }
            catch
            {
                // An unknown column or non-numeric text in any counted row discards the whole
                // total.
                return -1;
            }
            
            return q;
        }

        /// <summary>
        /// 得到dgv某列的和
        /// </summary>
        /// <param name="dgv_Main">要计算的dgv</param>
        /// <param name="ColumnName">要计算和的列名</param>
        /// <param name="format">累加前对每个值进行格式化的格式，为空时不格式化</param>
        /// <returns>出错时返回-1</returns>
        public static decimal GetSumFrom_Dgv(DataGridView dgv_Main, string ColumnName, string format = "")
        {
            // A null grid gives 0, not the -1 error value.
            if (dgv_Main == null)
                return 0;
            decimal q = new decimal(0);
            try
            {
                for (int i = 0; i < dgv_Main.Rows.Count; i++)
                {
                    if (dgv_Main.Rows[i].Cells[ColumnName] == null)
                        continue;
                    // With a format each value is formatted, then parsed back through
                    // DataType.decimal_from_obj, so the sum adds the displayed values: with
                    // "0.00", 2.346 counts as 2.35.
                    if (format == "")
                        q += DataType.decimal_from_obj(dgv_Main.Rows[i].Cells[ColumnName].Value);
                    else
                        q += DataType.decimal_from_obj(DataType.decimal_from_obj(dgv_Main.Rows[i].Cells[ColumnName].Value).ToString(format));
                }
            }
            catch
            {
                // An unknown column name throws from the Cells indexer and lands here as -1.
                return -1;
            }
            return q;
        }

        /// <summary>
        /// 删除dgv中某列为null的行
        /// </summary>
        /// <param name="dgv_Main"></param>
        /// <param name="ColumnName"></param>
        public static void DeleteDataGridView(DataGridView dgv_Main, string ColumnName)
        {
            // A null grid, a grid with no columns, or an unknown column name leaves the grid
            // untouched.
            if (dgv_Main == null || dgv_Main.ColumnCount <= 0)
                return;
            if (!dgv_Main.Columns.Contains(ColumnName))
                return;
            List<DataGridViewRow> resulist = new List<DataGridViewRow>();//存储所有需要删除的行
            foreach (DataGridViewRow dgvr in dgv_Main.Rows)
            {
                //是新行则跳过
                if (dgvr.IsNewRow)
                {
                    continue;
                }
                //某列的值不为空则跳过
                if (dgvr.Cells[ColumnName].Value != null)
                {
                    continue;
                }
                // Only a Value that is exactly null qualifies; DBNull or an empty string keeps the
                // row.
                resulist.Add(dgvr);//将此行存储到集合中
            }

                //确保存在要删除的行
                if (resulist.Count != 0)
                {
                    //遍历此集合删除刚才找到的行
                    foreach (DataGridViewRow dgvr in resulist)
                    {

                        // Removal happens after the scan because removing rows while enumerating
                        // Rows would change the collection being walked.
                        dgv_Main.Rows.Remove(dgvr);
                    }
                }

        }

        /// <summary>
        /// 得到dgv中某列的值在符合某种要求的情况下的和
        /// </summary>
        /// <param name="dgv_Main">要进行操作的dgv</param>
        /// <param name="ColumnName">要计算和的列名</param>
        /// <param name="FindColumn">要根据此列的值筛选result</param>
        /// <param name="FindValue">筛选时所符合的值</param>
        /// <returns></returns>
        public static decimal GetSumFrom_Dgv(DataGridView dgv_Main, string ColumnName, string FindColumn, string FindValue)
        {
            decimal q = 0;
            try
            {
                for (int i = 0; i < dgv_Main.Rows.Count; i++)
                {
                    // Value.ToString() throws on a null cell, so one empty FindColumn cell
                    // anywhere (the blank new-entry row included) makes the whole result -1.
                    if (dgv_Main.Rows[i].Cells[FindColumn].Value.ToString().Equals(FindValue))
                    {
                        q += DataType.decimal_from_obj(dgv_Main.Rows[i].Cells[ColumnName].Value);
                    }
                }
            }
            catch
            {
                // Any failure, including an unknown column, is reported as -1.
                return -1;
            }
            return q;
        }
        /// <summary>
        /// 根据Datagridview中的某一列的值的和得到显示文本
        /// </summary>
        /// <param name="dgv_Main"></param>
        /// <param name="Caption"></param>
        /// <param name="ColumnName"></param>
        /// <param name="Format"></param>
        /// <returns></returns>
        public static string GetSumStrFrom_Dgv(DataGridView dgv_Main, string Caption, string ColumnName, string Format)
        {
            // Uses the unformatted overload, so each value is added at full precision before
            // Format is applied to the total.
            decimal result = GetSumFrom_Dgv(dgv_Main, ColumnName);
            if (result == -1)//此值为-1时是计算出错
                return "";
            string str;
            // -1 from the sum is read as failure and yields an empty caption.
            if (Caption.Contains("@@"))//@@为要计算的值在caption中的位置
            {
                // Example: Caption "Total @@ pcs", a sum of 12.5 and Format "0.00" give "Total
                // 12.50 pcs".
                str = Caption.Replace("@@", result.ToString(Format));
            }
            else
            {
                // Without the placeholder the value is appended: "Total: " becomes "Total: 12.50".
                str = Caption + result.ToString(Format);
            }
            return str;

        }

        /// <summary>
        /// 设置dgv的自动行号
        /// </summary>
        /// <param name="dgv"></param>
        public static void setDgvSequence(DataGridView dgv)
        {
            int result;
            // Headers run 1 to Rows.Count, so the blank new-entry row, when present, also gets a
            // number.
            for (result = 1; result <= dgv.Rows.Count; result++)
            {
                dgv.Rows[result - 1].HeaderCell.Value = result.ToString();
            }
        }
        /// <summary>
        /// 判断字符串与正则表达式是否匹配
        /// </summary>
        /// <param name="str_正则表达式">正则表达式</param>
        /// <param name="str_内容">测试内容</param>
        /// <returns></returns>
        public static bool isMatch(string str_正则表达式, string str_内容)
        {
            // The pattern is the first argument here, the reverse of Regex.IsMatch's order.
            return Regex.IsMatch(str_内容, str_正则表达式);
        }
        /// <summary>
        /// 正则表达式
        /// </summary>
        /// <param name="str_正则表达式"></param>
        /// <param name="str_内容"></param>
        /// <returns></returns>
        public static string Match(string str_正则表达式, string str_内容)
        {

            Regex r = new Regex(str_正则表达式);
            Match m = r.Match(str_内容);
            // Returns on the first pass, so this yields the first match's text, or "" when nothing
            // matches.
            while (m.Success)
            {
                return m.Value;
            }
            return "";
        }

        /// <summary>
        /// 选择编辑行
        /// </summary>
        /// <param name="dgv">目标dgv</param>
        /// <param name="PrimaryName">主键</param>
        /// <param name="PrimaryID">主键值</param>
        public static void SelectEditRow(DataGridView dgv, string PrimaryName, string PrimaryID)
        {
            int i;
            // An empty grid returns before the loop, so no message box appears.
            if (dgv.Rows.Count == 0)
            {
                return;
            }
            try
            {
                for (i = 0; i < dgv.Rows.Count; i++)
                {
                    // Compares the key cell's text; a null cell value throws and ends in the
                    // message box below.
                    if (dgv.Rows[i].Cells[PrimaryName].Value.ToString().Equals(PrimaryID))
                    {
                        dgv.Rows[i].Selected = true;
                        break;
                    }
                }
                //所有行都没有，不做选择
                if (i >= dgv.Rows.Count)
                {
                    // The loop ran to the end without a match, so i equals Rows.Count and must not
                    // be used as an index.
                    return;
                }
                // If the row did not end up selected, CurrentCell is left where it was.
                if (!dgv.Rows[i].Selected)
                {
                    return;
                }
                //定位到该行的第一个可见列
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (dgv.Columns[j].Visible)
                    {
                        // CurrentCell needs a visible column, so the first visible one is used;
                        // with none visible the selection stays but CurrentCell does not move.
                        dgv.CurrentCell = dgv.Rows[i].Cells[j];
                        break;
                    }
                }
            }
            catch
            {
                // Any exception in the lookup or selection is shown to the user instead of being
                // passed to the caller.
                System.Windows.Forms.MessageBox.Show("选择新增" + PrimaryName + "异常！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 选择新增行
        /// </summary>
        /// <param name="dgv">目标dgv</param>
        /// <param name="PrimaryName">主键</param>
        public static void SelectAddRow(DataGridView dgv, string PrimaryName)
        {
            int i;
            int j;
            if (dgv.Rows.Count == 0)
            {
                return;
            }
            try
            {
                // Starts at 0, so only keys above 0 replace the first row; if every key is 0 or
                // negative, row 0 is chosen.
                int maxcount = 0;
                j = 0;
                //查找主键值最大的行
                for (i = 0; i < dgv.Rows.Count; i++)
                {
                    // Example: keys 3, 7, 5 pick row index 1. A null key converts to 0, while a
                    // DBNull key or non-numeric text throws into the catch below.
                    if (Convert.ToInt32(dgv.Rows[i].Cells[PrimaryName].Value) > maxcount)
                    {
                        maxcount = Convert.ToInt32(dgv.Rows[i].Cells[PrimaryName].Value);
                        j = i;
                    }
                }
                // Ties keep the earliest row because the comparison is strict.
                dgv.Rows[j].Selected = true;

                //定位到该行的第一个可见列
                for (i = 0; i < dgv.Columns.Count; i++)
                {
                    if (dgv.Columns[i].Visible)
                    {
                        dgv.CurrentCell = dgv.Rows[j].Cells[i];
                        break;
                    }
                }
            }
            catch
            {
                // Shows the same message as SelectEditRow with the key column name.
                System.Windows.Forms.MessageBox.Show("选择新增" + PrimaryName + "异常！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region DataGridView统计绘图
        /// <summary>销量最大值/// </summary>
        static int _int_最大取值 = 0;
        /// <summary>字段名/// </summary>
        static string _str_CellName = "";
        /// <summary>绘制宽度/// </summary>
        static int _ColumnDrawing_Width = 200;
        /// <summary>显示文本字体/// </summary>
        static Font _font = null;

        /// <summary>
        /// 表格数量统计单元格绘制效果
        /// </summary>
        /// <param name="tmpDgv">数据表</param>
        /// <param name="ColumnName">绘制的字段</param>
        public static void Set_绘制dgv单元格销量比例(DataGridView tmpDgv, string ColumnName)
        {
            // Nothing is subscribed when the column is missing.
            if (!tmpDgv.Columns.Contains(ColumnName))
                return;

            // Reset so a maximum from an earlier grid does not carry over.
            _int_最大取值 = 0;
            //取销量最大值
            for (int i = 0; i < tmpDgv.Rows.Count; i++)
            {
                decimal tmpDeci = DataType.decimal_from_obj(tmpDgv.Rows[i].Cells[ColumnName].Value);
                // Truncated toward zero before comparing: 12.9 counts as 12, and a column whose
                // largest value is below 1 keeps the maximum at 0, which makes RowPostPaint draw
                // nothing.
                int tmpInt = (int)tmpDeci;
                if (tmpInt > _int_最大取值)
                {
                    _int_最大取值 = tmpInt;
                }
            }
            //设置绘制字段，绑定绘制事件
            _str_CellName = ColumnName;
            // The font and the column name are static, so a later call for another grid changes
            // what every subscribed grid paints.
            _font = tmpDgv.Font;
            // Each call adds another subscription, so calling it twice for one grid runs the
            // handler twice per row.
            tmpDgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(RowPostPaint);
        }

        /// <summary>
        /// 行绘制完成后
        /// 重绘统计单元格，并绘制长条
        /// </summary>
        /// <param name="sender">DataGridView对象</param>
        /// <param name="e">绘制时的一些参数</param>
        private static void RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //防错误操作
            if (_str_CellName.Length < 1)
                return;
            // Guards the division below and skips drawing until a positive maximum exists.
            if (_int_最大取值 < 1)
                return;
            // The handler requires the sender to be a DataGridViewX; any other grid makes this
            // cast throw.
            DataGridViewX dgv = (DataGridViewX)sender;
            //判断是否存在需要绘制的列
            if (!dgv.Columns.Contains(_str_CellName))
                return;
            // Width is taken on every paint, so resizing the column rescales the bars; 15 pixels
            // are kept back for the number text.
            _ColumnDrawing_Width = dgv.Columns[_str_CellName].Width - 15;
            Brush backBrush = Brushes.White;
            //当前行使用橘色背景
            if (dgv.CurrentRow != null && e.RowIndex == dgv.CurrentRow.Index)
            {
                // The current row's cell background is repainted orange; every other row gets
                // white.
                backBrush = new SolidBrush(Color.FromArgb(255, 210, 127));
            }
            //绘制的单元格矩形
            Rectangle rect = dgv.GetCellDisplayRectangle(dgv.Columns[_str_CellName].Index, e.RowIndex, false);
            // The cell rectangle is shrunk and filled first, clearing the default cell text before
            // the bar is drawn over it.
            rect.Height -= 2;
            rect.Width -= 2;
            e.Graphics.FillRectangle(backBrush, rect);
            rect.X += 1;
            rect.Y += 4;
            //第i行销量所占宽度，简单乘法公式
            decimal tmpDeci = DataType.decimal_from_obj(dgv.Rows[e.RowIndex].Cells[_str_CellName].Value);
            int tmpInt = (int)tmpDeci;
            // Integer scaling against the largest value: with a 115-pixel column (width 100),
            // maximum 50 and value 20, the bar is 20 * 100 / 50 = 40 pixels.
            int tmpWidth = tmpInt * _ColumnDrawing_Width / _int_最大取值;
            //调整一些大小，坐标
            rect.Y -= 3;
            rect.Height += 1;
            // Only the bar's width is set here; the value text below is still placed from the full
            // drawing width.
            rect.Width = tmpWidth;
            e.Graphics.FillRectangle(Brushes.YellowGreen, rect);
            string str = tmpDeci.ToString("0");
            // Right-aligns the text roughly, allowing 6 pixels per character: "20" starts 12
            // pixels left of the drawing width's right edge.
            Point tmpPoint = new Point(rect.X + _ColumnDrawing_Width - str.Length * 6, rect.Y + 3);
            e.Graphics.DrawString(str, _font, Brushes.Black, tmpPoint);
        }
        #endregion

        #region 添加行号
        /// <summary>
        /// Holds one grid per CommFun instance; the paint handler reads this field rather than
        /// sender, so each grid needs its own instance.
        /// </summary>
        System.Windows.Forms.DataGridView _dgv_商品添加行号 = null;

        /// <summary>
        /// Dgv添加序号
        /// </summary>
        /// <param name="dgv">需要显示行号的Dgv</param>
        public void dgv_添加行号(DataGridView dgv)
        {
            _dgv_商品添加行号 = dgv;
            // Like the bar chart, repeated calls add duplicate subscriptions.
            _dgv_商品添加行号.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(dgv_RowPostPaint_行号);
        }
        /// <summary>
        /// Dgv绘制行号
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">绘制时的一些参数</param>
        private void dgv_RowPostPaint_行号(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // 用行标题的前景色绘制行号
            System.Drawing.SolidBrush b = new SolidBrush(_dgv_商品添加行号.RowHeadersDefaultCellStyle.ForeColor);
            try
            {
                // The brush is still disposed by the finally block when this returns early.
                if (_dgv_商品添加行号.Rows.Count < 1)
                    return;
                DataGridViewRow dgvr;
                // Indexes the stored grid with the painted row's index, so it only lines up when
                // the event comes from that same grid.
                dgvr = _dgv_商品添加行号.Rows[e.RowIndex];

                int currentindex;
                string indexstr;
                if (dgvr != null)                //避免空行出现异常
                {
                    // The blank new-entry row gets no number.
                    if (_dgv_商品添加行号.Rows[e.RowIndex].IsNewRow)//新增行不绘制行号
                    {
                        return;
                    }

                    currentindex = e.RowIndex;

                    indexstr = (currentindex).ToString();

                    // Converts the zero-based index to a one-based label: row 0 shows "1", drawn 5
                    // pixels in from the row's top-left corner.
                    indexstr = (Convert.ToInt32(indexstr) + 1).ToString();

                    e.Graphics.DrawString(indexstr, e.InheritedRowStyle.Font, b, e.RowBounds.Location.X + 5, e.RowBounds.Location.Y + 5);
                }

            }
            finally
            {
                // 释放画刷占用的资源
                if (b != null) b.Dispose();
            }
        }
        #endregion

        #region 文本内容过滤
        /// <summary>
        /// 输入框输入仅限于数值类型
        /// </summary>
        /// <param name="dgv_Main"></param>
        /// <param name="e"></param>
        /// <param name="i_限制小数位">限制小数位，-1不限制</param>
        public static void KeyPress_只允许数字录入(DataGridView dgv_Main, KeyPressEventArgs e, int i_限制小数位)
        {
            DataGridViewTextBoxEditingControl di = null;
            // 输入后的字符串
            string s = "";
            // Full-width input is mapped to its ASCII form before any check, e.g. full-width one
            // (65297) minus 65248 gives '1' (49), so full-width digits are accepted.
            if (e.KeyChar == 12288)
            {
                //全角空格转为半角空格
                e.KeyChar = (char)(32);
            }
            else if (e.KeyChar >= 65280 && e.KeyChar <= 65375)
            {
                //全角字符转为半角字符
                e.KeyChar = (char)(e.KeyChar - (char)65248);
            }

            // With no current row or cell the key is left to the control.
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            if (dgv_Main.CurrentCell == null)
            {
                return;
            }
            //退格键允许输入
            if (e.KeyChar == (char)8)
            {
                // Backspace always passes so text can be deleted.
                return;
            }
            //空格、加号、逗号不允许输入
            if (e.KeyChar == ' ' || e.KeyChar == '+' || e.KeyChar == ',')
            {
                e.Handled = true;
                return;
            }
            //获取当前TextBox输入的字符串 
            di = (DataGridViewTextBoxEditingControl)dgv_Main.EditingControl;
            // Requires a text box editor; another editing control type makes the cast throw.
            if (di == null)
            {
                return;
            }
            //内容为空时允许输入负号
            if (e.KeyChar == '-' && di.Text.Length == 0)
            {
                return;
            }
            // Builds the text as it would be after this key, replacing any selected span, so the
            // checks below test the whole resulting value rather than the single character.
            if (di.SelectionLength != 0)
            {
                //选择的地方，用输入字符串替换 
                s = di.Text.Substring(0, di.SelectionStart)
                    + Convert.ToString(e.KeyChar) + di.Text.Substring(di.SelectionStart + di.SelectionLength);
            }
            else
            {
                s = di.Text.Insert(di.SelectionStart, Convert.ToString(e.KeyChar));
            }
            // A lone "-" or "." cannot be parsed yet but starts a valid number, so it is allowed.
            if (s == "-")
            {
                return;
            }
            if (s == ".")
            {
                return;
            }
            //负号只能在首位
            if (s.IndexOf('-') > 0)
            {
                e.Handled = true;
                return;
            }
            // -1 switches off the decimal-place limit.
            if (s.IndexOf('.') >= 0 && i_限制小数位 != -1)//小数点存在，限制小数点输入位数
            {
                //小数点后字符的长度
                int iLength = s.Length - ((s.LastIndexOf('.')) + 1);
                // Example: with a limit of 2, "12.345" gives 6 - (2 + 1) = 3 digits after the
                // point and the key is rejected.
                if (iLength > i_限制小数位)
                {
                    e.Handled = true;
                    return;
                }
            }

            try
            {
                // The final gate: anything that is not a complete decimal, such as "1.2.3" or
                // "1a", is rejected by marking the key handled.
                Convert.ToDecimal(s);
            }
            catch
            {
                e.Handled = true;
            }
        }
        #endregion

        #region excel数据操作，
        /// <summary>
        /// 得到Excel链接字符串
        /// </summary>
        /// <param name="excePath"></param>
        /// <returns></returns>
        public static string GetExcelConnectionString(string excePath)
        {
            string strExcel;
            // The extension test is case-sensitive, so ".XLSX" gets the Jet string.
            if (excePath.EndsWith(".xlsx"))
            {
                // HDR=No makes the header row come back as data, which matches how
                // GetExcelSheetContent turns row 0 into column names; IMEX=1 reads mixed-type
                // columns as text.
                strExcel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excePath + ";Extended Properties='Excel 12.0;HDR=No;IMEX=1'";
            }
            else
            {
                strExcel = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excePath + ";Extended Properties='Excel 8.0;HDR=No;IMEX=1'";
            }
            return strExcel;
        }

        /// <summary>
        /// 获取Excel文件中Sheet名称集合
        /// </summary>
        /// <param name="excePath">Excel文件路径</param>
        /// <returns>Sheet信息表</returns>
        public static DataTable GetExcelSheetNames(string excePath)
        {
            // The sheets come as the OleDb schema table gave them: the name with a trailing $ in
            // the third column (TABLE_NAME).
            DataTable dataTable = new DataTable();
            // The four columns follow the OleDb schema table's layout so callers can read
            // TABLE_NAME.
            dataTable.Columns.Add("TABLE_CATALOG");
            dataTable.Columns.Add("TABLE_SCHEMA");
            dataTable.Columns.Add("TABLE_NAME");
            dataTable.Columns.Add("TABLE_TYPE");
            foreach (DataTable sheet in ReadExcel(excePath).Tables)
            {
                // The "$" is appended so the name can be used directly in "select * from [name]"
                // and is stripped again by GetExcelSheetContent.
                dataTable.Rows.Add(null, null, sheet.TableName + "$", "TABLE");
            }
            return dataTable;
        }
        /// <summary>
        /// 获取Excel内容
        /// 注：导入时使用Excel的第一行记录为列名
        /// </summary>
        /// <param name="sql">读取Excel的SQL语句，如：select * from [test$]</param>
        /// <param name="excePath">Excel磁盘全路径</param>
        /// <param name="dic_列类型">指定列的数据类型，未指定的列为字符串</param>
        /// <returns>读取到的DataSet</returns>
        /// <summary>
        /// Reads every sheet of an .xls or .xlsx file (ExcelDataReader; the Jet/ACE OleDb drivers
        /// are not on every machine): one table per sheet, columns F1, F2 ..., every cell as text.
        /// </summary>
        private static DataSet ReadExcel(string excePath)
        {
            // Each call opens and parses the whole file; nothing is cached between calls.
            DataSet ds = new DataSet();
            // FileShare.ReadWrite lets the file be read while another process holds it open for
            // writing.
            using (FileStream fs = File.Open(excePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                // do/while because the reader starts on the first sheet; NextResult moves to the
                // next and returns false after the last.
                do
                {
                    DataTable dt = new DataTable(reader.Name);
                    while (reader.Read())
                    {
                        // Columns are added as wider rows appear: a first row of 2 cells gives F1
                        // and F2, a later row of 4 cells adds F3 and F4, and earlier rows keep
                        // DBNull there.
                        while (dt.Columns.Count < reader.FieldCount)
                            dt.Columns.Add("F" + (dt.Columns.Count + 1));
                        DataRow r = dt.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            object v = reader.GetValue(i);
                            // Empty cells become DBNull and everything else becomes text, so
                            // numbers and dates reach callers as strings.
                            r[i] = v == null ? (object)DBNull.Value : v.ToString();
                        }
                        dt.Rows.Add(r);
                    }
                    ds.Tables.Add(dt);
                } while (reader.NextResult());
            }
            return ds;
        }

        /// <summary>
        /// Returns one table whose column names come from the sheet's first row and whose types
        /// come from dic_列类型, or null on any failure.
        /// </summary>
        public static DataSet GetExcelSheetContent(string sql, string excePath, Dictionary<string, Type> dic_列类型 = null)
        {
            // Only the sheet name is taken from sql, with a trailing "$" removed: "select * from
            // [test$] where x=1" reads every row of sheet "test" and the where clause has no
            // effect. An unknown sheet makes Tables[...] null, Copy throws, and the catch returns
            // null.
            try
            {
                // The sheet named in the statement ("select * from [Sheet1$]"), every row including
                // the header row, as the OleDb driver gave it with HDR=No.
                string sheetName = Regex.Match(sql, @"from\s*\[([^\]]+)\]", RegexOptions.IgnoreCase).Groups[1].Value.TrimEnd('$');
                DataSet ds = new DataSet();
                ds.Tables.Add(ReadExcel(excePath).Tables[sheetName].Copy());
                if (ds != null)
                {
                    // A sheet with no rows is returned as read, with F1, F2 ... names and no type
                    // conversion.
                    if (ds.Tables[0].Rows.Count != 0)
                    {
                        //对导入的列名增加控制，不能重复
                        DataTable newTable = new DataTable();
                        foreach (DataColumn dc in ds.Tables[0].Columns)
                        {
                            // Columns whose header cell is blank are dropped.
                            if (ds.Tables[0].Rows[0][dc.ColumnName] != null && ds.Tables[0].Rows[0][dc.ColumnName].ToString() != "")
                            {
                                // A repeated header keeps only its first column; later columns
                                // with the same header are dropped with their data.
                                if (!newTable.Columns.Contains(ds.Tables[0].Rows[0][dc.ColumnName].ToString()))
                                {
                                    // Renaming the source column lets the copy loop below find
                                    // each value by the header name.
                                    dc.ColumnName = ds.Tables[0].Rows[0][dc.ColumnName].ToString();
                                    Type type = typeof(string);
                                    if (dic_列类型 != null && dic_列类型.ContainsKey(dc.ColumnName))
                                    {
                                        type = dic_列类型[dc.ColumnName];
                                    }
                                    newTable.Columns.Add(dc.ColumnName, type);
                                }
                            }
                        }
                        // The header row is removed so it is not copied as data.
                        ds.Tables[0].Rows.RemoveAt(0);
                        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                        {
                            DataRow newRow = newTable.NewRow();
                            bool is空行 = true;

                            foreach (DataColumn dc in newTable.Columns)
                            {
                                // Every value starts from the cell's text; DBNull becomes "".
                                object value = row[dc.ColumnName].ToString();
                                if (dc.DataType == typeof(int))
                                {
                                    value = DataType.int_from_obj(value);
                                }
                                if (dc.DataType == typeof(decimal))
                                {
                                    value = DataType.decimal_from_obj(value);
                                }
                                if (dc.DataType == typeof(DateTime))
                                {
                                    // Text that DataType.ToDateTime reports as DateTime.MinValue
                                    // is skipped, so that cell stays DBNull, and the blank-row
                                    // check below is not reached for it.
                                    if (DataType.ToDateTime(value.ToString()) == DateTime.MinValue)
                                    {
                                        continue;
                                    }
                                    value = DataType.ToDateTime(value.ToString());
                                }
                                newRow[dc.ColumnName] = value;
                                // Blankness is judged on the raw cell, so a converted 0 in an int
                                // column does not keep an otherwise empty row.
                                if (!string.IsNullOrEmpty(DataType.string_from_obj(row[dc.ColumnName])))
                                {
                                    is空行 = false;
                                }
                            }
                            // Rows with no non-blank cell in any kept column are left out.
                            if (!is空行)
                            {
                                newTable.Rows.Add(newRow);
                            }
                        }
                        // The raw sheet table is replaced, so callers see only the typed table.
                        ds.Tables.Clear();
                        ds.Tables.Add(newTable);
                    }
                }
                return ds;
            }
            catch (Exception)
            {
                // Any exception, from opening the file to converting a value, is reported as null.
                return null;
            }
        }
        #endregion
        #region 四舍五入
        /// <summary>
        /// 将value四舍五入保留i位小数
        /// </summary>
        /// <param name="value">需要取整的数</param>
        /// <param name="i">保留小数位数</param>
        public static decimal To_四舍五入(decimal value, int i)
        {
            // "AwayFromZero" is neither "ceil" nor "floor", so it reaches the ordinary
            // half-away-from-zero rounding.
            return To_四舍五入(value, i, "AwayFromZero");
        }
        /// <summary>
        /// 将value根据mode取整保留i位小数
        /// </summary>
        /// <param name="value">需要取整的数</param>
        /// <param name="i">保留小数位数（4、3、2、1、0、-1，其他按0位处理）</param>
        /// <param name="mode">取整模式（none或空：不处理，ceil：进一法，floor：断尾法，其他：四舍五入）</param>
        /// <returns>取整后的数</returns>
        public static decimal To_四舍五入(decimal value, int i, string mode)
        {
            // "none" and "" return the value untouched whatever i is.
            if (mode == "none" || mode == "")
            {
                return value;
            }
            // Scale factor that moves the wanted digits in front of the point; any i outside 4 to
            // -1 keeps 1, which rounds to whole units.
            decimal value_0 = 1;
            if (i == 2)
            {
                value_0 = 100;
            }
            else if (i == 4)
            {
                value_0 = 10000;
            }
            else if (i == 3)
            {
                value_0 = 1000;
            }
            else if (i == 1)
            {
                value_0 = 10;
            }
            else if (i == 0)
            {
                value_0 = 1;
            }
            else if (i == -1)
            {
                // -1 rounds to tens: 1234 * 0.1 = 123.4, rounds to 123, and 123 / 0.1 = 1230.
                value_0 = (decimal)0.1;
            }
            decimal result;
            // Example: 12.345 with i = 2 becomes 1234.5, rounds to 1235, and dividing by 100 gives
            // 12.35.
            result = To_四舍五入(value * value_0, mode);
            return result / value_0;
        }

        /// <summary>
        /// 更据不同的mode使用不同的取整算法将value取整
        /// </summary>
        /// <param name="value"></param>
        /// <param name="mode">取整模式（ceil：进一法，按绝对值向上取整；floor：断尾法，按绝对值向下取整；其他：四舍五入）</param>
        /// <returns>返回取整之后的结果</returns>
        public static decimal To_四舍五入(decimal value, string mode)
        {
            //没有小数部分时不处理
            if (!value.ToString("0.############################").Contains("."))
            {
                // Values with no fractional digits return unchanged; without this, the negative
                // "ceil" branch would turn -2 into -3.
                return value;
            }
            // Negative values are adjusted so "ceil" always moves away from zero and "floor"
            // toward zero, matching the positive branch by magnitude.
            if (value < 0)
            {
                if (mode == "ceil")
                {
                    // -2.3: Ceiling gives -2, minus 1 gives -3.
                    return (Math.Ceiling(value)) - 1;
                }
                if (mode == "floor")
                {
                    // -2.3: Floor gives -3, plus 1 gives -2.
                    return (Math.Floor(value)) + 1;
                }
            }
            else
            {
                if (mode == "ceil")
                {
                    return Math.Ceiling(value);
                }
                if (mode == "floor")
                {
                    return Math.Floor(value);
                }
            }
            // Any other mode rounds halves away from zero: 2.5 gives 3, -2.5 gives -3.
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds a price to the unit and rule held in global_Set, by way of the three-argument
        /// To_四舍五入.
        /// </summary>
        public static decimal Deal_售价按规则四舍五入( decimal deci_价格)
        {
            //取整单位： tsrq_shouji_qzdw：元， tsrq_shouji_qzdw2：角 ， tsrq_shouji_qzdw3：分
            string str_售价取整单位 = Convert.ToString(global_Set.str_售价取整单位);
            // Any code other than the three recognised ones leaves 0 decimal places.
            int withd = 0;
            if (str_售价取整单位 == "tsrq_shouji_qzdw")//元
            {
                withd = 0;
            }
            else if (str_售价取整单位 == "tsrq_shouji_qzdw2")//角
            {
                withd = 1;
            }
            else if (str_售价取整单位 == "tsrq_shouji_qzdw3")//分
            {
                withd = 2;
            }
            //进位规则：ceil ： 进一法，floor ： 断尾法，其他 ： 四舍五入
            string str_售价进位规则 = Convert.ToString(global_Set.str_售价进位规则);

            // The rule text is passed as the mode, so an empty rule returns the price unchanged
            // and an unrecognised one rounds half away from zero.
            return To_四舍五入(deci_价格, withd, str_售价进位规则);
        }
        #endregion

        /// <summary>
        /// 得到随机数
        /// </summary>
        /// <param name="wei">输出的位数</param>
        /// <param name="seed">初始值</param>
        /// <returns></returns>
        public static string GetRandNumber(int wei, int seed)
        {
            string str = "";
            // The same seed always gives the same digits, so a caller wanting different numbers
            // must vary the seed.
            Random rmdnumber = new Random(seed);
            for (int i = 0; i < wei; i++)
            {
                // Each pass appends one digit from 0 to 9, so leading zeros can occur, and wei of
                // 0 or less returns "".
                str = str + rmdnumber.Next(10).ToString("G");
            }
            return str;
        }

    }
}
