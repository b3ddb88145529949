/*
 * A two-step wizard form that loads supplier records from a spreadsheet or an XML file and checks
 * them before import. Choosing a file fills the sheet combo box with the workbook's sheet names,
 * or, if that fails, reads the file as XML into a cached table and offers one entry, "XMLTable".
 * Moving forward reads the chosen sheet or the cached table, binds a copy to the grid, shows the
 * row count and validates the rows. Any invalid row keeps the wizard on the first step. Going back
 * resets the buttons and drops any XML cache, so the file must be chosen again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_供应商资料 : FrmBaseFrame
    {
        /// <summary>
        /// Holds the result of the last sheet query; ReadGoodsInfo sets it to null when the query
        /// throws.
        /// </summary>
        private DataSet _ds;
        /// <summary>
        /// Table read from an XML file when sheet listing failed; while non-null, ReadGoodsInfo
        /// returns it instead of querying the spreadsheet.
        /// </summary>
        private DataTable _dt_XmlDataTable;
        private Frm_进度条 _frm_进度条;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_选择Excel文件位置;
        private DevComponents.DotNetBar.ButtonX btn_导入数据;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_ExcelWorkSheet;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_Excel文件路径;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX btn_上一步;
        private DevComponents.DotNetBar.ButtonX btn_下一步;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_第一步;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem_第二步;
        private DevComponents.DotNetBar.LabelX labelX4;
        private Frame.TextBoxLine txt_合计;
        private System.Windows.Forms.Label lb_合计;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_查看模板;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初应付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初预付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已停用;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 账号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 税号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话2;

        public Frm_LoadExcel_供应商资料()
        {
            InitializeComponent();
        }

        private void Frm_LoadExcel_供应商资料_Load(object sender, EventArgs e)
        {
            // Turning off auto-generation keeps the grid to its designed columns rather than
            // adding one per column of the bound table.
            dgv_Main.AutoGenerateColumns = false;
        }

 
        private void btn_选择Excel文件位置_Click(object sender, EventArgs e)
        {
            #region 选择Excel文件位置
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Excel 文件..|*.xls;*.xlsx";
            openFile.FilterIndex = 1;
            openFile.Multiselect = false;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                txt_Excel文件路径.Text = openFile.FileName;
                // Any exception from listing sheets is taken to mean the file is not a workbook,
                // and the XML reader is tried next.
                try
                {
                    //加载Excel里所需要的表名
                    cb_ExcelWorkSheet.DataSource = LoadExcelTableName();
                }
                catch (Exception)
                {
                    try
                    {
                        // On success the combo box is unbound and given the single item XMLTable,
                        // so the SelectedIndex check in Check_ExcelFile passes; the return skips
                        // the format error message below.
                        _dt_XmlDataTable = ReadXml_供应商资料(openFile.FileName);
                        cb_ExcelWorkSheet.DataSource = null;
                        cb_ExcelWorkSheet.Items.Clear();
                        cb_ExcelWorkSheet.Items.Add("XMLTable");
                        cb_ExcelWorkSheet.SelectedIndex = 0;
                        return;
                    }
                    catch (Exception)
                    {
                        // Both readers failed, so the cache is cleared to keep a table from an
                        // earlier file from being used for this one.
                        _dt_XmlDataTable = null;
                    }
                    cb_ExcelWorkSheet.DataSource = null;
                    MessageBoxEx.Show("文件格式不正确!");
                }
            }
            return;
            #endregion
        }

        /// <summary>
        /// Builds the combo box source from the third column (index 2) of each row of the table
        /// returned by GetExcelSheetNames; exceptions are not caught here and reach the caller's
        /// XML fallback.
        /// </summary>
        private ArrayList LoadExcelTableName()
        {
            #region 读取Excel里的所有Sheet
            var list = new ArrayList();
            //读取Excel里的所有Sheet
            var dataTableCollection =
                Frame.CommFun.GetExcelSheetNames(txt_Excel文件路径.Text);
            foreach (DataRow dataRow in dataTableCollection.Rows)
            {
                list.Add(dataRow[2]);
            }
            return list;
            #endregion
        }

        /// 读取相关数据表
        // ReSharper disable once InconsistentNaming
        private DataTable ReadGoodsInfo()
        {
            // The cached XML table is returned as is; Check_ExcelFile makes the copy that the grid
            // binds to.
            if (_dt_XmlDataTable != null) return _dt_XmlDataTable;
            try
            {
                // Both opening-balance columns are requested as decimal through the conversion map
                // passed to GetExcelSheetContent.
                var converTypeDic = new Dictionary<string, Type> {{@"期初应付额", typeof (decimal)}};
                converTypeDic.Add("期初预付额", typeof(decimal));
                // The sheet name is wrapped as a bracketed table name with a trailing dollar sign,
                // e.g. Sheet1 gives select * from [Sheet1$].
                _ds = CommFun.GetExcelSheetContent(@"select * from [" + cb_ExcelWorkSheet.Text + @"$]",
                    txt_Excel文件路径.Text, converTypeDic);
            }
            catch (Exception)
            {
                // Any read failure yields null, which leaves the grid empty and the total text
                // blank.
                _ds = null;
            }
            if (_ds == null) return null;
            return (DataTable) _ds.Tables[0];
        }

        /// 检查表格数据格式
        // ReSharper disable once InconsistentNaming
        private bool Check_ExcelFile()
        {
            DataTable dt_ExcelData;
            string strErrorMessage;

            #region 检查 工作页 是否正确
            // Checks run only when leaving the first tab; from any other tab the caller may
            // proceed at once.
            if (tabControl1.SelectedTab != tabItem_第一步)
                return true;
            if (!File.Exists(txt_Excel文件路径.Text))
            {
                MessageBoxEx.Show("无Excel文件可供读取");
                return false;
            }
            // Catches a file whose sheet list is empty or in which nothing is selected.
            if (cb_ExcelWorkSheet.SelectedIndex < 0)
            {
                MessageBoxEx.Show("无Excel文件可供读取");
                return false;
            }
            #endregion

            #region 检查 导入数据
            // The grid is bound to a copy, so edits in the grid do not change the cached XML table
            // or the table in _ds.
            dt_ExcelData = ReadGoodsInfo();
            if (dt_ExcelData != null)
                dt_ExcelData = dt_ExcelData.Copy();
            dgv_Main.DataSource = dt_ExcelData;
            if (dt_ExcelData == null)
                txt_合计.Text = "";
            else
                txt_合计.Text = "共计：" + dt_ExcelData.Rows.Count.ToString();
            #endregion

            #region 检查:进行 合法性验证
            strErrorMessage = "";
            // Rows are checked one at a time, and the first row with any error stops the loop, so
            // the message lists only that row's problems.
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                DataGridViewCellCollection cells = dgv_Main.Rows[i].Cells;
                // Moving the current cell to the row's name selects the offending row while the
                // message box is shown.
                dgv_Main.CurrentCell = cells["名称"];

                //名称
                if (cells["名称"].Value == null || cells["名称"].Value.ToString() == "")
                    strErrorMessage += "3、[名称]为空\r\n";

                //期初应付额
                if (cells["期初应付额"].Value != null
                    && cells["期初应付额"].Value.ToString() != ""
                    && !Microsoft.VisualBasic.Information.IsNumeric(cells["期初应付额"].Value.ToString()))
                    strErrorMessage += "4、[期初应付额]不是数字\r\n";

                //期初预付额
                if (cells["期初预付额"].Value != null
                    && cells["期初预付额"].Value.ToString() != ""
                    && !Microsoft.VisualBasic.Information.IsNumeric(cells["期初预付额"].Value.ToString()))
                    strErrorMessage += "5、[期初预付额]不是数字\r\n";

                // Empty balances pass; only non-empty text that IsNumeric rejects is flagged, e.g.
                // "12.5" passes but "abc" fails.
                if (strErrorMessage != "")
                {
                    MessageBoxEx.Show("Excel数据有误：\r\n" + strErrorMessage + "请修改后重新导入！");
                    return false;
                }
            }
            #endregion

            return true;

        }

        /// <summary>
        /// Validation runs before any tab change; a failed check leaves the tab and all buttons as
        /// they were.
        /// </summary>
        private void btn_下一步_Click(object sender, EventArgs e)
        {
            if (!Check_ExcelFile())
                return;

            // Already on the last tab, so the tab stays put and only Next is disabled.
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

            // Import is enabled only while the last tab is selected.
            if (tabControl1.SelectedTabIndex == tabControl1.Tabs.Count - 1)
            {
                btn_下一步.Enabled = false;
                btn_导入数据.Enabled = true;
            }
            else
                btn_导入数据.Enabled = false;

            // The row total set by Check_ExcelFile becomes visible once the wizard moves forward.
            txt_合计.Visible = lb_合计.Visible = true;
        }

        private void btn_上一步_Click(object sender, EventArgs e)
        {
            // Back at the first tab cannot move further, so it disables itself.
            if (tabControl1.SelectedTabIndex > 0)
                tabControl1.SelectedTabIndex = tabControl1.SelectedTabIndex - 1;
            else
                btn_上一步.Enabled = false;
            btn_下一步.Enabled = true;

            if (tabControl1.SelectedTabIndex == 0)
                btn_上一步.Enabled = false;
            btn_导入数据.Enabled = false;
            txt_合计.Visible = lb_合计.Visible = false;

            // With an XML source the path, combo box and cache are cleared together, so the file
            // must be chosen again; a workbook's sheet choice is kept and reread on the next Next.
            if (_dt_XmlDataTable != null)
            {
                cb_ExcelWorkSheet.DataSource = null;
                cb_ExcelWorkSheet.Items.Clear();
                txt_Excel文件路径.Text = "";
                _dt_XmlDataTable = null;
            }
        }
    }
}
