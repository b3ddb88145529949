/*
 * Drives a tabbed wizard that loads purchase goods rows from an .xls workbook. Picking a file
 * fills the sheet combo with that workbook's sheet names. On Next, Check_ExcelFile validates the
 * first tab and reads the chosen sheet into _dt, and Change_面板 then moves between tabs and sets
 * which of Previous, Next and Import are enabled. Check_Excel文件中的字段 reads _dt, so it depends on
 * Next having loaded it first.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections.Generic;

using Common;
using RightManage;
using Frame;

namespace Stock
{
    public partial class Frm_LoadExcel_采购入库商品导入 : Frame.FrmBaseFrame
    {
        public Frm_LoadExcel_采购入库商品导入()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns off the grid's blank new-row line, so the grid shows only rows supplied to it.
        /// </summary>
        private void Frm_LoadExcel_商品资料_Load(object sender, EventArgs e)
        {
            //不允许排序
            this.dgv_Main.AllowUserToAddRows = false;
        }



        /// <summary>
        /// 打开文件选择框
        /// </summary>
        private void btn_选择Excel文件位置_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog;

            // The dialog allows only one file and offers only the .xls filter.
            fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件(*.xls)|*.xls";           //过滤器
            fileDialog.FilterIndex = 1;
            fileDialog.Multiselect = false;                         //设置文件是否多选

            //是否选择了文件
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelling leaves the path box and the sheet list unchanged.
                return;
            }

            txt_Excel文件路径.Text = fileDialog.FileName;

            // If reading the sheet names fails, the combo is cleared so a list from an earlier
            // file is not left behind.
            try
            {
                cb_ExcelWorkSheet.DataSource = LoadExcelTableName();
            }
            catch (Exception)
            {
                cb_ExcelWorkSheet.DataSource = null;
                ShowErr("载入Excel表名错误,请检查\"Excel路径\"");
            }
        }


        /// <summary>
        /// 加载Excel表名
        /// </summary>
        /// <returns></returns>
        private ArrayList LoadExcelTableName()
        {
            // Reads column 2 of each row returned for the workbook. Names without "$" are skipped,
            // and so are filter-range entries. For example, "Sheet1$" is kept and
            // "Sheet1$_xlnm#_FilterDatabase" is dropped. The list is empty when nothing qualifies.
            ArrayList arrTable = new ArrayList();

            foreach (DataRow row in Frame.CommFun.GetExcelSheetNames(txt_Excel文件路径.Text).Rows)
            {
                //剔除本页中链接sheet名称
                if (row[2].ToString().IndexOf("_xlnm#_FilterDatabase") >= 0 ||
                    row[2].ToString().IndexOf("$") < 0)
                {
                    continue;
                }

                arrTable.Add(row[2]);
            }

            return arrTable;
        }

        /// <summary>
        /// 读取工作簿商品内容
        /// </summary>
        private DataSet ReadGoodsInfo()
        {
            //设置为指定的列类型,如果不指定,默认会将所有列识别为字符型
            Dictionary<string, Type> colType = new Dictionary<string, Type>();
            // Every listed header, including the single-space key, is mapped to String.
            colType.Add("国际条码", typeof(System.String));             //国际条码
            colType.Add("商品编号", typeof(System.String));             //商品编码
            colType.Add("商品名称", typeof(System.String));             //商品名称
            colType.Add("商品类型", typeof(System.String));             //商品类型
            colType.Add("店铺名称", typeof(System.String));             //店铺名称
            colType.Add("采购数量", typeof(System.String));       //采购数量
            colType.Add("采购价格", typeof(System.String));       //采购价格
            colType.Add("附加金额", typeof(System.String));       //附加金额
            colType.Add(" ", typeof(System.String));             //其他

            // The selected sheet name is wrapped in brackets to form the query. Callers use only
            // the first table of the result.
            return Frame.CommFun.GetExcelSheetContent("select * from [" + cb_ExcelWorkSheet.Text + "]", txt_Excel文件路径.Text, colType);
        }



        /// <summary>
        /// 检查Excel文件信息
        /// </summary>
        /// <returns></returns>
        private bool Check_ExcelFile()
        {
            // Validation runs only while the first tab is selected, and any other tab passes. A
            // null str means no error. On success, _dt is refilled from the sheet each time, and
            // read exceptions are not caught here.
            string str = null;

            if (tabControl1.SelectedTab == tabItem_第一步)
            {
                if (this.txt_Excel文件路径.Text.Trim().Equals(""))
                {
                    str = "请选择需要上传的文件";
                }
                else
                {
                    if (this.cb_ExcelWorkSheet.SelectedIndex < 0)
                    {
                        str = "请选择Excel表名";
                    }
                    else
                    {
                        this._dt = this.ReadGoodsInfo().Tables[0];
                    }
                }

                if (str != null)
                {
                    ShowErr(str);
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 检查Excel文件中的字段
        ///     检查上传自定义的抬头是否已经存在
        /// </summary>
        /// <returns></returns>
        private string Check_Excel文件中的字段()
        {
            // Returns the names from the match box that have no exactly equal, case-sensitive
            // column in _dt. Each name is followed by a comma. For example, "A,B" against the
            // columns {A} gives "B,". The result is an empty string when every name matches. Only
            // trailing whitespace is trimmed from the whole text.
            string[] strArr = txt_匹配方式.Text.TrimEnd().Split(',');

            string str_img = "";
            bool isPass = false;

            for (int i = 0; i < strArr.Length; i++)
            {
                for (int j = 0; j < this._dt.Columns.Count; j++)
                {
                    //找到要匹配的字段
                    if (strArr[i].Equals(_dt.Columns[j].ColumnName))
                    {
                        isPass = true;
                        break;
                    }

                    isPass = false;
                }


                if (!isPass)
                {
                    str_img += strArr[i] + ",";
                }
            }

            return str_img;

        }


        /// <summary>
        /// 下一步
        /// </summary>
        private void btn_下一步_Click(object sender, EventArgs e)
        {
            if (Check_ExcelFile())
            {
                // For this type, two fixed parenthesised suffixes are removed from the match text
                // before the panel advances.
                if (_PiaoType == "employee")
                {
                    txt_匹配方式.Text = txt_匹配方式.Text.Replace("(20130304)", "").Replace("(20130306)", "");
                }
                Change_面板(true);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void btn_上一步_Click(object sender, EventArgs e)
        {
            Change_面板(false);
        }


        /// <summary>
        /// 执行当前面板的对应操作
        /// </summary>
        /// <param name="isNext">【true】下一步；【false】上一部</param>
        private void Change_面板(bool isNext)
        {
            // Forward moves one tab unless already on the last. Reaching the last tab disables
            // Next and enables Import. Backward never enables Import. Example with two tabs
            // (lastIndex 1): Next from tab 0 selects tab 1 and enables Previous and Import.
            // Previous then returns to tab 0, enables Next and disables Previous and Import.
            int lastIndex = tabControl1.Tabs.Count - 1;

            if (isNext)
            {
                if (tabControl1.SelectedTabIndex < lastIndex)
                {
                    tabControl1.SelectedTabIndex += 1;
                    //打开上一步按钮
                    this.btn_上一步.Enabled = true;
                }
                else
                {
                    this.btn_上一步.Enabled = true;
                    this.btn_下一步.Enabled = false;
                }

                if (tabControl1.SelectedTabIndex == lastIndex)
                {
                    //最后一个tabItem选中时，关闭下一步按钮，打开导入按钮
                    this.btn_下一步.Enabled = false;
                    this.btn_导入数据.Enabled = true;
                }
                else
                {
                    this.btn_导入数据.Enabled = false;
                }
            }
            else
            {
                if (tabControl1.SelectedTabIndex > 0)
                {
                    tabControl1.SelectedTabIndex -= 1;
                    this.btn_下一步.Enabled = true;
                }
                else
                {
                    //关闭上一步按钮
                    this.btn_上一步.Enabled = false;
                    this.btn_下一步.Enabled = true;
                }

                // Previous is disabled whenever the first tab ends up selected, even after moving
                // back from a later tab.
                if (tabControl1.SelectedTabIndex == 0)
                {
                    //关闭上一步按钮
                    this.btn_上一步.Enabled = false;
                }

                this.btn_导入数据.Enabled = false;
            }
        }

    }
}
