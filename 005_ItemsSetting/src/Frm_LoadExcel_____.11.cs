/*
 * Loads customer records from a file the user picks: the file is first opened as an Excel workbook
 * to list its sheets, and if that throws it is read as XML instead. The XML result is kept in
 * _dt_XmlDataTable, and ReadCustomerInfo returns that table whenever it is set; otherwise it
 * queries the sheet chosen in cb_ExcelWorkSheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar.Controls;




namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
    {
        public Frm_LoadExcel_顾客资料()
        {
            InitializeComponent();
            InitGirdTitle();
        }

        private void Frm_LoadExcel_顾客资料_Load(object sender, EventArgs e)
        {
            // Without this, binding a table would add a grid column for every data column.
            dgv_Main.AutoGenerateColumns = false;
        }

        #region 获取Excel文件中工作表的名称

        /// <summary>
        /// 载入Excel文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_选择Excel文件位置_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "请选择要载入的Xls文件";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                openFileDialog.FileName = openFileDialog.FileName;
               
                txt_Excel文件路径.Text = openFileDialog.FileName;
                try
                {
                    // LoadExcelTableName returns null when no sheet qualifies, which leaves the
                    // combo box empty.
                    cb_ExcelWorkSheet.DataSource = LoadExcelTableName();
                }
                catch (Exception)
                {
                    try
                    {
                        // Reached only when listing sheets throws; the file path becomes the combo
                        // box's single entry.
                        this._dt_XmlDataTable = ReadXml_顾客资料(openFileDialog.FileName);
                        cb_ExcelWorkSheet.DataSource = null;
                        cb_ExcelWorkSheet.Items.Clear();
                        cb_ExcelWorkSheet.Items.Add(openFileDialog.FileName);
                       
                        cb_ExcelWorkSheet.SelectedIndex = 0;
                        // Returning here skips the invalid-file message below.
                        return;
                    }
                    catch (Exception)
                    {
                        // Clearing the table makes ReadCustomerInfo fall back to the Excel query.
                        _dt_XmlDataTable = null;
                    }
                    cb_ExcelWorkSheet.DataSource = null;
                    MessageBox.Show(@"不是有效的Excel文件！");
                }
            }
        }
        /// <summary>
        /// 载入Excel表名
        /// </summary>
        /// <returns></returns>
        private ArrayList LoadExcelTableName()
        {
            ArrayList arrayList = null;
            DataTable dataTable = Frame.CommFun.GetExcelSheetNames(txt_Excel文件路径.Text);
            foreach (DataRow dr in dataTable.Rows)
            {
                //非打印工作表
                if ((!dr[2].ToString().ToUpper().EndsWith("$'")))
                {
                    if (arrayList == null)
                    {
                        arrayList = new ArrayList();
                    }
                    arrayList.Add(dr[2].ToString());

                }
            }
            return arrayList;
        }


        private DataTable ReadCustomerInfo()
        {
            if (this._dt_XmlDataTable != null)
            {
                return this._dt_XmlDataTable;
            }
            else
            {
                try
                {
                    // These four columns are requested as string from GetExcelSheetContent.
                    Dictionary<string, Type> dic = new Dictionary<string, Type>();
                    dic.Add("微信", typeof(string));
                    dic.Add("明文身份证号", typeof(string));
                    dic.Add("密文身份证号", typeof(string));
                    dic.Add("银行卡号", typeof(string));

                    // Doubling "]" keeps the name inside the brackets, so sheet "A]B" becomes
                    // "[A]]B$]".
                    _ds = CommFun.GetExcelSheetContent("SELECT * FROM [" + this.cb_ExcelWorkSheet.Text.Replace("]", "]]") + "$]", this.txt_Excel文件路径.Text, dic);
                }
                catch (Exception)
                {
                    _ds = null;
                }
                // Returns null when the query threw; otherwise the first table of the result.
                return (_ds != null ? _ds.Tables[0] : null);
            }
        }

        #endregion
    }
}
