/*
 * Imports goods records from an .xls worksheet into the goods list, with a check grid in between.
 * Choosing a file fills the sheet combo box, reading a sheet copies its rows through OLE DB into
 * dataGridView1, and the save button turns each grid row into an o_Goods object, checks it, fills
 * in barcode and merchant code, and passes ticked rows to Save. The per-row is_okay and ck进仓 cells
 * carry the check result and the user's choice between these steps. The steps must run in that
 * order: file, then read, then save.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace ItemsSetting
{
    /// <summary>
    /// 从Excel导入商品资料
    /// </summary>
    public partial class Frm_LoadExcel_商品资料 : Frame.FrmBaseFrame
    {
        #region //=============变量与属性=====================



        #endregion

        #region //=============构造函数及窗体装载==================

        public Frm_LoadExcel_商品资料()
        {
            InitializeComponent();
        }

        private void Frm_LoadExcel_商品资料_Load(object sender, EventArgs e)
        {

            // The read loop copies cells by matching each grid column's DataPropertyName against
            // the sheet's column headers, so these names must equal the Excel headers exactly; a
            // column with no matching header stays empty.
            分类编号.DataPropertyName = "分类编号";
            品名.DataPropertyName = "品名";
            规格.DataPropertyName = "规格";
            单位.DataPropertyName = "单位";
            普通限价.DataPropertyName = "普通限价";
            商品折扣.DataPropertyName = "商品折扣";
            最低限价.DataPropertyName = "最低限价";
            默认进价.DataPropertyName = "默认进价";
            特价.DataPropertyName = "特价";
            品牌.DataPropertyName = "品牌";
            预警下限.DataPropertyName = "预警下限";
            商品备注.DataPropertyName = "商品备注";
            拼音码.DataPropertyName = "拼音码";
            条码.DataPropertyName = "条码";
            不计算库存.DataPropertyName = "不计算库存";
            商家编码.DataPropertyName = "商家编码";

        }
        #endregion

        #region //========事件============================

        /// <summary>
        /// 选择Excel文件
        /// </summary>
        private void btn_选择文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // Only .xls files are offered, because the Jet 4.0 provider used in Get_Excel数据 reads
            // the Excel 8.0 format.
            fileDialog.Filter = "Execl files (*.xls)|*.xls";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tb_文件路径.Text = fileDialog.FileName;

                // Items cannot be cleared while DataSource is set (WinForms throws), so the
                // binding is removed first.
                this.cb_工作表.DataSource = null;
                this.cb_工作表.Items.Clear();

                this.cb_工作表.DataSource = Frame.CommFun.GetExcelSheetNames(this.tb_文件路径.Text);
                this.cb_工作表.SelectedIndex = 0;


            }
        }



        /// <summary>
        /// 本地工作表中读数据
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.cb_工作表.Items.Count == 0)
            {
                MessageBox.Show("请先选择要导入的表.");
                this.cb_工作表.Focus();
                return;
            }

            if (this.cb_工作表.Text.Trim() == string.Empty
                || this.tb_文件路径.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请先选择要导入的表.");
                this.cb_工作表.Focus();
                return;
            }



            try
            {
                // The read runs on the UI thread, so the controls are disabled and Refresh forces
                // the progress panel to paint before the blocking work starts.
                this.btn_选择文件.Enabled = false;
                this.cb_工作表.Enabled = false;
                this.panel写数据进度条.Visible = true;
                this.Refresh();

                // Cell values are later copied as text, which matches the IMEX=1 text reading in
                // Get_Excel数据.
                DataTable dt = Frame.CommFun.DeleteNullRecord(Get_Excel数据(this.tb_文件路径.Text, this.cb_工作表.Text, this.可以出库数量));
                DataRow dr;

                if (dt.Rows.Count > 0) { this.panel数据进度条.Visible = true; }

                if (this.dataGridView1.Rows.Count > 0)
                {
                    // Grid rows are cleared so a second read replaces the earlier import instead
                    // of appending to it.
                    this.dataGridView1.Rows.Clear();
                }

                my_进度条1.Set_MaxValue(dt.Rows.Count);
                my_进度条1.Set_Value(0);

                int rowIndex;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    rowIndex = this.dataGridView1.Rows.Add();
                    dr = dt.Rows[i];
                    // Every imported row starts unticked; SaveGoodsLocal saves only rows whose
                    // ck进仓 cell is true, so the user must tick rows before saving.
                    dataGridView1.Rows[rowIndex].Cells["ck进仓"].Value = false;
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        if (dt.Columns.Contains(dataGridView1.Columns[j].DataPropertyName))
                        {
                            // Each value is stored as trimmed text; a DBNull cell becomes an empty
                            // string through ToString.
                            dataGridView1.Rows[rowIndex].Cells[dataGridView1.Columns[j].Name].Value = dr[dataGridView1.Columns[j].DataPropertyName].ToString().Trim();
                        }
                    }


                    //进度条显示
                    this.my_进度条1.AddValue(1);
                }
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells["is_okay"];
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows[0].Cells["品名"];
                this.lb_显示总数.Text = dataGridView1.Rows.Count.ToString();
            }
            catch (Exception e1)
            {
                // Any exception during reading ends in this single message, and finally re-enables
                // the controls and hides both progress panels in every case.
                MessageBox.Show("读取错误", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                this.btn_选择文件.Enabled = true;
                this.cb_工作表.Enabled = true;
                this.panel写数据进度条.Visible = false;
                this.panel数据进度条.Visible = false;
                this.my_进度条1.Set_Value(0);
            }



        }
        #endregion

        #region //============方法==============================

        /// <summary>
        /// 取Excel数数据
        /// </summary>
        /// <param name="excelPath">excelPath==null:导入默认文件</param>
        public static DataTable Get_Excel数据(string excelPath, string tableName, int 可以出库数量)
        {
            // A null path falls back to a fixed default file.
            if (excelPath == null) excelPath = @"D:/MDB/K/20100309_更改开单金额精度 测试数据_V5.1.0.0/商品档案2.xls";


            // HDR=YES takes the first sheet row as column names, and IMEX=1 makes Jet read
            // mixed-type columns as text.
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelPath + ";Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\";";
            System.Data.OleDb.OleDbConnection odConn = new System.Data.OleDb.OleDbConnection(connString);
            odConn.Open();
            DataSet set = new DataSet();
            DataTable odt;

            // The Tables schema lists worksheets with a trailing $, which is why the filter below
            // appends $ to the sheet name.
            odt = odConn.GetSchema("Tables");

            // Single quotes are doubled for the DataTable.Select filter. If no sheet matches, odt
            // still holds the schema table and that is what is returned.
            if (!odt.Select("Table_Name='" + (tableName ?? string.Empty).Replace("'", "''") + "$'").Length.Equals(0))
            {
                // DISTINCT drops rows that are identical in every column.
                string strSql = "select DISTINCT * from [" + tableName + "$]";
                System.Data.OleDb.OleDbDataAdapter dbda = new System.Data.OleDb.OleDbDataAdapter(strSql, odConn);
                dbda.Fill(set);

                // The table is copied out of the DataSet and renamed to the sheet name before the
                // connection is closed.
                odt = set.Tables[0].Copy();
                odt.TableName = tableName;
            }
            odConn.Close();
            odConn.Dispose();

            return odt;
        }
        #endregion

        private void Sava_按钮_Click(object sender, EventArgs e)
        {
            int 数字校验;
            string 提示;

            // One category from the text box is applied to every row; the sheet's own 分类编号 column
            // is not used for saving.
            if (string.IsNullOrEmpty(this.tb_分类编号.Text.Trim()))
            {
                MessageBox.Show("请选择要导入的商品分类目录");
                this.tb_分类编号.Focus();
                return;
            }

            提示 = null;

            if (this.dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("没有数据需要导入.");
                return;
            }

            // 数字校验 counts finished steps and is passed to the progress bar together with each
            // increment.
            数字校验 = 0;
            this.panel写数据进度条.Visible = true;
            this.panel数据进度条.Visible = true;
            this.my_进度条1.Set_MaxValue(this.dataGridView1.Rows.Count);
            this.my_进度条1.Set_Value(0);
            this.Refresh();

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                this.my_进度条1.AddValue(1, 数字校验);
                DataGridViewRow dgvr = this.dataGridView1.Rows[i];


                //检查行有效性 -------------------


                o_Goods o_goods = new o_Goods();

                o_goods.分类编号 = this.tb_分类编号.Text.Trim();
                o_goods.品名 = DataType.string_from_obj(dgvr.Cells["品名"].Value).Trim();
                o_goods.规格 = DataType.string_from_obj(dgvr.Cells["规格"].Value).Trim();
                o_goods.单位 = DataType.string_from_obj(dgvr.Cells["单位"].Value).Trim();
                o_goods.品牌 = DataType.string_from_obj(dgvr.Cells["品牌"].Value).Trim();
                o_goods.商品备注 = DataType.string_from_obj(dgvr.Cells["商品备注"].Value).Trim();
                o_goods.参考售价 = DataType.strToDecimal(DataType.string_from_obj(dgvr.Cells["参考售价"].Value)); ;
                o_goods.条码 = DataType.string_from_obj(dgvr.Cells["条码"].Value).Trim();
                // 零售价 and 普通限价 are both read from the 普通限价 cell.
                o_goods.零售价 = DataType.decimal_from_obj(dgvr.Cells["普通限价"].Value);
                o_goods.特价 = DataType.decimal_from_obj(dgvr.Cells["特价"].Value);
                o_goods.预警下限 = DataType.decimal_from_obj(dgvr.Cells["预警下限"].Value);
                o_goods.最低限价 = DataType.decimal_from_obj(dgvr.Cells["最低限价"].Value);
                o_goods.默认进价 = DataType.decimal_from_obj(dgvr.Cells["默认进价"].Value);
                o_goods.商家编码 = DataType.string_from_obj(dgvr.Cells["商家编码"].Value).Trim();
                o_goods.普通限价 = DataType.decimal_from_obj(dgvr.Cells["普通限价"].Value);


                // Flag fields go text to decimal to int; Convert.ToInt32 on a decimal rounds half
                // to even, so 0.5 gives 0 and 1.5 gives 2.
                o_goods.已停用 = Convert.ToInt32(DataType.strToDecimal(DataType.string_from_obj(dgvr.Cells["其中已停用数量"].Value)));
                o_goods.不计算库存 = Convert.ToInt32(DataType.strToDecimal(DataType.string_from_obj(dgvr.Cells["不计算库存"].Value)));
                // The special-offer flag is the integer of the special price itself; for example,
                // a 特价 of 12.5 gives 12, and an empty cell gives whatever strToDecimal returns for
                // empty text.
                o_goods.是否特价商品 = Convert.ToInt32(DataType.strToDecimal(DataType.string_from_obj(dgvr.Cells["特价"].Value)));
                o_goods.商品折扣 = DataType.decimal_from_obj(dgvr.Cells["商品折扣"].Value);
                o_goods.参考价2 = DataType.decimal_from_obj(dgvr.Cells["参考价2"].Value);
                o_goods.参考价3 = DataType.decimal_from_obj(dgvr.Cells["参考价3"].Value);
                o_goods.启用序列号 = Convert.ToInt32(DataType.strToDecimal(DataType.string_from_obj(dgvr.Cells["启用序列号"].Value)));
                // The pinyin code is always regenerated from 品名, ignoring any 拼音码 column in the
                // sheet.
                o_goods.拼音码 = My_数据转换.ShuRuMa(DataType.string_from_obj(dgvr.Cells["品名"].Value).Trim());
                this.my_进度条1.AddValue(1, ++数字校验);

                this.dataGridView1.Rows[i].Cells["is_okay"].Selected = true;
                this.dataGridView1.Rows[i].Selected = true;

                // When the type combo is at index 2, a row without 品名 or without 条码 is marked
                // is_okay "0", adds a line to the message and is skipped.
                if (this.cb_类型.SelectedIndex == 2)
                {
                    if (string.IsNullOrEmpty(o_goods.品名))
                    {
                        提示 += string.Concat("品名不能为空\r\n");
                        this.dataGridView1.Rows[i].Cells["is_okay"].Value = "0";
                        bindingSource1.ResetBindings(false);
                        continue;
                    }

                    if (string.IsNullOrEmpty(o_goods.条码))
                    {
                        提示 += string.Concat("条码不能为空\r\n");
                        this.dataGridView1.Rows[i].Cells["is_okay"].Value = "0";
                        bindingSource1.ResetBindings(false);
                        continue;

                    }
                }


                // A row goes on only if its barcode cell is non-empty and is_okay already reads
                // "1"; every other row is hidden and skipped in the else branch.
                if (!string.IsNullOrEmpty(this.dataGridView1.Rows[i].Cells["条码"].Value.ToString().Trim()) && this.dataGridView1.Rows[i].Cells["is_okay"].Value.ToString() == "1")
                {
                    // A goods record with the same 品名 and 规格 already in stock counts as a
                    // duplicate; such a row is marked "0", its first cell unticked, hidden, and
                    // named in the message.
                    if (CommFun.isHave_记录(CommFun.Get_StockItem(), string.Concat("品名='", this.dataGridView1.Rows[i].Cells["品名"].Value.ToString().Trim().Replace("'", "''"), "' and 规格='", this.dataGridView1.Rows[i].Cells["规格"].Value.ToString().Trim().Replace("'", "''"), "'")))
                    {
                        this.dataGridView1.Rows[i].Cells[this.is_okay.DataPropertyName].Value = "0";
                        bindingSource1.ResetBindings(false);
                        提示 += "已经存在该商品:" + this.dataGridView1.Rows[i].Cells["品名"].Value.ToString().Trim() + "\r\n";
                        this.dataGridView1.Rows[i].Cells[0].Value = false;
                        this.dataGridView1.Rows[i].Visible = false;

                        continue;
                    }
                    else
                    {
                        this.dataGridView1.Rows[i].Cells[this.is_okay.DataPropertyName].Value = "1";
                    }
                }
                else
                {
                    this.dataGridView1.Rows[i].Cells[this.is_okay.DataPropertyName].Value = "0";
                    bindingSource1.ResetBindings(false);

                    //此步骤必须要!不然 取得的数据中会包含此条数据!导致出错!
                    是否导入.Value = "False";
                    this.dataGridView1.Rows[i].Visible = false;
                    continue;
                }

                //生成 商品条码---------------------
                string TSQL = "select   isNumber=(select case when substring(min(条码),1,1) in(-2,'NULL',null) then 1   else 0 end from t_Goods )"
                               + " , 条码=min(条码)+1 from t_Goods"
                               + " where 条码<(select max(条码)+3   from t_Goods"
                               + " where 条码 not  like '%[^-0-9]%' and len(条码)<>32)"
                               + "   and  条码 not  like '%[^-0-9]%'"
                               + " and len(条码)<>32"
                               + " and  len(条码)<11";
                // The query looks only at existing barcodes made of digits and hyphens, shorter
                // than 11 characters and not 32 long. It returns the smallest of them plus one
                // (e.g. '1000' gives 1001) and an isNumber flag; it runs again for each row.
                DataSet ds_TSQL = DbHelperSQL.Query(TSQL);

                // The generated number replaces the sheet's barcode only when isNumber is 1;
                // otherwise the barcode from the sheet is kept.
                if (int.Parse(ds_TSQL.Tables[0].Rows[0]["isNumber"].ToString()) == 1) { o_goods.条码 = ds_TSQL.Tables[0].Rows[0]["条码"].ToString(); }

                if (!string.IsNullOrEmpty(o_goods.商家编码))
                {
                    //如果重复,则在后面增加条码
                    DataView dv = CommFun.Get_DataTable(CommFun.Get_StockItem(), false).DefaultView;
                    // Quotes are doubled for the RowFilter. The barcode is appended only when more
                    // than one existing item already has this merchant code.
                    dv.RowFilter = "商家编码='" + o_goods.商家编码.Replace("'", "''") + "'";
                    if (dv.ToTable().Rows.Count > 1)
                    {
                        o_goods.商家编码 += o_goods.条码;
                    }
                }
                else
                {
                    // With no merchant code, the barcode is used as the merchant code.
                    o_goods.商家编码 = o_goods.条码;
                }

                // Rows that passed every check still reach Save only if the user ticked ck进仓.
                SaveGoodsLocal(ref this.dataGridView1, i, o_goods);
                this.my_进度条1.AddValue(1, ++数字校验);
            }

            // Any "保存成功" lines are stripped, so the message box appears only when some row failed
            // or was skipped.
            提示 = (提示 ?? string.Empty).Replace("保存成功\r\n", string.Empty);


            this.my_进度条1.Set_Value(0);
            this.panel写数据进度条.Visible = false;
            this.panel数据进度条.Visible = false;
            if (!string.IsNullOrEmpty(提示))
            {
                MessageBox.Show(提示);
            }
        }

        private void SaveGoodsLocal(ref DataGridView dgv_datagridview, int row, o_Goods o_goods)
        {
            // Convert.ToBoolean returns false for a null cell value, so an untouched checkbox cell
            // counts as not ticked.
            if (Convert.ToBoolean(dgv_datagridview.Rows[row].Cells["ck进仓"].Value))
            {
                //对应项选择正确方可保存
                Save(o_goods);
            }
        }

        private void cb_工作表_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking clears the selection and reloads the sheet names only when a path is
            // set and the list is empty.
            this.cb_工作表.SelectedIndex = -1;

            if (this.tb_文件路径.Text.Trim() == string.Empty || this.cb_工作表.Items.Count != 0) return;

            this.cb_工作表.DataSource = null;
            this.cb_工作表.Items.Clear();
            this.cb_工作表.DataSource = Frame.CommFun.GetExcelSheetNames(this.tb_文件路径.Text);
        }

        /// <summary>
        /// 行标题
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // An empty or null is_okay cell ends the click quietly; a null Value throws in
            // ToString and the catch returns.
            try
            {
                if (this.dataGridView1.Rows[e.RowIndex].Cells["is_okay"].Value.ToString().Trim().Equals(string.Empty)) return;
            }
            catch (Exception e1)
            {
                return;
            }
            // For a row marked "0", clicking its header shows the text held in that row's 结果 cell.
            if (dataGridView1.Rows[e.RowIndex].Cells["is_okay"].Value.ToString().Trim().Equals("0"))
                MessageBox.Show(dataGridView1.Rows[e.RowIndex].Cells["结果"].Value.ToString().Trim());

        }

    }

}
