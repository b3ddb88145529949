/*
 * A Windows form that loads new goods from an Excel workbook into a grid, checks them and books
 * them into stock. The browse button picks an .xls file and lists its sheets in comboBox1. A sheet
 * change imports the workbook into dsDataExcelAll, and InitInterface builds the grid from it. The
 * grid is bound to dt_data, and btnTest_Click validates its rows. btnSave_Click resolves each
 * row's product ID against shangpingmingchenglibiao, offering to add unknown products, then
 * appends finished stock rows to dt_data and passes them to StockHelper.ExecteSql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Frame;
namespace Stock
{
    public partial class Frm_LoadExcel_新商品入库 : FrmBaseFrame
    {
		#region 首次加载
		public Frm_LoadExcel_新商品入库()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitData runs before InitInterface, so InitInterface only sees what InitData has left in
        /// dsDataExcelAll.
        /// </summary>
        private void Frm_LoadExcel_销售出库_Load(object sender, EventArgs e)
        {
            InitData();
            InitInterface();
        }

        private void FrmBaseList_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        #endregion

        #region 初始化

        /// <summary>
        /// Called on load and on each sheet change. If dsDataExcelAll has no tables, Tables[0]
        /// throws, and the catch below shows the message.
        /// </summary>
        private void InitInterface()
        {
            try
            {
                // With auto-generation off, the grid shows only its predefined columns. The
                // Cells["型号"], Cells["商品编号"] and similar lookups rely on those column names.
                xuanzeExcel01.AutoGenerateColumns = false;
                for (int i = 0; i < dsDataExcelAll.Tables.Count; i++)
                {
                    DataTable dt = dsDataExcelAll.Tables[i];
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Trimming lets the exact-name lookups here and in the other handlers
                        // match headers with stray spaces, e.g. " 数量 " becomes "数量".
                        dt.Columns[j].ColumnName = dt.Columns[j].ColumnName.Trim();

                    }
                    if (dt.Columns.Contains("导入日期"))
                    {
                        // The three date columns are typed as DateTime, and 数量 below as Decimal,
                        // in every table of the workbook.
                        dt.Columns["导入日期"].DataType = System.Type.GetType("System.DateTime");
                        dt.Columns["导入日期"].ColumnName = dt.Columns["导入日期"].ColumnName;
                    }
                    if (dt.Columns.Contains("出厂日期"))
                    {
                        dt.Columns["出厂日期"].DataType = System.Type.GetType("System.DateTime");
                        dt.Columns["出厂日期"].ColumnName = dt.Columns["出厂日期"].ColumnName;
                    }
                    if (dt.Columns.Contains("进货日期"))
                    {
                        dt.Columns["进货日期"].DataType = System.Type.GetType("System.DateTime");
                        dt.Columns["进货日期"].ColumnName = dt.Columns["进货日期"].ColumnName;
                    }
                    if (dt.Columns.Contains("数量"))
                    {
                        dt.Columns["数量"].DataType = System.Type.GetType("System.Decimal");
                        dt.Columns["数量"].ColumnName = dt.Columns["数量"].ColumnName;
                    }

                }
                // Clone copies the columns of the first table but none of its rows, so dt_data
                // starts empty with that schema.
                dt_data = dsDataExcelAll.Tables[0].Clone();
                DataRow dr = dt_data.NewRow();
                for (int i = 0; i < dt_data.Columns.Count; i++)
                {
                    dr[i] = "";
                }
                dt_data.Rows.Add(dr);

                CommFun.DeleteNullRecord(dt_data);
                xuanzeExcel01.DataSource = dt_data;
                // The table records each 型号 already seen, so only its first row gets it copied
                // into 商品编号. For 型号 values A, B, A, the 商品编号 values become A, B and "".
                Hashtable ht = new Hashtable();
                for (int i = 0; i < xuanzeExcel01.Rows.Count; i++)
                {
                    string s = "" + xuanzeExcel01.Rows[i].Cells["型号"].Value;
                    if (ht.Contains(s))
                    {
                        s = "";
                    }
                    else
                    {
                        ht.Add(s, 1);
                    }
                    xuanzeExcel01.Rows[i].Cells["商品编号"].Value = s;
                    // The current cell moves on each pass and ends on the last row's 商品名称.
                    // btnTest_Click works from the current cell.
                    xuanzeExcel01.CurrentCell = xuanzeExcel01.Rows[i].Cells["商品名称"];

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }
        #endregion

        #region 数据操作

        private DataTable dt_src_fj;

        /// <summary>
        /// Working table bound to the grid. It gets its schema in InitInterface, and btnSave_Click
        /// appends the finished stock rows to it.
        /// </summary>
        private DataTable dt_data;

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {

                // The dialog starts in the download folder under the path returned by
                // CommFun.ReadPath().
                openFileDialog1.InitialDirectory = CommFun.ReadPath() + @"\download";

                openFileDialog1.Filter = "Excel 文件|*.xls";

                openFileDialog1.FilterIndex = 1;

                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = openFileDialog1.FileName;
                    MessageBox.Show(FileName);
                    // Binding the sheet list can raise comboBox1_SelectedIndexChanged. That
                    // handler takes the file name from YourName.Text, not from the dialog.
                    comboBox1.DataSource = CommFun.GetExcelSheetNames(FileName);
                    // After binding, comboBox1.Text holds the first listed sheet name.
                    SelectSheetName = comboBox1.Text;
                }
                else
                {
                    MessageBox.Show("查询失败");
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        #endregion

        #region 日期选择

        #endregion
        #region 测试
        /// <summary>
        /// Each pass reads the row that holds the current cell, not row j. The first failed check
        /// shows a message, moves focus to the failing cell where it can, and ends the loop. If no
        /// cell is current, the outer catch reports the exception.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                int dd = xuanzeExcel01.CurrentCell.RowIndex;
                for (int j = 0; j < xuanzeExcel01.Rows.Count; j++)
                {

                    string s = "" + xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["国标分类"].Value;
                    if (s.Trim() == "")
                    {
                        MessageBox.Show("国标分类不能为空");
                        break;
                    }
                    s = "" + xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["数量"].Value;

                    // 数量 must pass CommFun.IsInt_Com as text, even though InitInterface typed the
                    // column as Decimal.
                    if (!CommFun.IsInt_Com(s))
                    {
                        MessageBox.Show("数量不时是数值型");
                        xuanzeExcel01.CurrentCell = xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["数量"];
                        break;
                    }

                    s = "" + xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["进货日期"].Value;
                    // An exception from IsDateTime counts as an invalid date, but in that case
                    // focus is not moved.
                    try
                    {
                        if (!CommFun.IsDateTime(s))
                        {
                            MessageBox.Show("进货日期不时日期");
                            xuanzeExcel01.CurrentCell = xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["进货日期"];
                            break;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("进货日期不时日期");
                            break;

                    }
                    try
                    {
                        s = "" + xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["出厂日期"].Value;

                        if (!CommFun.IsDateTime(s))
                        {
                            MessageBox.Show("出厂日期不时日期");
                            xuanzeExcel01.CurrentCell = xuanzeExcel01.Rows[xuanzeExcel01.CurrentCell.RowIndex].Cells["出厂日期"];
                            break;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("出厂日期不时日期");
                        break;

                    }

                }

                // This message shows after the loop whether it ended normally or by break.
                MessageBox.Show("校验完成");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion
        #region 保存
        /// <summary>
        /// Handles grid rows with a non-empty 商品名称. For each, it resolves the product ID, possibly
        /// creating the product, and builds a stock row in dt_data. Then it logs the table and
        /// hands it to StockHelper.ExecteSql.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                CommFun.DeleteNullRecord(dt_data);

                for (int i = 0; i < xuanzeExcel01.Rows.Count; i++)
                {
                    if ("" + xuanzeExcel01.Rows[i].Cells["商品名称"].Value == "")
                    {
                        continue;
                    }
                    string shangpinming = "" + xuanzeExcel01.Rows[i].Cells["商品名称"].Value;
                    string shangpinxinghao = "" + xuanzeExcel01.Rows[i].Cells["型号"].Value;
                    string shangpinbianhao = "" ;
                    // GetSPByMC looks the product up in the catalog table by name and model; an
                    // empty ShangPinID means no match.
                    shangpinbianhao = Stock.Class.LoadExcelData.BindData.GetSPByMC(shangpingmingchenglibiao, shangpinming, shangpinxinghao).ShangPinID;
                    if (shangpinbianhao == "")
                    {
                        // The add-product dialog opens prefilled with the row's name and model and
                        // zero prices. Only OK takes its ID; on cancel the ID stays "" and the
                        // stock row is still built.
                        Stock.Forms.添加新产品.Frm_Add_产品新增 frm_stockOrder = new Stock.Forms.添加新产品.Frm_Add_产品新增();
                        frm_stockOrder.dataSet = dataSet_sys;
                        frm_stockOrder.shangpingmingchenglibiao = shangpingmingchenglibiao;
                        frm_stockOrder.ShangPinBianHao = "";
                        frm_stockOrder.IsAutiShowForm = true;
                        frm_stockOrder.ShangPinMingCheng = shangpinming;
                        frm_stockOrder.XingHao = shangpinxinghao;
                        frm_stockOrder.ShangPinLeiBie = "";
                        frm_stockOrder.GuoBiaoFenLei = "";
                        frm_stockOrder.成本价 = 0;
                        frm_stockOrder.售价 = 0;
                        frm_stockOrder.InitData_Me();

                        if (frm_stockOrder.ShowDialog() == DialogResult.OK)
                        {
                            shangpinbianhao = "" + frm_stockOrder.ShangPinBianHao;
                            shangpingmingchenglibiao.Rows.Add(frm_stockOrder.getInfoFrom());
                            string sql_insert = "";
                            // The insert SQL is built from the whole catalog table after the new
                            // row is added, then run with no parameters.
                            sql_insert = CommFun.Insert(shangpingmingchenglibiao);
                            SqlHelper.ExecteNonQuery(CommandType.Text, sql_insert, null);
                        }
                    }
                    DataRow dr = dt_data.NewRow();

                    dr["商品编号"] = shangpinbianhao;
                    dr["商品ID"] = shangpinbianhao;
                    // The batch number is the current time to the second plus the row index padded
                    // to two digits, e.g. index 3 ends in "03". Index 120 keeps all three digits,
                    // "120".
                    dr["批次编号"] = DateTime.Now.ToString("yyyyMMddHHmmss") + i.ToString("00");
                    // This fixed warehouse value is overwritten three lines below by the grid's 仓库
                    // cell.
                    dr["仓库"] = "北京库";
                    dr["序列号"] = xuanzeExcel01.Rows[i].Cells["序列号"].Value;
                    dr["数量"] = xuanzeExcel01.Rows[i].Cells["数量"].Value;
                    dr["仓库"] = xuanzeExcel01.Rows[i].Cells["仓库"].Value;
                    dr["状态"] = xuanzeExcel01.Rows[i].Cells["状态"].Value;
                    dr["商品描述"] = xuanzeExcel01.Rows[i].Cells["商品描述"].Value;
                    dr["进货日期"] = xuanzeExcel01.Rows[i].Cells["进货日期"].Value;
                    dr["出厂日期"] = xuanzeExcel01.Rows[i].Cells["出厂日期"].Value;
                    dr["国标分类"] = xuanzeExcel01.Rows[i].Cells["国标分类"].Value;
                    dr["商品类型"] = xuanzeExcel01.Rows[i].Cells["商品类型"].Value;
                    dr["条码"] = xuanzeExcel01.Rows[i].Cells["条码"].Value;
                    dr["备注"] = xuanzeExcel01.Rows[i].Cells["备注"].Value;
                    dr["商品明称"] = shangpinming;
                    // A fresh row holds DBNull here unless the column has a default, so both
                    // prices become "0.00". 总价 then works out as 0 × 数量 = 0.
                    dr["成本价"] = dr["成本价"].ToString()== "" ? "0.00" : dr["成本价"];
                    dr["销售价"] = dr["销售价"].ToString() == "" ? "0.00" : dr["销售价"];
                    // If 数量 is empty, Convert.ToDecimal throws. The catch then skips ExecteSql,
                    // but catalog inserts and stock rows already added stay.
                    dr["总价"]= Convert.ToDecimal(dr["销售价"])* Convert.ToDecimal(dr["数量"]);
                    dr["入库方式"]= "新商品入库";
                    // The stock serial is computed from dataSet_stock before the row joins
                    // dt_data.
                    Class.LoadExcelData.LoadExcelInfo.CalculateStockSerial(dr, ref dataSet_stock);

                    dt_data.Rows.Add(dr);
                }
                FileHelper.LogHelper.WriteCommandLog("新商品入库取得的数据：\r\n" + dt_data);
                // Only after every row is built is the table handed over in one call, with false
                // as the third argument.
                StockHelper.ExecteSql(dataSet_sys, dt_data, false);
                MessageBox.Show("保存成功");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion
        /// <summary>
        /// Empties dt_data, then adds 65535 rows in which each cell holds its column index followed
        /// by its row index. For example, column 2 of row 15 gets "215".
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                dt_data.Clear();
                for (int i = 0; i < 65535; i++)
                {
                    DataRow dr = dt_data.NewRow();
                    for (int j = 0; j < dt_data.Columns.Count; j++)
                    {
                        dr[j] = j.ToString() + i.ToString();
                    }
                    dt_data.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        #region 校验数量  默认选择第一列
        #endregion

        /// <summary>
        /// Reloads the whole workbook from the path in YourName.Text each time the selected sheet
        /// changes.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FileName = YourName.Text.ToString();
                dsDataExcelAll = Frame.CommFun.ImportExcel(FileName);
                SelectSheetName = comboBox1.Text;
                if (comboBox1.Text != "" && dsDataExcelAll.Tables[comboBox1.Text] != null)
                {
                    // The table named by the selected sheet is removed. InitInterface then takes
                    // its schema from whichever table is first among those left.
                    dsDataExcelAll.Tables.Remove(dsDataExcelAll.Tables[comboBox1.Text]);
                }
                    InitInterface();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            
        }
    }
}
