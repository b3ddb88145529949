/*
 * Lets the user pick an .xls file of goods data and turns it into a DataTable, reading it either
 * as a workbook through Frame.CommFun or, as a fallback, through ReadXml_商品资料. Choosing a file
 * fills cb_ExcelWorkSheet with sheet names; if listing the sheets throws, the XML reader is tried
 * and its table is kept in _dt_XmlDataTable. ReadGoodsInfo later returns that table when it is
 * set, and otherwise queries the sheet named in the combo box. The file must therefore be chosen
 * before ReadGoodsInfo is called, and both steps read the path from txt_Excel文件路径.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic; 
using Frame;
using Common;
using Parameters;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;  

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        //表格中的商品资料数据
        DataSet _ds = null;
        //商品类型实体
        os_GoodsType _osGoodsType = null;
        //选择商品分类窗体
        FrmD_SelectGoodsType _FrmD_SelectType;

        /// <summary>
        /// Non-null only after the last chosen file could not be listed as a workbook but was read
        /// by ReadXml_商品资料; while set, ReadGoodsInfo returns it instead of querying a sheet.
        /// </summary>
        DataTable _dt_XmlDataTable = null;
        Frm_进度条 _frm_进度条;

        private System.ComponentModel.IContainer components;
        private ButtonX btn_选择Excel文件位置;
        private ButtonX btn_导入数据;
        private ComboBoxEx cb_ExcelWorkSheet;
        private System.Windows.Forms.Label label3;
        private TextBoxLine txt_Excel文件路径;
        private System.Windows.Forms.Label label4;
        private ButtonX btn_上一步;
        private ButtonX btn_下一步;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel2;
        private TabItem tabItem_第一步;
        private TabControlPanel tabControlPanel3;
        private TabItem tabItem_第二步;
        private ButtonX btn_全不选;
        private ButtonX btn_全选;
        private PanelEx panelEx1;
        private ButtonX btn_选择分类;
        private LabelX labelX4;
        private DataGridViewX dgv_Main;
        private TextBoxLine txt_合计;
        private System.Windows.Forms.Label lb_合计;
        private ButtonX btn_查看模板;
        private LabelX labelX1;
        private DataGridViewTextBoxColumn 分类编号;
        private DataGridViewTextBoxColumn 分类ID;
        private DataGridViewTextBoxColumn 商品分类;
        private DataGridViewTextBoxColumn 品名;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 售价;
        private DataGridViewTextBoxColumn 参考售价1;
        private DataGridViewTextBoxColumn 参考售价2;
        private DataGridViewTextBoxColumn 参考售价3;
        private DataGridViewTextBoxColumn 普通限价;
        private DataGridViewTextBoxColumn 商品折扣;
        private DataGridViewTextBoxColumn 最低限价;
        private DataGridViewTextBoxColumn 默认进价;
        private DataGridViewTextBoxColumn 特价;
        private DataGridViewTextBoxColumn 品牌;
        private DataGridViewTextBoxColumn 预警下限;
        private DataGridViewTextBoxColumn 商品备注;
        private DataGridViewTextBoxColumn 拼音码;
        private DataGridViewTextBoxColumn 条码;
        private DataGridViewTextBoxColumn 不计算库存;
        private DataGridViewTextBoxColumn 开启序列号;
        private DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.Label lb_商品分类提示;

        private void Frm_LoadExcel_商品资料_Load(object sender, EventArgs e)
        {
            
        }

        private void btn_选择Excel文件位置_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only .xls files are offered, one at a time.
            ofd.Filter = "Microsoft Excel工作表(*.xls)|*.xls";
            ofd.Multiselect = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The path goes into the text box first because LoadExcelTableName and
                // ReadGoodsInfo read it from there, not from the dialog.
                txt_Excel文件路径.Text = ofd.FileName;
                try
                {
                    // Any exception while listing sheets sends control to the XML fallback below.
                    cb_ExcelWorkSheet.DataSource = LoadExcelTableName();
                }
                catch (Exception ex)
                {
                    try 
                    {
                        _dt_XmlDataTable = ReadXml_商品资料(ofd.FileName);

                        // A data-bound ComboBox does not allow its Items to be edited, so
                        // DataSource is cleared before the fixed placeholder item is added.
                        cb_ExcelWorkSheet.DataSource = null;
                        cb_ExcelWorkSheet.Items.Clear();
                        cb_ExcelWorkSheet.Items.Add("请勿修改Execl模板格式");
                        cb_ExcelWorkSheet.SelectedIndex = 0;
                        // Returning here skips the error message, since the XML read succeeded.
                        return;
                    }
                    catch (Exception Exception)
                    {
                        // Both readers failed, so a table left from an earlier file is dropped and
                        // cannot be returned by ReadGoodsInfo.
                        _dt_XmlDataTable = null;
                    }

                    cb_ExcelWorkSheet.DataSource = null;
                    MessageBox.Show("请选择正确的进销存商品导入文件");
                }

            }
        }

        private ArrayList LoadExcelTableName()
        {
            ArrayList alist = new ArrayList();
            foreach (DataRow dr in Frame.CommFun.GetExcelSheetNames(txt_Excel文件路径.Text.Trim()).Rows)
            {
                // The value in the third column of each returned row becomes one combo box entry.
                alist.Add(dr[2]);
            }

            return alist;
        }

        private DataTable ReadGoodsInfo()
        {
            if (_dt_XmlDataTable != null)
            {
                // _ds receives a copy, while the method returns the field's own table.
                _ds = new DataSet();
                _ds.Tables.Add(_dt_XmlDataTable.Copy());
                return _dt_XmlDataTable;
            }

            try
            {
                // Maps each expected column header to the type that GetExcelSheetContent is given
                // for it: prices, discount and the stock warning level as Decimal, the two flag
                // columns as Int32, and the rest as String.
                Dictionary<string, Type> dic_Type = new Dictionary<string, Type>();
                dic_Type.Add("分类编号", typeof(System.String));
                dic_Type.Add("分类ID", typeof(System.String));
                dic_Type.Add("商品分类", typeof(System.String));
                dic_Type.Add("品名", typeof(System.String));
                dic_Type.Add("规格", typeof(System.String));
                dic_Type.Add("单位", typeof(System.String));
                dic_Type.Add("售价", typeof(System.Decimal));
                dic_Type.Add("参考售价1", typeof(System.Decimal));
                dic_Type.Add("参考售价2", typeof(System.Decimal));
                dic_Type.Add("参考售价3", typeof(System.Decimal));
                dic_Type.Add("普通限价", typeof(System.Decimal));
                dic_Type.Add("商品折扣", typeof(System.Decimal));
                dic_Type.Add("最低限价", typeof(System.Decimal));
                dic_Type.Add("默认进价", typeof(System.Decimal));
                dic_Type.Add("特价", typeof(System.Decimal));
                dic_Type.Add("品牌", typeof(System.String));
                dic_Type.Add("预警下限", typeof(System.Decimal));
                dic_Type.Add("商品备注", typeof(System.String));
                dic_Type.Add("拼音码", typeof(System.String));
                dic_Type.Add("条码", typeof(System.String));
                dic_Type.Add("不计算库存", typeof(System.Int32));
                dic_Type.Add("开启序列号", typeof(System.Int32));
                dic_Type.Add("商家编码", typeof(System.String));

                // For a combo box text of "Sheet1", the query is SELECT * FROM [Sheet1$].
                _ds = Frame.CommFun.GetExcelSheetContent("SELECT * FROM [" + cb_ExcelWorkSheet.Text.Trim() + "$" + "]", txt_Excel文件路径.Text.Trim(), dic_Type);

            }
            catch (Exception ex)
            {
                // Any failure while reading leaves _ds null, so the caller receives null rather
                // than an exception.
                _ds = null;
            }
            
            // Callers must check for null, which means the sheet could not be read.
            if (_ds == null)
                return null;

            // Only the first table of the result set is returned.
            return _ds.Tables[0];
        }
    }
}
