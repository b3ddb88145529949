/*
 * Loads the stock-out lines of one outbound ticket into the form's dgv_Main grid.
 * Read_Zhang_To_Dgv fetches a DataSet for the ticket ID through db_Zhang_Out and empties the grid.
 * It then hands each row of the first table to Add_NewRow, which appends a grid row and copies
 * columns into its cells by name. Both methods write the grid directly, and Add_NewRow locates the
 * row it just added through the grid's trailing new-row placeholder.
 */
#region
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using System.Data;
using RightManage;
using Parameters;
using Finance;
#endregion

namespace Stock
{
    /// <summary>
    /// 零散物料出库编辑
    /// </summary>
    public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
    {


        #region 方法
        /// <summary>
        /// 读出票子 并且加入都gv 
        /// </summary>
        /// <param name="outPiaoID"></param>
        /// <returns></returns>
        private bool Read_Zhang_To_Dgv(int outPiaoID)
        {
            DataSet ds;
            // An ID below 1 means there is nothing to load, so the grid is left as it is and the
            // call reports success.
            if (outPiaoID < 1)
            {
                return true;
            }
            else
            {
                ds = new db_Zhang_Out().SelectBy_OutPiaoID(outPiaoID.ToString());
            }
            // A null DataSet, or one with no tables, is reported as failure and the grid is left
            // unchanged.
            if (ds == null)
            {
                return false;
            }
            else
            {
                if (ds.Tables.Count < 1)
                {
                    return false;
                }
                else
                {
                    // WinForms does not allow the new-row placeholder to be removed, hence the
                    // IsNewRow check; Clear then drops every remaining row.
                    if (dgv_Main.CurrentRow != null && !dgv_Main.CurrentRow.IsNewRow)
                    {
                        dgv_Main.Rows.Remove(dgv_Main.CurrentRow);
                    }
                    dgv_Main.Rows.Clear();
                    // Only the first table is read. An empty table leaves the grid cleared and
                    // still returns true.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        //增加一行
                        Add_NewRow(ds.Tables[0].Rows[i]);
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 加一个新行
        /// </summary>
        private void Add_NewRow(DataRow DataRow)
        {
            // Rows.Add appends above the new-row placeholder, so the added row sits at Count - 2.
            // For example, after adding to an empty grid Count is 2 and index 0 is the row filled
            // below.
            dgv_Main.Rows.Add();

            #region 初始化出来
            // Every value is copied as text through ToString, so a DBNull column becomes an empty
            // string. Several cells, such as 备注, 仓库ID and 空白, are assigned more than once; the
            // last assignment is the value that stays.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["销售票ID"].Value = DataRow["销售票ID"].ToString();//票子ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["销售帐ID"].Value = DataRow["销售帐ID"].ToString();//出库单号

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["有效期"].Value = DataRow["有效期"].ToString();//出库时间

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["备注"].Value = DataRow["备注"].ToString();//出库原由ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["备注"].Value = DataRow["备注"].ToString();//出库原由原由

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["商品ID"].Value = DataRow["商品ID"].ToString();//物料编码

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["品名"].Value = DataRow["品名"].ToString();//物料名称

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["数量"].Value = DataRow["数量"].ToString();//物料数量

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["副数量"].Value = DataRow["副数量"].ToString();//实际数量

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["单位"].Value = DataRow["单位"].ToString();//物料单位

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["卖价"].Value = DataRow["卖价"].ToString();//单价

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["销售金额"].Value = DataRow["销售金额"].ToString();//总价

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["分类"].Value = DataRow["分类"].ToString();//分类ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["仓库ID"].Value = DataRow["仓库ID"].ToString();//出库部门

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["仓库"].Value = DataRow["仓库"].ToString();//出库部门复制

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//工序

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//工序复制

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["仓库"].Value = DataRow["仓库"].ToString();//仓位

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["仓库ID"].Value = DataRow["仓库ID"].ToString();//仓位定位ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//经手人

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//经手人复制

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["备注"].Value = DataRow["备注"].ToString();//备注

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["商品备注"].Value = DataRow["商品备注"].ToString();//备注2

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = "2";//备注3

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["零售价"].Value = DataRow["零售价"].ToString();//参考单价

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//售后退货状态

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//售后退货状态

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["空白"].Value = DataRow["空白"].ToString();//售后退货状态
            #endregion

            // These writes set 数量 and 仓库ID again from the same source columns, and also add the
            // serial number and the 帐供应商ID value.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["数量"].Value = DataRow["数量"].ToString();//出库数量

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["序列号"].Value = DataRow["序列号"].ToString();//物料序列号

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["仓库ID"].Value = DataRow["仓库ID"].ToString();//仓位定位ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["帐供应商ID"].Value = DataRow["帐供应商ID"].ToString();//业务公司编码

            // Replaces the category ID written into 分类 earlier with the category's 名称 from
            // biz_GoodsType.Query_oByID. When the lookup returns null, the cell gets an empty
            // string instead.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells["分类"].Value = biz_GoodsType.Query_oByID(DataRow["分类"].ToString()) == null ? "" : biz_GoodsType.Query_oByID(DataRow["分类"].ToString()).名称;//分类名称
        }
        #endregion
    }
}
