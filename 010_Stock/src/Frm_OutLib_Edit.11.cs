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
            // A slip number below 1 counts as nothing to load. It returns true and leaves the grid
            // unchanged.
            if (outPiaoID < 1)
            {
                return true;
            }
            else
            {
                ds = new db_Zhang_Out().On_Zhang_Out_Sel(outPiaoID.ToString());
            }
            // A null result or a DataSet with no tables returns false, and the grid keeps whatever
            // it showed before.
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
                    // The current row is removed before Clear() unless it is the placeholder,
                    // which cannot be removed. Only the first table is read, and a table with no
                    // rows leaves the grid empty but still returns true.
                    if (dgv_Main.CurrentRow != null && !dgv_Main.CurrentRow.IsNewRow)
                    {
                        dgv_Main.Rows.Remove(dgv_Main.CurrentRow);
                    }
                    dgv_Main.Rows.Clear();
                    // Rows are added in the order the query returns them, one grid row per slip
                    // line.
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
            // Add() goes in just above the grid's trailing new-row placeholder, so the added row
            // is always at index Count - 2. Every cell write below depends on the grid keeping
            // that placeholder.
            dgv_Main.Rows.Add();

            #region 初始化出来
            // Grid cells are keyed by each column's Name, and most columns read the data column of
            // that same name. If a grid column is renamed without the query's column being renamed
            // too, the indexer throws.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_PiaoID.Name].Value = DataRow[Coll_PiaoID.Name].ToString();//票子ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_ZhuDanID.Name].Value = DataRow[Coll_ZhuDanID.Name].ToString();//出库单号

            // Some cells read a differently named data column: the date from Coll_RecordDate, the
            // reason ID from Coll_YuanYouType and its text from Coll_YuanYouStr.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_Date.Name].Value = DataRow[Coll_RecordDate.Name].ToString();//出库时间

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_YuanYou.Name].Value = DataRow[Coll_YuanYouType.Name].ToString();//出库原由ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_YuanYouCopy.Name].Value = DataRow[Coll_YuanYouStr.Name].ToString();//出库原由原由

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_GoodsID.Name].Value = DataRow[Coll_GoodsID.Name].ToString();//物料编码

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_GoodsName.Name].Value = DataRow[Coll_GoodsName.Name].ToString();//物料名称

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_GoodsNumber.Name].Value = DataRow[Coll_GoodsNumber.Name].ToString();//物料数量

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_NumberFactualName.Name].Value = DataRow[Coll_NumberFactualName.Name].ToString();//实际数量

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_UnitName.Name].Value = DataRow[Coll_UnitName.Name].ToString();//物料单位

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_UnitPrice.Name].Value = DataRow[Coll_UnitPrice.Name].ToString();//单价

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_UnitAmount.Name].Value = DataRow[Coll_UnitAmount.Name].ToString();//总价

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_TypeID.Name].Value = DataRow[Coll_TypeID.Name].ToString();//分类ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_Department.Name].Value = DataRow[Coll_Department.Name].ToString();//出库部门

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_DepartmentCopy.Name].Value = DataRow[Coll_DepartmentCopy.Name].ToString();//出库部门复制

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_WorkingProcedure.Name].Value = DataRow[Coll_WorkingProcedure.Name].ToString();//工序

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_WorkingProcedureCopy.Name].Value = DataRow[Coll_WorkingProcedureCopy.Name].ToString();//工序复制

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_LocatorName.Name].Value = DataRow[Coll_LocatorName.Name].ToString();//仓位

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_LocatorNameCopy.Name].Value = DataRow[Coll_LocatorNameCopy.Name].ToString();//仓位定位ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_Personnel.Name].Value = DataRow[Coll_Personnel.Name].ToString();//经手人

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_PersonnelCopy.Name].Value = DataRow[Coll_PersonnelCopy.Name].ToString();//经手人复制

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_Remark.Name].Value = DataRow[Coll_Remark.Name].ToString();//备注

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_RemarkTwo.Name].Value = DataRow[Coll_RemarkTwo.Name].ToString();//备注2

            // This cell always gets the literal "2" for every loaded row and never takes a value
            // from the data row.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_RemarkMarume.Name].Value = "2";//备注3

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_Reference_price.Name].Value = DataRow[Coll_Reference_price.Name].ToString();//参考单价

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_RefundstatusOne.Name].Value = DataRow[Coll_RefundstatusOne.Name].ToString();//售后退货状态

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_RefundstatusTwo.Name].Value = DataRow[Coll_RefundstatusTwo.Name].ToString();//售后退货状态

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_RefundstatusThree.Name].Value = DataRow[Coll_RefundstatusThree.Name].ToString();//售后退货状态
            #endregion

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_NumberFactual.Name].Value = DataRow[Coll_NumberFactual.Name].ToString();//出库数量

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_MarkID.Name].Value = DataRow[Coll_MarkID.Name].ToString();//物料序列号

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_Locator.Name].Value = DataRow[Coll_Locator.Name].ToString();//仓位定位ID

            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_CompanyID.Name].Value = DataRow[Coll_CompanyID.Name].ToString();//业务公司编码

            // The category name is not in the slip data. It is looked up once per row from the
            // category code. Convert.ToInt32 throws on a DBNull or non-numeric code, so one bad
            // row stops the load partway.
            dgv_Main.Rows[dgv_Main.Rows.Count - 2].Cells[Coll_TypeName.Name].Value = new db_GoodsType().Get_TypeName(Convert.ToInt32(DataRow[Coll_TypeID.Name]));//分类名称
        }
        #endregion
    }
}
