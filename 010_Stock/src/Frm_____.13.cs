using System.Windows.Forms;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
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

        private void ModifyPanDianInf()
        {
            if (_oPanDianPi == null)
            {
                return;
            }

            // The quantity total is written before the priced amount; both are recomputed from
            // every detail row of the stocktaking, not only this batch.
            _oPanDian.decSun = GetDifferentSum();
            _oPanDian.decAmount = GetDifferentAmount();
            // A failed update only shows a message; the in-memory totals stay changed.
            if (!db_PanDian.UpdatePanDian(_oPanDian))
            {
                ShowInfo("保存盘点数据时发生错误!");
            }
        }

        /// <summary>
        /// Prices each detail's quantity difference at the first current-stock row matching goods,
        /// the batch's warehouse and goods lot. Example: difference -3 at price 12.50 adds -37.50.
        /// </summary>
        private decimal GetDifferentAmount()
        {
            decimal returnValue = 0;
            os_PanDianDetail os = db_PanDianDetail.GetPanDianDetail("WHERE sPanDianId = '" + SqlText(_oPanDianPi.sPanDianId) + "'");
            if (os == null || os.objs == null || os.objs.Length <= 0)
            {
                return returnValue;
            }
            foreach (o_PanDianDetail p in os.objs)
            {
                o_PanDianPi oPanDianPi = db_PanDianPi.GetPanDianPiById(p.iPanDianPiId.ToString());
                if (oPanDianPi == null)
                {
                    // Stops at the first detail whose batch is gone and returns only the amount
                    // summed so far.
                    Public.ShowMessageBox("计算分批盘点盈亏金额时发生错误：找不到商品 " + p.sGoodsId + " 的盘点批", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return returnValue;
                }
                object[] sKey = new object[7] { "WHERE sGoodsId = '", SqlText(p.sGoodsId), "' AND sLibId = '", SqlText(oPanDianPi.sLibId), "' AND sGoodsPici = '", SqlText(p.sGoodsPici), "'" };
                os_NowLib osNowLib = db_NowLib.GetNowLib(string.Concat(sKey));
                // Details with no matching stock row add nothing to the amount.
                if (osNowLib != null && osNowLib.objs != null && osNowLib.objs.Length > 0)
                {
                    returnValue = returnValue + Public.ObjectToDec(p.decSun) * osNowLib.objs[0].decPrice;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Doubles single quotes so values can sit inside quoted SQL literals; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return System.Convert.ToString(value).Replace("'", "''");
        }

        private decimal GetDifferentSum()
        {
            decimal returnValue = 0;
            os_PanDianDetail os = db_PanDianDetail.GetPanDianDetail("WHERE sPanDianId = '" + SqlText(_oPanDianPi.sPanDianId) + "'");
            if (os == null || os.objs == null || os.objs.Length <= 0)
            {
                return returnValue;
            }
            foreach (o_PanDianDetail p in os.objs)
            {
                returnValue = returnValue + Public.ObjectToDec(p.decSun);
            }

            return returnValue;
        }

        public bool ThumbnailCallback()
        {
            return false;
        }

        private decimal GetSumByLib(string sPanDianID,string sLibID)
        {
            // Empty ids return 0 without querying.
            if (sPanDianID == "" || sLibID == "")
            {
                return 0;
            }
            if (Public.ObjectToString(sPanDianID) == "" || Public.ObjectToString(sLibID) == "")
            {
                return 0;
            }
            decimal returnVal = 0;
            string[] sKeys = new string[5] { "WHERE sPanDianId = '", SqlText(sPanDianID), "' AND sLibId = '", SqlText(sLibID), "'" };
            os_PanDianDetail os = db_PanDianDetail.GetPanDianDetail(string.Concat(sKeys));
            if (os != null && os.objs != null)
            {
                foreach (o_PanDianDetail oPanDianDetail in os.objs)
                {
                    returnVal = returnVal + oPanDianDetail.decMoney;
                }
            }
            // Adds difference rows booked to this warehouse whose source warehouse is a different
            // one, so in-warehouse moves are not counted twice.
            string[] sLibKeys = new string[7] { "SELECT decMoney FROM t_PanDianDiff WHERE sPanDianId = '", SqlText(sPanDianID), "' AND sLibId = '", SqlText(sLibID), "' AND sOutLibId <> '", SqlText(sLibID), "'" };
            System.Data.DataSet ds = new db_NowLib().GetNowLibDataSet(string.Concat(sLibKeys));
            // Tables[0] is read before the null check, so an empty table collection throws here.
            if (ds == null || ds.Tables[0] == null)
            {
                return returnVal;
            }
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                returnVal = returnVal + Public.ObjectToDec(ds.Tables[0].Rows[i]["decMoney"].ToString());
            }
            return returnVal;
        }

        private decimal GetDetailSumByPi(o_PanDianPi oPanDianPi)
        {
            decimal returnVal = 0;
            // The batch id is numeric and is concatenated without quotes.
            string sWhere = "SELECT decMoney FROM t_PanDianDetail WHERE iPanDianPiId = " + SqlText(oPanDianPi.iPanDianPiId);
            System.Data.DataSet ds = new db_PanDianDetail().GetPanDianDetailDataSet(sWhere);
            if (ds != null && ds.Tables[0] != null)
            {
                returnVal = Public.SumColumn(ds.Tables[0], "decMoney");
            }

            return returnVal;
        }

        private void ShowPiContent()
        {
            // Each field takes its own label line; the remark is last and has no trailing break.
            string sValue = "\r\n";
            lb_批信息.Text = "盘点区间:" + _oPanDianPi.dtPanDian.ToString("yyyy-MM-dd") + sValue;
            lb_批信息.Text = lb_批信息.Text + "盘点批号:" + _oPanDianPi.sPanDianPiId + sValue;
            lb_批信息.Text = lb_批信息.Text + "盘点人:" + _oPanDianPi.sPanDianRen + sValue;
            lb_批信息.Text = lb_批信息.Text + "备注:" + _oPanDianPi.sRemark;
            // The detail list is reloaded after the label is filled.
            InitPiDetail();
        }
    }
}
