/*
 * Runs a two-step wizard that imports goods for a sales order from an .xls worksheet. Choosing a
 * file fills the sheet combo box. Pressing next on the first tab reads the chosen sheet into _dt
 * and moves to the second tab, where dgv_Main lists rows with a match status and a goods ID.
 * Pressing import turns each matched row that has a positive ID and resolves through
 * biz_Goods.Query_oByID into an o_Zhang_Out_Order with quantity and price, stores them in
 * _oZhangOutOrders and closes the form. Change_面板 keeps the back, next and import buttons in step
 * with the selected tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using System.Data.OleDb;
using Parameters;
using RightManage;
using Common;
using System.Collections;


namespace Stock
{
    public partial class Frm_LoadExcel_销售订单商品导入 : FrmBaseFrame
    {

        /// <summary>
        /// Result of the import. It is assigned only when at least one line was built; otherwise it
        /// keeps its earlier value, which is null if it was never set.
        /// </summary>
        public o_Zhang_Out_Order[] _oZhangOutOrders;
        /// <summary>
        /// Comma-separated list of column names that Check_Excel文件中的字段 looks for in _dt; it starts
        /// as an empty string.
        /// </summary>
        public string _匹配方式;

        private DataSet _ds;
        /// <summary>
        /// Sheet contents read by Check_ExcelFile; each successful next click from the first tab
        /// replaces them.
        /// </summary>
        private DataTable _dt;
        private int _int_无匹配数;
        private int _int_多匹配数;
        /// <summary>
        /// Number of matched rows. The import click refuses to run while it is zero or below and
        /// shows it in the confirmation prompt.
        /// </summary>
        private int _int_匹配数;
        private Frame.Frm_进度条 _frm_进度条;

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
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_查看模板;
        private System.Windows.Forms.Panel panel_匹配商品;
        private Frame.TextNumBox txt_匹配方式;
        private System.Windows.Forms.Label lb_匹配商品方式;
        private DevComponents.DotNetBar.ButtonX btn_开始匹配;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private System.Windows.Forms.Label lb_提示1;
        private DevComponents.DotNetBar.ButtonX btn_导入说明;
        private System.Windows.Forms.Label lb_提示2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 匹配;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;

        public Frm_LoadExcel_销售订单商品导入()
        {
            InitializeComponent();
            _匹配方式 = "";
        }

        private void Frm_LoadExcel_商品资料_Load(object sender, EventArgs e)
        {
            // With the grid's new-row placeholder turned off, every entry of dgv_Main.Rows is a
            // real row for the import loop to read.
            dgv_Main.AllowUserToAddRows = false;
        }

        private void btn_选择Excel文件位置_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofb = new OpenFileDialog();
            ofb.Filter = "Microsoft Excel 工作表(*.xls)|*.xls";
            ofb.Title = "打开要导入商品的文件位置";
            ofb.FilterIndex = 1;
            ofb.RestoreDirectory = false;
            // The path changes only on OK; cancelling keeps the previous path and sheet list.
            if (ofb.ShowDialog() == DialogResult.OK)
            {
                txt_Excel文件路径.Text = ofb.FileName;

                //读物所有的SheetName
                try
                {
                    // Any failure while reading the sheet names of the chosen file lands in the
                    // catch below.
                    cb_ExcelWorkSheet.DataSource = LoadExcelTableName();
                }
                catch (Exception)
                {
                    // Clearing the data source leaves no sheet selected, so Check_ExcelFile stops
                    // at its sheet check until a readable file is chosen.
                    cb_ExcelWorkSheet.DataSource = null;
                    MessageBox.Show("您选择的文件有问题，无法被读取，如果想继续，请您先手动点击【关闭】按钮关闭excel。");
                }
            }
        }

        /// <summary>
        /// 获取Excel文件中所有表的名称
        /// </summary>
        /// <returns></returns>
        private ArrayList LoadExcelTableName()
        {
            // One entry per row of the table from CommFun.GetExcelSheetNames, taking its third
            // column (index 2) as the name; an empty table gives an empty list.
            ArrayList arrayList = new ArrayList();
            foreach (DataRow row in Frame.CommFun.GetExcelSheetNames(txt_Excel文件路径.Text).Rows)
            {
                arrayList.Add(row[2]);
            }
            return arrayList;
        }






        #region  读取excel文件 商品信息

        /// <summary>
        /// 读取指定的excel文件
        /// </summary>
        /// <returns></returns>
        private DataSet ReadGoodsInfo()
        {
            // Map from column name to type, passed to GetExcelSheetContent with the query; here
            // 数量, 单价 and 金额 are given as decimal.
            Dictionary<string, System.Type> DicTypes = new Dictionary<string, System.Type>();
            DicTypes.Add("数量", System.Type.GetType("System.Decimal"));
            DicTypes.Add("单价", System.Type.GetType("System.Decimal"));
            DicTypes.Add("金额", System.Type.GetType("System.Decimal"));
            // The sheet name goes inside square brackets in the query. 单位, 分类 and 备注 are not read
            // from the sheet but produced as empty-string columns.
            return CommFun.GetExcelSheetContent(@"select 品名,条码,品牌,商家编码,规格,'' as 单位,'' as 分类,'' as 备注 from [" + cb_ExcelWorkSheet.Text + "]", txt_Excel文件路径.Text, DicTypes);
        }

        #endregion


        #region 检测Excel文件中的字段格式是否
        private bool Check_ExcelFile()
        {
            // Validation and reading happen only while the first tab is selected; from any other
            // tab the method returns true without touching _dt.
            if (this.tabControl1.SelectedTab == this.tabItem_第一步)
            {
                if (string.IsNullOrEmpty(txt_Excel文件路径.Text))
                {
                    MessageBox.Show("请先指定导入的Excel文件!");
                    return false;
                }
                if (cb_ExcelWorkSheet.SelectedIndex < 0)
                {
                    MessageBox.Show("请先选择要导入的Sheet!");
                    return false;
                }
                // _dt is read again on every successful check, so going back and pressing next
                // again picks up a different file or sheet.
                _dt = ReadGoodsInfo().Tables[0];


                return true;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Returns the names in _匹配方式 that match no _dt column name exactly, joined by commas, or
        /// an empty string when all are present. Example: with "条码,型号" and columns 品名,条码,… only 型号
        /// is missing, so str becomes "型号," and the trailing comma is cut to give "型号". An empty
        /// _匹配方式 splits into one empty name, yields ",", and trims to "".
        /// </summary>
        private string Check_Excel文件中的字段()
        {
            string str = "";
            bool bool_确认有此列 = false;

            #region [判断 商品匹配方式 中设置的字段 是否在Excel中都有]
            string[] ls_a = _匹配方式.Split(',');
            for (int i = 0; i < ls_a.Length; i++)
            {
                bool_确认有此列 = false;

                // The comparison is exact and case-sensitive, scanning the columns until the first
                // hit.
                for (int j = 0; j < _dt.Columns.Count; j++)
                {
                    if (ls_a[i] == _dt.Columns[j].ColumnName)
                    {
                        bool_确认有此列 = true;
                        break;
                    }
                }
                if (bool_确认有此列 == false)
                {
                    str = str + "" + ls_a[i] + ",";
                }
            }

            if (string.IsNullOrEmpty(str) == false)
            {
                str = str.Substring(0, str.Length - 1);
            }
            #endregion

            return str;
        }
        #endregion


        #region [下一步 & 上一步 & 导入数据]
        private void btn_下一步_Click(object sender, EventArgs e)
        {
            // The wizard stays on the current tab when the file or sheet is missing; a passing
            // check has already loaded _dt.
            if (this.Check_ExcelFile() == false)
            {
                return;
            }

            txt_匹配方式.Text = string.Format("商品匹配方式", "当前：", "当前：", "").Replace("无", "");
            Change_面板(true);
        }

        private void btn_上一步_Click(object sender, EventArgs e)
        {
            Change_面板(false);
        }

        /// <summary>
        /// Moves one tab forward or back and sets the buttons. With two tabs, next from tab 0
        /// selects tab 1, enables back, disables next and enables import; back from tab 1 selects
        /// tab 0, enables next and disables back and import.
        /// </summary>
        private void Change_面板(bool isNext)
        {
            if (isNext == true)//下一步
            {
                if (this.tabControl1.SelectedTabIndex < this.tabControl1.Tabs.Count - 1)
                {
                    this.tabControl1.SelectedTabIndex = this.tabControl1.SelectedTabIndex + 1;
                    this.btn_上一步.Enabled = true;
                }
                else
                {
                    this.btn_上一步.Enabled = true;
                    this.btn_下一步.Enabled = false;
                }
                // Import is enabled only on the last tab, so it cannot run before the match step
                // has been reached.
                if (this.tabControl1.SelectedTabIndex == this.tabControl1.Tabs.Count - 1)
                {
                    this.btn_下一步.Enabled = false;
                    this.btn_导入数据.Enabled = true;
                }
                else
                {
                    this.btn_导入数据.Enabled = false;
                }
            }
            else//上一步
            {
                if (this.tabControl1.SelectedTabIndex > 0)
                {
                    this.tabControl1.SelectedTabIndex = this.tabControl1.SelectedTabIndex - 1;
                    this.btn_下一步.Enabled = true;
                }
                else
                {
                    this.btn_上一步.Enabled = false;
                    this.btn_下一步.Enabled = true;
                }
                if (this.tabControl1.SelectedTabIndex == 0)
                {
                    this.btn_上一步.Enabled = false;
                }
                // Every backward move disables import, since only a forward move onto the last tab
                // enables it.
                this.btn_导入数据.Enabled = false;
            }
        }


       
        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            if (_int_匹配数 <= 0)
            {
                MessageBox.Show("没有可以导入的商品！");
                return;
            }

            string str;
            str = "共查询到：" + _int_匹配数 + "笔商品，是否确认添加至单据中！";

            if (MessageBox.Show(str, "操作提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            // The progress form stays on screen during the row loop and is closed before this form
            // closes.
            _frm_进度条 = new Frame.Frm_进度条();
            this._frm_进度条.Show();
            this._frm_进度条.Refresh();

            //先读取此文档中的商品列表
            List<o_Zhang_Out_Order> list = new List<o_Zhang_Out_Order>();
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                // Rows whose match status is "无匹配" produce no order line.
                if (this.dgv_Main.Rows[i].Cells["匹配"].Value.ToString() == "无匹配")
                {
                    continue;
                }

                // Convert.ToInt32 turns a null cell into 0, so rows without an ID fall into the id
                // < 1 skip below.
                int id = Convert.ToInt32(this.dgv_Main.Rows[i].Cells["商品ID"].Value);
                if (id < 1)
                {
                    continue;
                }

                // Each remaining row costs one lookup; rows whose ID does not resolve to goods are
                // dropped without notice.
                o_Goods gi = biz_Goods.Query_oByID(id.ToString());
                if (gi != null)
                {
                    o_Zhang_Out_Order od1 = new o_Zhang_Out_Order();
                    od1.商品ID = gi.商品ID;
                    // Quantity comes from the 数量 cell and the 单价 cell becomes the line's 售价;
                    // Convert.ToDecimal turns a null cell into 0.
                    od1.数量 = Convert.ToDecimal(this.dgv_Main.Rows[i].Cells["数量"].Value);
                    od1.售价 = Convert.ToDecimal(this.dgv_Main.Rows[i].Cells["单价"].Value);

                    list.Add(od1);
                }
            }

            // With no lines built, _oZhangOutOrders is left unchanged rather than set to an empty
            // array.
            if (list.Count > 0)
            {
                _oZhangOutOrders = list.ToArray();
            }

            if (this._frm_进度条 != null)
            {
                this._frm_进度条.Close();
                _frm_进度条 = null;
            }

            // After a confirmed import the form closes whether or not any line was built.
            this.Close();
        }
        #endregion


    }
}
