/*
 * Exports the rows of a DataGridView to a file in the XML Spreadsheet format that Excel opens,
 * written in chunks through one static StreamWriter. writeExcelFile opens the writer and builds
 * the workbook header. For a DGV4List grid it adds a row of merged group headings, then an
 * optional caption, a row of column titles and one row per data row. Each chunk goes through
 * WriteIntoFile, which uses ConvertHTMLToExcelXML to turn html-style row and cell tags into
 * spreadsheet Row and Cell markup before writing. The final WriteIntoFile call writes the closing
 * tags and closes the writer. get_列 supplies the column order, so titles and cells follow the
 * order shown on screen.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
namespace Frame
{
    /// <summary>
    /// All export state lives in one static writer, so two exports must not run at the same time.
    /// </summary>
    public class dgvToExcel// dgvToExcel类
    {
        /// <summary>
        /// Opened by writeExcelFile in append mode with UTF-16 encoding (Encoding.Unicode).
        /// WriteIntoFile writes to it and closes it only when its willClose argument is true.
        /// </summary>
        private static StreamWriter sw;
        /// <summary>
        /// Returns every column, hidden ones included, in display order. Each column's Index and
        /// DisplayIndex go into a table, which is sorted by DisplayIndex and read back as indexes.
        /// For example, columns A, B and C with display indexes 2, 0 and 1 come back as B, C, A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DataGridViewColumn> get_列(DataGridView dgv_Main)
        {
            DataTable ColsInOrder = new DataTable();
            ColsInOrder.Columns.Add("101", typeof(int));
            ColsInOrder.Columns.Add("102", typeof(int));
            foreach (DataGridViewColumn c in dgv_Main.Columns)
            {
                DataRow row = ColsInOrder.NewRow();
                row["101"] = c.Index;
                row["102"] = c.DisplayIndex;
                ColsInOrder.Rows.Add(row);
            }

            DataView dv = ColsInOrder.DefaultView;
            // The sort column is typed int, so the sort is numeric and display index 10 comes
            // after 9, not after 1. ToTable copies the rows out in that sorted order.
            dv.Sort = "102";
            DataTable dtTemp = dv.ToTable();
            List<DataGridViewColumn> colList = new List<DataGridViewColumn>();
            foreach (DataRow row in dtTemp.Rows)
            {
                int j = DataType.int_from_obj(row["101"]);
                colList.Add(dgv_Main.Columns[j]);
            }
            return colList;
        }
        /// <summary>
        /// Writes the grid to fileName as a workbook and replaces any existing file. A non-blank
        /// caption becomes its own row above the titles. number_cols names the columns to type as
        /// Number, each written as ';' + column Name + ','. Returns false as soon as a write fails,
        /// with the error already shown in a message box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool writeExcelFile(DataGridView dgv_Main, string fileName, string caption, string number_cols)
        {
            // Deleting first means the append-mode writer starts from an empty file. File.Delete
            // does nothing when the file does not exist.
            File.Delete(fileName);
            sw = new StreamWriter(fileName, true, Encoding.Unicode);
            string strHTML = string.Empty;
            // The new-row placeholder at the end of an editable grid holds no data, so it is left
            // out of the count.
            int ccount = dgv_Main.RowCount;
            if (ccount != 0 && dgv_Main.Rows[ccount - 1].IsNewRow)
            {
                ccount--;
            }
            #region header
            // Style s21 centres text both ways and is used only by the merged group-heading cells
            // below.
            strHTML = ExcelHeader();
            strHTML += "<Styles>";
            strHTML += "<Style ss:ID=\"s21\">";
            strHTML += "<Alignment ss:Horizontal=\"Center\" ss:Vertical=\"Center\"/>";
            strHTML += "</Style>";
            strHTML += "</Styles>";
            strHTML += "<Worksheet ss:Name=\"Sheet1\">";
            strHTML += "<Table>";

            // Applies only to the exact DGV4List type, not to subclasses. Visible columns with a
            // Tag are grouped by the Tag's text, and each group becomes one merged cell in an
            // extra heading row.
            if (dgv_Main.GetType() == typeof(Frame.DGV4List))
            {
                DataTable dtCD = new DataTable();//类似复制表
                dtCD.Columns.Add("name", typeof(string));
                dtCD.Columns.Add("start", typeof(int));
                dtCD.Columns.Add("count", typeof(int));
                string strGroup = "<tr>";
                // Counts visible columns only, in Columns index order, and gives each group its
                // 0-based starting position.
                int colNo = 0;
                for (int i = 0; i < dgv_Main.Columns.Count; i++)
                {
                    if (dgv_Main.Columns[i].Visible == false)
                    {
                        continue;
                    }
                    if (dgv_Main.Columns[i].Tag != null)
                    {
                        string tag = dgv_Main.Columns[i].Tag.ToString();
                        bool found = false;
                        // A tag seen before only has its count raised by one; start keeps the
                        // position of the first column carrying that tag.
                        foreach (DataRow dr in dtCD.Rows)
                        {
                            if (dr["name"].ToString() != tag)
                            {
                                continue;
                            }
                            dr["count"] = DataType.strToInt(dr["count"].ToString()) + 1;
                            found = true;
                        }
                        if (!found)
                        {
                            DataRow dr = dtCD.NewRow();
                            dr["name"] = tag;
                            dr["start"] = colNo;
                            dr["count"] = 1;
                            dtCD.Rows.Add(dr);
                        }
                    }
                    colNo++;
                }
                foreach (DataRow dr in dtCD.Rows)
                {
                    // ss:Index is 1-based and MergeAcross counts the extra columns. A group that
                    // starts at position 2 and spans 3 columns gives Index 3 and MergeAcross 2,
                    // which covers sheet columns 3 to 5.
                    strGroup = strGroup + "<Cell ss:Index=\"" + (DataType.strToInt(dr["start"].ToString()) + 1)
                        + "\" ss:MergeAcross=\"" + (DataType.strToInt(dr["count"].ToString()) - 1)
                        + "\" ss:StyleID=\"s21\"><Data ss:Type=\"String\">" + dr["name"].ToString() + "</Data></Cell>";
                }
                strGroup += "</tr>";
                strHTML += strGroup;
            }

            // Adds an empty row, the caption row and another empty row. The tr and td tags are
            // rewritten to Row and Cell markup when the chunk is written.
            if (caption != null && caption.Trim() != "")
            {
                strHTML += "<tr><td></td></tr>";
                strHTML = strHTML + "<tr><td>" + caption + "</td></tr>";
                strHTML += "<tr><td></td></tr>";
            }
            if (!WriteIntoFile(strHTML, false))
            {
                return false;
            }

            strHTML = "<tr>";//标题栏
            // The title row and the body rows both use this display-ordered list, so each title
            // stays above its own data.
            List<DataGridViewColumn> cList = get_列(dgv_Main);
            foreach (DataGridViewColumn c in cList)
            {
                if (c.Visible == false)
                {//隐藏的列，不显示
                    continue;
                }
                strHTML += "<td>" + c.HeaderText + "</td>";
            }
            strHTML = strHTML + "</tr>";
            if (!WriteIntoFile(strHTML, false))
            {
                return false;
            }
            #endregion
            #region body
            for (int i = 0; i < ccount; i++)
            {
                strHTML = "<Row>";
                foreach (DataGridViewColumn c in cList)
                {
                    if (dgv_Main.Columns[c.Index].Visible == false)
                    {
                        continue;
                    }
                    string strCell = "<Cell>";
                    strCell += "<Data ss:Type=\"";
                    // The match needs the ';' before the name and the ',' after it. With
                    // ";Qty,;Price," the Qty and Price columns become Number, but a column named
                    // Pri does not match.
                    if (number_cols.IndexOf(";" + dgv_Main.Columns[c.Index].Name + ",") >= 0)
                    {
                        strCell += "Number";
                    }
                    else
                    {
                        strCell += "String";
                    }
                    strCell += "\">";
                    // A null value leaves the Data element empty.
                    if (dgv_Main.Rows[i].Cells[c.Index].Value != null)
                    {
                        string strValue = dgv_Main.Rows[i].Cells[c.Index].Value.ToString();
                        Type valueType = dgv_Main.Rows[i].Cells[c.Index].Value.GetType();
                        // int and decimal values switch the cell to Number whatever number_cols
                        // says. Other types, such as double, keep the type chosen above.
                        if (valueType == typeof(int) || valueType == typeof(decimal))
                        {
                            strCell = strCell.Replace("ss:Type=\"String\"", "ss:Type=\"Number\"");
                        }
                        // The value's string form is parsed back with DataType.ToDateTime and
                        // formatted with the column's Format. With a format such as yyyy-MM-dd,
                        // the time part is dropped.
                        if (valueType == typeof(System.DateTime)
                            && dgv_Main.Columns[c.Index].DefaultCellStyle.Format != null
                            && dgv_Main.Columns[c.Index].DefaultCellStyle.Format != "")
                        {
                            System.DateTime s = DataType.ToDateTime(strValue);
                            strValue = s.ToString(dgv_Main.Columns[c.Index].DefaultCellStyle.Format);
                        }
                        // Angle brackets are removed so that cell text cannot open or close
                        // markup. All other characters are written as they are.
                        strValue = strValue.Replace("<", "");
                        strValue = strValue.Replace(">", "");
                        strCell += strValue;
                    }
                    strCell += "</Data>";
                    strCell += "</Cell>";
                    strHTML += strCell;
                }
                strHTML += "</Row>";
                // Each row is written as soon as it is built, so the whole sheet is never held in
                // one string.
                if (!WriteIntoFile(strHTML, false))
                {
                    return false;
                }
            }
            strHTML = "</Table>";
            strHTML += "</Worksheet>";
            strHTML += "</Workbook>";
            #endregion

            // Only this final call closes the writer, which also flushes it.
            bool rtn = WriteIntoFile(strHTML, true);
            return rtn;
        }

        /// <summary>
        /// Converts the chunk's html-style tags and writes the result to sw. Any exception is shown
        /// in a message box and returned as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WriteIntoFile(object strExcelXml, bool willClose)
        {
            try
            {
                sw.Write(ConvertHTMLToExcelXML(strExcelXml));

                if (willClose)
                {
                    sw.Close();
                }

                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string WriteFirstWorkSheet()
        {
            string strTemp = string.Empty;
            string newLine = "\r\n";
            strTemp = strTemp + "<Worksheet ss:Name=\"Sheet1\">" + newLine;
            strTemp = strTemp + "<Table>" + newLine;
            strTemp = strTemp + "<Column ss:AutoFitWidth=\"0\" ss:Width=\"80\"/>" + newLine;
            strTemp = strTemp + "<Row ss:Index=\"1\">" + newLine;
            strTemp = strTemp + "<Cell ss:Index=\"1\"><Data ss:Type=\"String\"></Data></Cell>" + newLine;
            strTemp = strTemp + "</Row>" + newLine;
            strTemp = strTemp + "<Row ss:Index=\"2\">" + newLine;
            strTemp = strTemp + "<Cell ss:Index=\"1\"><Data ss:Type=\"String\">1</Data></Cell>" + newLine;
            strTemp = strTemp + "</Row>" + newLine;
            strTemp = strTemp + "<Row ss:Index=\"3\">" + newLine;
            strTemp = strTemp + "<Cell ss:Index=\"1\"><Data ss:Type=\"String\">2</Data></Cell>" + newLine;
            strTemp = strTemp + "</Row>" + newLine;
            strTemp = strTemp + "<Row ss:Index=\"4\">" + newLine;
            strTemp = strTemp + "<Cell ss:Index=\"1\"><Data ss:Type=\"String\">3</Data></Cell>" + newLine;
            strTemp = strTemp + "</Row>" + newLine;
            strTemp = strTemp + "<Row ss:Index=\"5\">" + newLine;
            strTemp = strTemp + "<Cell ss:Index=\"1\"><Data ss:Type=\"String\">4</Data></Cell>" + newLine;
            strTemp = strTemp + "</Row>" + newLine;
            strTemp = strTemp + "</Table>" + newLine;
            strTemp = strTemp + "</Worksheet>" + newLine;
            return strTemp;
        }

        /// <summary>
        /// Works by plain text replacement, not by parsing. Only the exact tags &lt;tr&gt;,
        /// &lt;/tr&gt;, &lt;td&gt; and &lt;/td&gt; are changed, and each td becomes a String cell.
        /// A tag with attributes, such as &lt;td class=x&gt;, passes through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ConvertHTMLToExcelXML(object strHtml)
        {
            strHtml = ((string)strHtml).Replace("<tr>", "<Row>");

            strHtml = ((string)strHtml).Replace("</tr>", "</Row>");

            strHtml = ((string)strHtml).Replace("<td>", "<Cell><Data ss:Type=\"String\">");

            strHtml = ((string)strHtml).Replace("</td>", "</Data></Cell>");

            return (string)strHtml;
        }

        /// <summary>
        /// Writes the XML declaration and the mso-application instruction that marks the file as an
        /// Excel sheet. It then opens the Workbook root with its namespaces, which writeExcelFile
        /// closes with its last chunk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExcelHeader()
        {
            System.Text.StringBuilder objStringBuilder = new System.Text.StringBuilder();
            objStringBuilder.Append("<?xml version=\"1.0\"?>\r\n");
            objStringBuilder.Append("<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            objStringBuilder.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n");
            objStringBuilder.Append(" xmlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n");
            objStringBuilder.Append(" xmlns:x=\"urn:schemas-microsoft-com:office:excel\"\r\n");
            objStringBuilder.Append(" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n");
            objStringBuilder.Append(" xmlns:html=\"http://www.w3.org/TR/REC-html40\">\r\n");
            objStringBuilder.Append("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">\r\n");
            objStringBuilder.Append("</DocumentProperties>\r\n");
            objStringBuilder.Append("<ExcelWorkbook xmlns=\"urn:schemas-microsoft-com:office:excel\">\r\n");
            objStringBuilder.Append("<WindowTopX>0</WindowTopX>\r\n");
            objStringBuilder.Append("<ProtectStructure>False</ProtectStructure>\r\n");
            objStringBuilder.Append("<ProtectWindows>False</ProtectWindows>\r\n");
            objStringBuilder.Append("</ExcelWorkbook>\r\n");
            return objStringBuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ExcelStyles(string filename)
        {
            string record = string.Empty;

            StreamReader SR = File.OpenText(filename);
            string line = SR.ReadLine();
            record = line;
            while (line != null)
            {
                line = SR.ReadLine();
                record = record + line + "\r\n";
            }
            SR.Close();
            return record;
        }

        //----------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExcelWorkSheetOptions()
        {
            System.Text.StringBuilder objStringBuilder = new System.Text.StringBuilder();
            //sheet optionheader
            objStringBuilder.Append("<x:WorksheetOptions>");

            return objStringBuilder.ToString();
        }
    }

}
