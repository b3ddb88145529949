/*
 * Part of the batched stock-count form. It recomputes a grid row's difference and count time when
 * the actual count changes, and numbers the row headers. It also builds one label and one
 * MyCountBar per warehouse on the summary page. Clicking a bar segment loads that warehouse's
 * matching batches into dgv_PiInf. The bars, the batch queries and the click filter all read the
 * current count from _oPanDian, and the clicked label is kept in _lb_Cur for SetSelectedStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using Parameters;

namespace Stock
{
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Subtracts the book quantity from the entered actual quantity. For example, actual 12 and
        /// 盘点数量 10 give 更新差异数量 = 2. An actual value of zero, or one that is not a number, is
        /// treated as not counted and the actual cell is cleared.
        /// </summary>
        private void update_差异数量(int rowIndex)
        {
            // A negative index, such as a header row, has no data row to update.
            if (rowIndex < 0)
                return;
            DataGridViewRow dr = dgv_Main.Rows[rowIndex];
            if (dr == null)
                return;
            if (dr.Cells["实际盘点数量"].Value != null && dr.Cells["盘点数量"].Value != null)
            {
                decimal dReal;
                if (decimal.TryParse(dr.Cells["实际盘点数量"].Value.ToString(), out dReal))
                {
                    // Zero is read as "not counted" and is not stored as a real result of zero.
                    if (dReal != 0)
                    {
                        decimal dc = Convert.ToDecimal(dr.Cells["盘点数量"].Value);
                        dr.Cells["更新差异数量"].Value = (dReal - dc);
                    }
                    else
                    {
                        dr.Cells["实际盘点数量"].Value = null;
                    }
                }
                else
                {
                    dr.Cells["实际盘点数量"].Value = null;
                }
            }
            else
            {
                dr.Cells["更新差异数量"].Value = null;
            }

            // This runs after any clearing above, so a row whose actual value was removed gets an
            // empty time and a counted row gets the current time.
            dr.Cells["盘点时间"].Value = dr.Cells["实际盘点数量"].Value != null ? DateTime.Now.ToString() : "";
        }

        /// <summary>
        /// Draws a 1-based row number in the row header, 20 px right of and 5 px below the row's
        /// corner, so row index 0 shows "1".
        /// </summary>
        private void dgv_Main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The brush is created per painted row and released in finally even if drawing throws.
            SolidBrush sb = new SolidBrush(dgv_Main.RowHeadersDefaultCellStyle.ForeColor);
            try
            {
                int index = e.RowIndex;
                string strLine = index.ToString();
                int iLine = int.Parse(strLine) + 1;
                strLine = iLine.ToString();
                e.Graphics.DrawString(strLine, e.InheritedRowStyle.Font, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 5);
            }
            finally
            {
                if (sb != null)
                {
                    sb.Dispose();
                }
            }
        }

        private void chk_显示无差异行_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the detail view so the checkbox's new state is applied.
            InitPiDetail();
        }

        private void btn_刷新各仓库汇总_Click(object sender, EventArgs e)
        {
            // Removes the previous labels and bars and unbinds the batch grid first, because the
            // rebuild adds new controls rather than reusing old ones.
            panel_Libs.Controls.Clear();
            dgv_PiInf.DataSource = null;
            Refresh_汇总页各仓库盘点进度条();
        }

        /// <summary>
        /// Queries every warehouse ordered by 仓库ID and lays out one row per warehouse. The bar's
        /// total is the warehouse's stock for this count. Batches with 盘点进度=4 are shown as "no
        /// difference", those with 盘点进度=0 as "not taking part", and the remainder as "not counted".
        /// </summary>
        private void Refresh_汇总页各仓库盘点进度条()
        {
            string strSql = "1=1";
            strSql = strSql + " order by 仓库ID";
            os_Lib if_Libs = biz_Lib.Query_osByCond(strSql);

            Image.GetThumbnailImageAbort ca = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            // With no warehouses, the panel stays empty.
            if (if_Libs == null || if_Libs.objs == null || if_Libs.objs.Length <= 0)
                return;
            for (int i = 0; i < if_Libs.objs.Length; i++)
            {
                LabelX lb_Name = new LabelX();
                lb_Name.AutoSize = false;
                lb_Name.Text = "仓库：" + if_Libs.objs[i].仓库名称;
                lb_Name.Tag = if_Libs.objs[i].仓库ID;
                lb_Name.Name = if_Libs.objs[i].仓库名称;
                lb_Name.Left = 15;
                // Rows are 55 px apart. For example, the third warehouse (i=2) sits at Top 130.
                lb_Name.Top = 20 + i * 55;
                lb_Name.Width = 130;
                lb_Name.Height = 35;
                // Looks up the icon by the warehouse's 图片编号, with null turned into an empty name.
                // If no image is found, the label has no icon.
                Image img = (Image)Properties.Resources.ResourceManager.GetObject(if_Libs.objs[i].图片编号 ?? "");
                if (img != null)
                {
                    lb_Name.Image = img.GetThumbnailImage(35, 35, ca, IntPtr.Zero);
                }
                lb_Name.Parent = panel_Libs;

                MyCountBar mcb = new MyCountBar();
                mcb.Text = "进度：" + if_Libs.objs[i].仓库名称;
                mcb.Tag = if_Libs.objs[i].仓库ID;
                mcb.Height = 35;
                // The bar starts at 150 px and leaves 15 px on the right. The right anchor lets it
                // stretch with the panel.
                mcb.Width = panel_Libs.Width - 165;
                mcb.Left = 150;
                mcb.Top = 20 + i * 55;
                mcb.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                mcb.SelectedItemChanged +=
                    new MyCountBar.ItemClickHandler(mcb_SelectedItemChanged);
                mcb.Parent = panel_Libs;

                decimal iCount = GetSumByLib(_oPanDian.盘点ID.ToString(), if_Libs.objs[i].仓库ID.ToString());
                // A zero stock sum leaves the bar's Total unset.
                if (iCount != 0)
                {
                    mcb.Total = iCount;
                }

                object[] objs = new object[5];
                objs[0] = " where 盘点ID=";
                objs[1] = _oPanDian.盘点ID;
                objs[2] = " and 仓库ID=";
                objs[3] = if_Libs.objs[i].仓库ID;
                objs[4] = " and 盘点进度=4";
                os_PanDianPi if_PanDianPis = Get_os_PanDianPi(string.Concat(objs));
                decimal iFourCount = 0;
                if (if_PanDianPis != null && if_PanDianPis.objs != null && if_PanDianPis.objs.Length > 0)
                {
                    o_PanDianPi[] objPis = if_PanDianPis.objs;
                    for (int j = 0; j < objPis.Length; j++)
                    {
                        o_PanDianPi objPi = objPis[j];
                        iFourCount = iFourCount + GetDetailSumByPi(objPi);
                    }
                }
                if (iFourCount != 0)
                {
                    // Percent of the stock total. For example, 30 of 120 shows "无差异25%".
                    mcb.AddProgress(_cColorFour, "无差异" + Math.Round(iFourCount / iCount * 100) + "%", iFourCount, if_Libs.objs[i].仓库ID);
                }

                if_PanDianPis = null;
                object[] objsPro = new object[5];
                objsPro[0] = " where 盘点ID=";
                objsPro[1] = _oPanDian.盘点ID;
                objsPro[2] = " and 仓库ID=";
                objsPro[3] = if_Libs.objs[i].仓库ID;
                objsPro[4] = " and 盘点进度=0";
                if_PanDianPis = Get_os_PanDianPi(string.Concat(objsPro));
                decimal iProCount = 0;
                if (if_PanDianPis != null && if_PanDianPis.objs != null && if_PanDianPis.objs.Length > 0)
                {
                    o_PanDianPi[] objPis = if_PanDianPis.objs;
                    for (int j = 0; j < objPis.Length; j++)
                    {
                        o_PanDianPi objPi = objPis[j];
                        iProCount = iProCount + GetDetailSumByPi(objPi);
                    }
                }
                if (iProCount != 0)
                {
                    // Only added when some stock falls in non-participating batches.
                    mcb.AddProgress(_cColorPro, "不参与盘点" + Math.Round(iProCount / iCount * 100) + "%", iProCount, if_Libs.objs[i].仓库ID);
                }

                // The rest is the total minus both segments. For example, 120 − 30 − 12 = 78 gives
                // "未盘点65%", while a zero total shows 无库存.
                mcb.RestText = iCount != 0
                    ? "未盘点" + Math.Round((iCount - iFourCount - iProCount) / iCount * 100) + "%"
                    : "无库存";
            }
        }

        /// <summary>
        /// Handles a click on a bar segment. It builds a where clause from the segment's warehouse
        /// and progress, loads the batches, and then marks the segment as selected.
        /// </summary>
        private void mcb_SelectedItemChanged(System.Windows.Forms.Label lb)
        {
            // A segment without a warehouse tag cannot be filtered, so the user is prompted
            // instead.
            if (lb.Tag == null)
            {
                MessageBox.Show("请选择仓库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string strWhere = "";
            // The segment is chosen by its exact text. Any other segment lists the batches with no
            // difference, and Tag carries the warehouse's 仓库ID.
            if (lb.Text == "不参与盘点")
            {
                object[] objs = new object[5];
                objs[0] = " 仓库ID=";
                objs[1] = Convert.ToInt32(lb.Tag);
                objs[2] = " and 盘点ID=";
                objs[3] = _oPanDian.盘点ID;
                objs[4] = " and 盘点进度=0";
                strWhere = string.Concat(objs);
            }
            else
            {
                object[] objs = new object[5];
                objs[0] = " 仓库ID=";
                objs[1] = Convert.ToInt32(lb.Tag);
                objs[2] = " and 盘点ID=";
                objs[3] = _oPanDian.盘点ID;
                objs[4] = " and 盘点进度=4";
                strWhere = string.Concat(objs);
            }
            RefreshPiInf(strWhere);
            // The label is stored before SetSelectedStyle is called, so the styling applies to
            // this segment.
            _lb_Cur = lb;
            SetSelectedStyle();
        }
    }
}
