/*
 * Validates and prepares customer records for import on a customer-data load form. The check
 * method compares each grid row with the customer table from the database and with the other grid
 * rows: a barcode already in the system or repeated in the grid blocks the import, and repeated
 * customer names only ask the user to confirm. The XML reader turns a spreadsheet saved as
 * separate Cell and Data elements into a table, using the first sheet row as column headers. The
 * template button opens the bundled template file.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Parameters;
using Frame;
using Common;


namespace ItemsSetting
{
    /// <summary>
    /// 通用窗体
    /// </summary>
    public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
    {
        /// <summary>
        /// 检核条码唯一性及名称重复
        /// </summary>
        /// <returns></returns>
        private bool Check_条码唯一性及名称重复()
        {
            Dictionary<string, string> dic_Code = null;
            Dictionary<string, string> dic_Name = null;
            //系统名称重复检核
            DataTable dt_Data = null;

            //检核条码是否重复
            string str_Code = "";
            //系统中已存在的条码
            string str_Msg_系统 = "";
            //检核信息
            string str_Msg = "";
            //名称重复的笔数
            int i_重复 = 0;

            // If SelectAll returns null, dt_Data stays null and every database lookup below is
            // skipped, and so is the name-duplicate counting.
            DataSet ds_Data = new db_Customer().SelectAll();
            if (ds_Data != null)
                dt_Data = ds_Data.Tables[0];

            // The progress form is shared through the _frm_进度条 field and only appears for more
            // than 100 rows. It is disposed and cleared after the loop, so a later call starts
            // from null.
            if (dgv_Main.Rows.Count > 100)
            {
                _frm_进度条 = new Frm_进度条();
                _frm_进度条._str_标题 = "正在检核资料，请稍候...";
                _frm_进度条.Show();
                _frm_进度条.Refresh();
            }

            dic_Code = new Dictionary<string, string>();
            dic_Name = new Dictionary<string, string>();

            //检核名称是否重复
            string str_Name = "";
            //整体检核状态。配适总进度条
            int i_Count = 0;

            DataRow[] foundRows;

            // Cells are read by the running index i_Count rather than through dgvRow. i_Count + 2
            // turns that index into the sheet row shown in messages, so grid index 0 is reported
            // as row 2.
            foreach (DataGridViewRow dgvRow in dgv_Main.Rows)
            {
                //系统名称重复检核开始
                str_Name = dgv_Main.Rows[i_Count].Cells["顾客名称"].EditedFormattedValue.ToString().Trim();
                str_Code = dgv_Main.Rows[i_Count].Cells["条码"].EditedFormattedValue.ToString();

                // Name duplicates come from two sources. A name that matches system rows adds the
                // number of matches. Otherwise each repeat in the grid after the first adds one.
                // Example: a name absent from the system and present three times in the grid adds
                // 2.
                if (dt_Data != null)
                {
                    // Single quotes are doubled so that a name containing one does not break the
                    // DataTable.Select filter expression.
                    foundRows = dt_Data.Select("顾客名称 = '" + str_Name.Replace("'", "''") + "'");

                    if (foundRows != null && foundRows.Length > 0)
                    {
                        i_重复 += foundRows.Length;
                    }
                    else
                    {
                        string str_DataGridView_系统名称_Value = "";
                        if (!dic_Name.TryGetValue(str_Name, out str_DataGridView_系统名称_Value))
                        {
                            dic_Name.Add(str_Name, "");
                        }
                        else
                        {
                            i_重复++;
                        }
                    }
                }
                //系统名称重复检核结束

                //条码重复检核开始
                if (str_Code != "")
                {
                    // Rows with an empty barcode skip both barcode checks and also skip the
                    // progress update.
                    if (dt_Data != null)
                    {
                        //系统中已存在这个顾客简称
                        foundRows = dt_Data.Select("条码 = '" + str_Code.Replace("'", "''") + "'");

                        if (foundRows != null && foundRows.Length > 0)
                            str_Msg_系统 = str_Msg_系统 + "系统已存在的顾客简称：第" + (i_Count + 2) + "行" + "\r\n" + str_Code + "\r\n";
                    }

                    string str_val = "";
                    //条码是否重复
                    if (!dic_Code.TryGetValue(str_Code, out str_val))
                    {
                        dic_Code.Add(str_Code, "");
                    }
                    else
                    {
                        str_Msg = str_Msg + "第" + (i_Count + 2) + "行" + "\r\n";
                    }

                    if (_frm_进度条 != null)
                        _frm_进度条.AddValue(dgv_Main.Rows.Count, i_Count);
                }
                //条码重复检核结束

                i_Count = i_Count + 1;
            }

            if (_frm_进度条 != null)
            {
                _frm_进度条.Dispose();
                _frm_进度条 = null;
            }

            string str_提示 = "";
            if (str_Msg_系统 != "")
                str_提示 = str_Msg_系统 + "以上顾客简称在系统中已存在" + "\r\n";

            if (str_Msg != "")
                str_提示 = str_提示 + str_Msg + "以上行的顾客简称在表格中重复";

            // Any barcode problem, whether it is already in the system or repeated in the grid,
            // stops the import without offering to continue.
            if (str_提示 != "")
            {
                MessageBox.Show(str_提示, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Name duplicates only warn. Choosing OK continues, and Cancel returns false.
            if (i_重复 != 0)
            {
                if (MessageBox.Show("共有" + i_重复.ToString() + "笔顾客名称重复，是否继续？", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 读取XML內容
        /// </summary>
        /// <param name="str_XmlFilePath"></param>
        /// <returns></returns>
        private DataTable ReadXml_顾客资料(string str_XmlFilePath)
        {
            //讀取XML
            XmlDocument x_Doc = null; //宣告XML文件 

            MemoryStream memoryStream = null;//存储作为内存中的流

            //创建对象插入XML文档
            DataSet ds = null;
            //存放每个储存格的资料
            DataTable dt_Data = null;
            //依行整理后的资料
            DataTable dt_Result = null;

            x_Doc = new XmlDocument();
            // With a null resolver, the document does not fetch external DTDs or entities while
            // loading.
            x_Doc.XmlResolver = null;
            x_Doc.Load(str_XmlFilePath);

            memoryStream = new MemoryStream();
            //写入内存
            x_Doc.Save(memoryStream);
            memoryStream.Position = 0;

            ds = new DataSet();
            // DataSet.ReadXml infers its tables from the element structure. The code below expects
            // tables named Cell and Data that both have a Cell_Id column.
            ds.ReadXml(memoryStream);

            ds.Relations.Clear();
            // The relation links each Cell row to its Data child rows through Cell_Id, and
            // GetChildRows uses it below.
            ds.Relations.Add("工作表1", ds.Tables["Cell"].Columns["Cell_Id"], ds.Tables["Data"].Columns["Cell_Id"]);

            dt_Data = new DataTable("顾客资料");
            //插入列頭
            dt_Data.Columns.Add("Cell_Id");
            dt_Data.Columns.Add("Row_Id");
            dt_Data.Columns.Add("Type");
            dt_Data.Columns.Add("Value");

            foreach (DataRow datarow in ds.Relations["工作表1"].ParentTable.Rows)//遍历数据行
            {
                // Columns are taken by position: column 0 of Cell as its key and column 1 as its
                // row number. Data column 0 is the type and column 1 is the value.
                string str_Key = datarow[0].ToString();
                string str_RowIndex = datarow[1].ToString();
                string str_Type = "";
                string str_Value = "";

                DataRow[] dr = datarow.GetChildRows("工作表1");

                // If a cell has several Data children, the last one wins. With none, Type and
                // Value stay empty.
                for (int i = 0; i < dr.Length; i++)
                {
                    str_Type = dr[i][0].ToString();
                    str_Value = dr[i][1].ToString();
                }

                object[] row = new object[4];
                row[0] = str_Key;
                row[1] = str_RowIndex;
                row[2] = str_Type;
                row[3] = str_Value;
                dt_Data.Rows.Add(row);
            }

            ArrayList columnList = new ArrayList();
            dt_Result = new DataTable();

            int i_DataRow = 0;
            string str_行号 = "";
            string str_内容 = "";

            // Cells are expected in row order, with row numbers consecutive from 0.
            // Convert.ToInt32 throws on a non-numeric row number. Values accumulate in columnList
            // until the row number differs from i_DataRow, and then the collected row is flushed.
            // Example: row ids 0,0,1 make the first two values the headers when the third cell is
            // reached.
            for (int i = 0; i < dt_Data.Rows.Count; i++)
            {
                str_行号 = dt_Data.Rows[i][1].ToString();
                str_内容 = dt_Data.Rows[i][3].ToString();

                //同一行的储存格先收集起来
                if (i_DataRow == Convert.ToInt32(str_行号) && i != dt_Data.Rows.Count - 1)
                {
                    columnList.Add(str_内容);
                    continue;
                }

                if (i_DataRow == 0)
                {
                    //第一行为列头
                    for (int i_DataColumn = 0; i_DataColumn < columnList.Count; i_DataColumn++)
                        dt_Result.Columns.Add(columnList[i_DataColumn].ToString());
                }
                else
                {
                    // Values are placed in columns by position. A row with more values than there
                    // are header columns makes DataRowCollection.Add throw.
                    dt_Result.Rows.Add(columnList.ToArray());
                }

                columnList.Clear();
                i_DataRow++;
                columnList.Add(str_内容);
            }

            return dt_Result;
        }

        /// <summary>
        /// 打开展示XML
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                // The template is looked up in a Templet folder beside the application's startup
                // directory.
                string str_FilePath = Application.StartupPath + "\\..\\Templet\\顾客资料.xml";
                if (File.Exists(str_FilePath))
                { System.Diagnostics.Process.Start(str_FilePath); }
                else
                    MessageBox.Show("【获取模板失败】");
            }
            catch (Exception)
            {
                // Any exception, including one from Process.Start when no application is
                // associated with .xml files, ends up in this single message.
                MessageBox.Show("【生成模板失败】");
            }
        }
    }
}
