/*
 * Turns a spreadsheet-style XML export of supplier data into a DataTable, and opens the supplier
 * template file. The reader flattens parent "Row" elements and their child "Cell" elements into
 * one four-column table, then pivots that table into the result. The first group of values becomes
 * the column headers, and each later group becomes one data row.
 */
using System;
using System.Collections;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Frame;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Diagnostics;




namespace ItemsSetting
{
    public partial class Frm_LoadExcel_供应商资料 :  FrmBaseFrame
    {

        #region 读取
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="str_XmlFilePath">XML文件绝对路径(包括文件名.xml)</param>
        /// <returns>返回数组</returns>
        private DataTable ReadXml_供应商资料(string str_XmlFilePath)
        {
            string ss_Code = "";

            string ss_Name = "";

            string ss_Account = "";
            string ss_Bank = "";

            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, the document's external references are not fetched while loading.
            xmldoc.XmlResolver = null;
            xmldoc.Load(str_XmlFilePath);

            // Writes the parsed document back to a stream so that DataSet.ReadXml can infer the
            // "Row" and "Cell" tables from it.
            MemoryStream strm = new MemoryStream();
            xmldoc.Save(strm);
            strm.Position = 0;
            DataSet ds = new DataSet();
            ds.ReadXml(strm);

            // Drops any relations inferred from nesting, so that rows are linked only by the
            // shared supplier-number column.
            ds.Relations.Clear();
            ds.Relations.Add("Row_Cell", ds.Tables["Row"].Columns["供应商编号"], ds.Tables["Cell"].Columns["供应商编号"]);

            DataTable dtb = new DataTable("Data");

            dtb.Columns.Add("供应商编号");
            dtb.Columns.Add("供应商名称");
            dtb.Columns.Add("银行账号");

            dtb.Columns.Add("银行名称");

            foreach (DataRow dr_Parent in ds.Relations["Row_Cell"].ParentTable.Rows)
            {
                ss_Code = dr_Parent[0].ToString();

                ss_Name = dr_Parent[1].ToString();

                ss_Account = "";
                ss_Bank = "";

                DataRow[] dr_in = dr_Parent.GetChildRows("Row_Cell");

                // When a parent has several child cells, each one overwrites the previous one, so
                // only the last cell's first two values are kept.
                for (int p = 0; p < dr_in.Length; p++)
                {
                    DataRow dr = dr_in[p];

                    ss_Account = dr[0].ToString();

                    ss_Bank = dr[1].ToString();

                    dr[2].ToString();
                }

                object[] obj = new object[4];

                obj[0] = ss_Code;
                obj[1] = ss_Name;
                obj[2] = ss_Account;
                obj[3] = ss_Bank;

                dtb.Rows.Add(obj);
            }

            ArrayList list_Values = new ArrayList();
            DataTable dt_Result = new DataTable();
            int group = 0;

            // Rows arrive grouped by the integer in column 1. Convert.ToInt32 throws if that
            // column holds non-numeric text. For groups 0,0,1,1,2, rows 0 and 1 collect values v0
            // and v1. Row 2 has a new group, so v0 and v1 become the headers. Row 3 is collected
            // after v2, and row 4, the last row, flushes [v2,v3] as a data row.
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                string ss_Group = dtb.Rows[i][1].ToString();
                string ss_Value = dtb.Rows[i][3].ToString();

                if (group == Convert.ToInt32(ss_Group) && i != dtb.Rows.Count - 1)
                {
                    list_Values.Add(ss_Value);
                    continue;
                }

                if (0 == group)
                {
                    for (int k = 0; k < list_Values.Count; k++)
                    {
                        dt_Result.Columns.Add(list_Values[k].ToString());
                    }
                }
                else
                {
                    dt_Result.Rows.Add(list_Values.ToArray());
                }

                list_Values.Clear();
                group++;
                list_Values.Add(ss_Value);
            }


            return dt_Result;
        }
        #endregion


        #region 模板
        /// <summary>
        /// 模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_查看模板_Click(object sender, EventArgs e)
        {
            try
            {
                // The template sits in a Templet folder beside the application's startup
                // directory.
                string filepath = Application.StartupPath + "\\..\\Templet\\供应商资料.xml";

                if (filepath == null || filepath.Trim().Length == 0)
                {
                    MessageBox.Show("请选择模板路径");
                    return;
                }

                // Opens the XML with whatever program the shell associates with it. A missing file
                // or a missing association throws and lands in the catch block.
                System.Diagnostics.Process.Start(filepath);

            }
            catch (Exception)
            {
                MessageBox.Show("没有生成模板");
            }
        }

        /// <summary>
        ///  清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, never from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion


    }
}
