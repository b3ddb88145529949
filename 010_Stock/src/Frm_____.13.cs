/*
 * Helpers for the batch stocktake form. They recompute the stocktake's difference quantity and
 * difference amount from the detail rows of every batch under the current batch's 盘点ID and save
 * them. They also sum 库存数量 per warehouse or per batch, and fill the batch info label. The form's
 * _oPanDianPi must be set before ModifyPanDianInf or ShowPiContent runs.
 */
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Maps 1–4 to the form's four configured colours; any other number, including 0 or
        /// negatives, falls back to AliceBlue.
        /// </summary>
        private System.Drawing.Color GetColorByNum(int num)
        {
            switch (num)
            {
                case 1:
                    return _cColorOne;
                case 2:
                    return _cColorTwo;
                case 3:
                    return _cColorThree;
                case 4:
                    return _cColorFour;
                default:
                    return System.Drawing.Color.AliceBlue;
            }
        }

        /// <summary>
        /// Does nothing when no batch is loaded, because both totals are read through
        /// _oPanDianPi.盘点ID.
        /// </summary>
        private void ModifyPanDianInf()
        {
            if (_oPanDianPi == null)
            {
                return;
            }

            // Both totals cover every batch of the stocktake, not only the current one.
            _oPanDian.差异数量 = GetDifferentSum();
            _oPanDian.差异金额 = GetDifferentAmount();
            if (!new db_PanDian().Update(_oPanDian))
            {
                MessageBox.Show("保存盘点数据时发生错误!");
            }
        }

        private decimal GetDifferentAmount()
        {
            decimal returnValue = 0;
            os_PanDianDetail os = Get_os_PanDianDetail("盘点批ID in (select 盘点批ID from 盘点批 where 盘点ID=" + _oPanDianPi.盘点ID + ")");
            if (os == null || os.objs == null || os.objs.Length <= 0)
            {
                return returnValue;
            }
            // Each row is priced at the 进价 of the first stock record matching its product, its
            // batch's warehouse and its 批号. Rows with no match add nothing. For example,
            // differences of -2 at 5 and 3 at 4 give -10 + 12 = 2.
            foreach (o_PanDianDetail p in os.objs)
            {
                o_PanDianPi oPanDianPi = Get_盘点批(" where 盘点批ID=" + p.盘点批ID);
                // If a row's batch is missing, the error is shown and the partial sum so far is
                // returned.
                if (oPanDianPi == null)
                {
                    MessageBox.Show("计算分批盘点盈亏金额时发生错误：找不到商品 " + p.商品ID + " 的盘点批", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return returnValue;
                }
                // isnull maps a NULL 批号 to empty, so it matches a detail row whose 批号 is empty.
                object[] sKey = new object[7] { "WHERE 商品ID = '", SqlText(p.商品ID), "' AND 仓库ID = '", SqlText(oPanDianPi.仓库ID), "' AND isnull(批号,'') = '", SqlText(p.批号), "'" };
                os_NowLib osNowLib = biz_NowLib.Query_osByCond(string.Concat(sKey));
                if (osNowLib != null && osNowLib.objs != null && osNowLib.objs.Length > 0)
                {
                    returnValue = returnValue + p.差异数量 * osNowLib.objs[0].进价;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            return System.Convert.ToString(value).Replace("'", "''");
        }

        private decimal GetDifferentSum()
        {
            decimal returnValue = 0;
            os_PanDianDetail os = Get_os_PanDianDetail("盘点批ID in (select 盘点批ID from 盘点批 where 盘点ID=" + _oPanDianPi.盘点ID + ")");
            if (os == null || os.objs == null || os.objs.Length <= 0)
            {
                return returnValue;
            }
            foreach (o_PanDianDetail p in os.objs)
            {
                returnValue = returnValue + p.差异数量;
            }

            return returnValue;
        }

        public bool ThumbnailCallback()
        {
            return false;
        }

        private decimal GetSumByLib(string sPanDianID,string sLibID)
        {
            // Empty ids short-circuit to 0 instead of querying.
            if (sPanDianID == "" || sLibID == "")
            {
                return 0;
            }
            if (System.Convert.ToString(sPanDianID) == "" || System.Convert.ToString(sLibID) == "")
            {
                return 0;
            }
            decimal returnVal = 0;
            string[] sKeys = new string[5] { "盘点批ID in (select 盘点批ID from 盘点批 where 盘点ID = '", SqlText(sPanDianID), "' AND 仓库ID = '", SqlText(sLibID), "')" };
            os_PanDianDetail os = Get_os_PanDianDetail(string.Concat(sKeys));
            // A null result yields 0, as does an empty one.
            if (os != null && os.objs != null)
            {
                foreach (o_PanDianDetail oPanDianDetail in os.objs)
                {
                    returnVal = returnVal + oPanDianDetail.库存数量;
                }
            }
            return returnVal;
        }

        private decimal GetDetailSumByPi(o_PanDianPi oPanDianPi)
        {
            decimal returnVal = 0;
            string sWhere = "盘点批ID = " + SqlText(oPanDianPi.盘点批ID);
            System.Data.DataSet ds = new db_PanDianDetail().SelectByCond(sWhere);
            // Reads only the first table of the result and sums its 库存数量 column.
            if (ds != null && ds.Tables[0] != null)
            {
                returnVal = Frame.CommFun.GetSumFromDataTable(ds.Tables[0], "库存数量");
            }

            return returnVal;
        }

        private void ShowPiContent()
        {
            string sValue = "\r\n";
            // Only the date part of 开始时间 is shown. The four lines are joined with CRLF, and 备注
            // ends without a trailing break.
            lb_批信息.Text = "盘点区间:" + _oPanDianPi.开始时间.ToString("yyyy-MM-dd") + sValue;
            lb_批信息.Text = lb_批信息.Text + "盘点批号:" + _oPanDianPi.盘点批ID + sValue;
            lb_批信息.Text = lb_批信息.Text + "盘点人:" + _oPanDianPi.盘点人员 + sValue;
            lb_批信息.Text = lb_批信息.Text + "备注:" + _oPanDianPi.备注;

            InitPiDetail();
        }
    }
}
