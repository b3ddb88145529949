/*
 * Loads goods rows from a chosen Excel worksheet into dgv_Main and checks them row by row. The
 * user picks an .xls file, and its sheet names fill cb_ExcelWorkSheet. Check_ExcelFile then reads
 * the selected sheet through ReadGoodsInfo, copies every cell into an all-string table, binds that
 * table to the grid and runs per-column checks. It stops at the first row with any problem and
 * shows one message. The mode field set in the constructor only affects the caption chosen on
 * load.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Common;
using RightManage;
using Parameters;
using Finance;

namespace Stock
{
    public partial class Frm_LoadExcel_新商品入库 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public Frm_LoadExcel_新商品入库()
        {
            // The mode is set before InitializeComponent runs. With this value, the caption branch
            // in the Load handler is not taken.
            _enum_库存初始化方式 = Parameters.Enum_库存初始化方式.半成品初始化库存;
            InitializeComponent();
        }

        #region 界面基本操作

        private void Frm_LoadExcel_商品资料_Load(object sender, EventArgs e)
        {
            // The grid is made editable when the form loads.
            dgv_Main.ReadOnly = false;

            // Only the 商品库存初始化全部商品 mode replaces the caption. Any other mode keeps the caption set
            // in the designer.
            if (_enum_库存初始化方式 == Parameters.Enum_库存初始化方式.商品库存初始化全部商品)
            {
                lb_Caption.Text = "库存初始化";
            }
        }

        #endregion

        #region 取按钮操作
        /// <summary>
        /// 选择Excel文件并读取工作簿名称
        /// </summary>
        private void btn_选择Excel文件位置_Click(object sender, EventArgs e)
        {
            OpenFileDialog opfile = new OpenFileDialog();
            opfile.Filter = "EXCEL(*.xls)|*.xls|All Files(*.*)|*.*";
            // FilterIndex is 1-based, so 1 preselects the "*.xls" entry of the filter above.
            opfile.FilterIndex = 1;
            if (opfile.ShowDialog() == DialogResult.OK)
            {
                txt_Excel文件路径.Text = opfile.FileName;
                try
                {
                    // Any exception while reading sheet names clears the combo box and shows a
                    // message. The path text box still holds the chosen file name.
                    cb_ExcelWorkSheet.DataSource = LoadExcelTableName();
                }
                catch (Exception)
                {
                    cb_ExcelWorkSheet.DataSource = null;
                    MessageBox.Show("选择的Excel文件不合法!");
                }
            }
        }

        /// <summary>
        /// 读取Excel工作簿名称
        /// </summary>
        /// <returns></returns>
        private ArrayList LoadExcelTableName()
        {
            ArrayList _arr = new ArrayList();

            // The combo box lists column index 2 (the third column) of each row returned for the
            // file.
            foreach (DataRow _row in Frame.CommFun.GetExcelSheetNames(txt_Excel文件路径.Text).Rows)
            {
                _arr.Add(_row[2]);
            }

            return _arr;
        }
        #endregion

        #region 核心代码
        /// <summary>
        /// 读取 Excel所有内容
        /// </summary>
        /// <returns></returns>
        private DataSet ReadGoodsInfo()
        {
            // The ten expected columns are all mapped to string. The map goes to
            // GetExcelSheetContent together with the query.
            Dictionary<string, Type> _DIC = new Dictionary<string, Type>();
            _DIC.Add("商品编码", typeof(string));
            _DIC.Add("商品条码", typeof(string));
            _DIC.Add("规格型号", typeof(string));
            _DIC.Add("商品名称", typeof(string));
            _DIC.Add("单位", typeof(string));
            _DIC.Add("包装比例", typeof(string));
            _DIC.Add("大包装单位", typeof(string));
            _DIC.Add("采购价", typeof(string));
            _DIC.Add("零售价", typeof(string));
            _DIC.Add("商品类型", typeof(string));

            // Each "]" in the sheet name is doubled so the bracketed name stays one identifier,
            // and "$" is appended. For example, a sheet "A]B" gives "select * from [A]]B$]".
            return Frame.CommFun.GetExcelSheetContent("select * from [" + cb_ExcelWorkSheet.Text.Replace("]", "]]") + "$]", txt_Excel文件路径.Text, _DIC);
        }
        #endregion

        #region 执行保存的时候的防错

        /// <summary>
        /// 内容检测
        /// </summary>
        /// <returns></returns>
        private bool Check_ExcelFile()
        {
            string _str检测结果 = "";
            // Checks run only while the first tab is selected. On any other tab the method skips
            // them and returns true.
            if (tabControl1.SelectedTab == tabItem_第一步)
            {
                if (Frame.CommFun.IsNul(txt_Excel文件路径.Text))
                {
                    MessageBox.Show("未选择文件");
                    return false;
                }
                if (cb_ExcelWorkSheet.SelectedIndex < 0)
                {
                    MessageBox.Show("未选择工作簿");
                    return false;
                }

                // Only the first table of the returned DataSet is used.
                DataTable dt = ReadGoodsInfo().Tables[0];
                DataTable _dt文本 = new DataTable();
                // The new table keeps the same column names but forces every column to string.
                // Each cell is stored via ToString(), so DBNull cells become "".
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    DataColumn _col = new DataColumn();
                    _col.ColumnName = dt.Columns[i].ColumnName;
                    _col.DataType = typeof(string);
                    _dt文本.Columns.Add(_col);
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow _row = _dt文本.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        _row[dt.Columns[j].ColumnName] = dt.Rows[i][j].ToString();
                    }
                    _dt文本.Rows.Add(_row);
                }
                dt = _dt文本;
                dt = (DataTable)dt.Copy();
                dgv_Main.DataSource = dt;

                for (int i = 0; i < dgv_Main.Rows.Count; i++)
                {
                    // Moving CurrentCell selects the row being checked, so that row is highlighted
                    // when a message appears. The grid must have a "序号" column or this indexing
                    // throws.
                    dgv_Main.CurrentCell = dgv_Main.Rows[i].Cells["序号"];

                    if (dgv_Main.Rows[i].Cells["序号"].Value == null || dgv_Main.Rows[i].Cells["序号"].Value.ToString().Equals(""))
                    {
                        _str检测结果 += "序号中不许为空,";
                    }
                    if (dgv_Main.Rows[i].Cells["品名"].Value == null || dgv_Main.Rows[i].Cells["品名"].Value.ToString().Equals(""))
                    {
                        _str检测结果 += "品名中不许为空,";
                    }

                    string _b_里面有填值 = "";

                    // 商品编码 and 商品条码 are passed false, so they must be filled and numeric. The six
                    // columns checked after them accept blanks, but any filled value must pass
                    // IsNumber.
                    _b_里面有填值 = check_dgv_数字值格式检测(i, "商品编码", false);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "商品条码", false);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "包装比例", true);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "大包装单位", true);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "采购价", true);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "零售价", true);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "商品名称", true);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    _b_里面有填值 = check_dgv_数字值格式检测(i, "单位", true);
                    if (!_b_里面有填值.Equals(""))
                    {
                        _str检测结果 += _b_里面有填值;
                    }

                    // Messages collect per row. The first row that has any message ends the loop
                    // and returns false. For example, a row with 序号 "3" and a blank 商品编码 shows
                    // "读取明细发生错误:3行,商品编码中不许为空值,".
                    if (!_str检测结果.Equals(""))
                    {
                        string aaa = "";
                        // When 序号 itself is blank its value cannot be quoted, so the message
                        // leaves out the row label.
                        if (_str检测结果.IndexOf("序号") > -1)
                        {
                            aaa = "读取明细发生错误:" + _str检测结果;
                        }
                        else
                        {
                            aaa = "读取明细发生错误:" + dgv_Main.Rows[i].Cells["序号"].Value.ToString() + "行," + _str检测结果;
                        }
                        MessageBox.Show(aaa);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检测是否能转为数字格式
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="fieldName"></param>
        /// <param name="is_允许不填">如果为true 则表示不填也通过</param>
        /// <returns></returns>
        private string check_dgv_数字值格式检测(int rowIndex, string fieldName, bool is_允许不填)
        {
            // Both null and "" count as blank. The method returns "" when the cell passes and
            // returns a comma-terminated message when it fails.
            if (dgv_Main.Rows[rowIndex].Cells[fieldName].Value != null && !(dgv_Main.Rows[rowIndex].Cells[fieldName].Value.ToString().Equals("")))
            {
                if (!IsNumber(dgv_Main.Rows[rowIndex].Cells[fieldName].Value.ToString()))
                {
                    return fieldName + "中不为数字类型,";
                }
            }
            else
            {
                if (!is_允许不填)
                {
                    return fieldName + "中不许为空值,";
                }
            }

            return "";
        }
        #endregion
    }
}
