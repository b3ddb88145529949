/*
 * Computes reminder counts for the buttons on panel_Main by running filtered database searches and
 * writing the results into button captions. Ini_初始预警 finds the first Frame.MyButton named pic_提醒
 * and picks a query by its BtnName. It writes the total into btn_提醒.Text and, when the query text
 * differs from search_提醒电脑 and the count is positive, plays a per-NumberId wav. _刷新资料数量 visits
 * every Frame.MyButton and rewrites its caption as tag, asterisk and count, stripping the old
 * count first. Both methods share a 成整仓 path that fills the int1_成整仓 to int4_成整仓 fields and sets
 * FrmMain.btn_成整仓.Text. btn_提醒_Click forwards the Tag left on btn_提醒 to FrmMain.ClickEvent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Parameters;

namespace MainSpace
{
    public partial class Frm_AllButtons:Form
    {

        /// <summary>
        /// Scans panel_Main for the first Frame.MyButton named pic_提醒 and handles only that one:
        /// every path ends either in the break at the bottom or in the 成整仓 continue, which also
        /// ends the scan. The branch whose tag equals the button's trimmed BtnName supplies the
        /// count and usually the query text. The result lands in btn_提醒.Text and btn_提醒.Tag, and in
        /// search_提醒电脑 when the query changed.
        /// </summary>
        private void Ini_初始预警()
        {
            // Running total for the matched button. Most branches add to it, 超期库存, 采购未审 and 我的客户
            // overwrite it, and 入库老板 and 出库老板 reset it to zero.
            int int_Num = 0;
            // sql starts empty on every call, so a branch that never assigns it compares ""
            // against search_提醒电脑 further down. mm becomes the visible prefix of btn_提醒.Text. Only
            // 超期库存 (the cutoff date) and 口袋同步 (a config value) leave it non-empty at the end.
            String sql = ""; string utype; string mm = "";
            DataSet ds, ds2, ds3;
            int dd, show_day;

            // Shared customer data object used by the 到期客户 and IC代未用 branches and by the 余额超警
            // fallback. The 成整仓 branch replaces it.
            db_Customer db = new db_Customer();
            System.Collections.IEnumerator ie;
            Frame.MyButton cb;

            // Non-generic enumerator over the panel's controls. The 成整仓 branch swaps in a fresh
            // enumerator, which changes how this outer loop ends.
            ie = this.panel_Main.Controls.GetEnumerator();
            cb = null;

            while (ie.MoveNext())
            {
                // GetType() == typeof requires the exact MyButton type, so a subclass instance is
                // skipped. The control Name must also be exactly pic_提醒.
                if (((System.Windows.Forms.Control)ie.Current).GetType() == typeof(Frame.MyButton)
                    && ((System.Windows.Forms.Control)ie.Current).Name == "pic_提醒")
                {
                    cb = (Frame.MyButton)(System.Windows.Forms.Control)ie.Current;
                    String btn_tag = cb.BtnName;
                    // BtnName is cut at the first "#***" only when that marker appears after
                    // position 0. For example, "超期库存#***abc" becomes "超期库存", while a name starting
                    // with "#***" is kept whole and matches no branch.
                    int p = btn_tag.IndexOf("#***");
                    if (p > 0) btn_tag = btn_tag.Substring(0, p);
                    utype = "";

                    // Counts records listed in t_PandianEditEd whose EdTime is older than
                    // MainForm.迟发警告 days. With 迟发警告 = 30, the cutoff is the date 30 days before
                    // today, formatted yyyy-MM-dd and compared as text.
                    if (btn_tag == "超期库存")
                    {
                        int int_Days = MainForm.迟发警告;
                        DateTime dat_Now = DateTime.Now;
                        DateTime dat_Last = dat_Now.AddDays(-int_Days);
                        // Storing the cutoff in mm makes the caption show that date directly
                        // followed by the count.
                        mm = dat_Last.ToString("yyyy-MM-dd");

                        sql = " and Id in(select SumId from t_PandianEditEd) and EdTime < '" + mm + "'";
                        ds = (DataSet)db.SearchInfos_NoPending(sql, 0);
                        // Count is read from the first row of the first table, so the search must
                        // return an aggregate row. An empty table throws here, and a non-numeric
                        // value makes int.Parse throw.
                        int_Num = 0 + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());

                        // Clearing ds here does not change int_Num. The count already read is
                        // still used for the caption.
                        if (int_Num < 1)
                        {
                            ds = null;
                        }
                    }
                    // Sums two counts. The first is a low-price outbound search over the last
                    // month, using a 10.00 money threshold and the five-part time array. The
                    // second counts stock rows whose TimeOut falls strictly between
                    // MainForm.WaitingCust and today.
                    if (btn_tag == "出低价")
                    {
                        int int_Days = MainForm.迟发警告;
                        DateTime dat_Now = DateTime.Now;

                        // Array layout passed to SearchInfos_ItemMoney_OutPeople: label, today's
                        // date, a time-of-day suffix, the date one month back, and an empty last
                        // slot.
                        string[] timeArr = new string[5];
                        timeArr[0] = "尾货:";
                        timeArr[1] = dat_Now.ToString("yyyy-MM-dd");
                        timeArr[2] = " 00:00:00";
                        timeArr[3] = dat_Now.AddMonths(-1).ToString("yyyy-MM-dd");
                        timeArr[4] = "";

                        ds = (DataSet)(new db_NowLib()).SearchInfos_ItemMoney_OutPeople(timeArr, 10.00m, 0);
                        int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());

                        string[] date = new string[2];
                        date[0] = MainForm.WaitingCust;
                        // This date string keeps a trailing space, and both bounds are compared as
                        // text inside the SQL.
                        date[1] = dat_Now.ToString("yyyy-MM-dd ");
                        string date_sql = " and (TimeOut > '" + date[0] + "' and TimeOut < '" + date[1] + "')";
                        ds = (DataSet)(new db_NowLib()).SearchInfos(date_sql, 0);
                        int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }
                    // Counts purchase orders still in IfState 0 whose DateTime is before today.
                    // The count is skipped when the search returns null.
                    if (btn_tag == "欠出货")
                    {
                        Parameters.db_Piao_In_Order db_in_order = new Parameters.db_Piao_In_Order();
                        ds = (DataSet)db_in_order.SearchInfos(" and (IfState=0 and DateTime<'" + DateTime.Now.ToString("yyyy-MM-dd") + "')", 0);
                        if (ds != null)
                        {
                            int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                        }
                    }
                    // Counts stock rows where IfCount is below ClosedNumber.
                    if (btn_tag == "入超9")
                    {
                        sql = " and (IfCount<ClosedNumber)";
                        ds = (DataSet)(new Parameters.db_NowLib().SearchInfos(sql, 0));
                        if (ds != null)
                        {
                            int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                        }
                    }


                    // Re-scans the whole panel, this time matching on Text rather than BtnName and
                    // without stripping "#***". Only a pic_提醒 control whose caption is exactly 成整仓
                    // enters the inner block. btn_提醒 is not updated on this path.
                    if (btn_tag == "成整仓")
                    {
                        ie = null;
                        db = null;
                        cb = null;

                        db = new db_Customer();
                        // The outer loop variable ie now refers to this new enumerator. Once the
                        // inner while exhausts it, the continue below makes the outer MoveNext
                        // return false, so scanning stops.
                        ie = this.panel_Main.Controls.GetEnumerator();
                        string strSql;

                        while (ie.MoveNext())
                        {
                            if (((System.Windows.Forms.Control)ie.Current).GetType() == typeof(Frame.MyButton)
                                && ((System.Windows.Forms.Control)ie.Current).Name == "pic_提醒")
                            {
                                btn_tag = ((Frame.MyButton)(System.Windows.Forms.Control)ie.Current).Text;
                                strSql = "";

                                if (btn_tag == "成整仓")
                                {
                                    int NumberCales;
                                    DateTime dat1;
                                    strSql = " and ((IfCount=ClosedNumber))";

                                    // Only the first row's EdTime matters. The same search runs
                                    // again on the next line to read it, and Substring(0, 10)
                                    // keeps the yyyy-MM-dd part, throwing if the value is shorter.
                                    if (db.SearchInfos(strSql).Tables[0].Rows.Count > 0)
                                    {
                                        string date = db.SearchInfos(strSql).Tables[0].Rows[0]["EdTime"].ToString().Substring(0, 10);

                                        int int_Days = MainForm.迟发警告;
                                        DateTime dat_Now = DateTime.Now;
                                        DateTime dat_Last = dat_Now.AddDays(-int_Days);
                                        mm = dat_Last.ToString("yyyy-MM-dd");

                                        // Zero-padded yyyy-MM-dd strings sort like dates, so a
                                        // positive result means the first EdTime is older than the
                                        // 迟发警告 cutoff. Only then are the three day windows
                                        // computed.
                                        if (string.Compare(dat_Last.ToString("yyyy-MM-dd"), date) > 0)
                                        {
                                            strSql = " and ((IfCount=ClosedNumber))";
                                            // Window one runs from yesterday 00:00:01 through
                                            // today 23:59:59. Its count of equal
                                            // IfCount/ClosedNumber rows minus the count of such
                                            // rows listed in t_PandianEditEd goes to int4_成整仓. The
                                            // subtracted count has no date limit.
                                            NumberCales = 1;
                                            dat1 = DateTime.Now;
                                            strSql += " and (CreatTime >='" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd 00:00:01") + "'"
                                         + " and CreatTime < '" + dat1.ToString("yyyy-MM-dd 23:59:59") + "')";
                                            ds = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                            ds2 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                            int4_成整仓 = int.Parse(ds.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(ds2.Tables[0].Rows[0]["Count"].ToString());

                                            // NumberCales 2 gives the window from two days ago
                                            // 00:00:01 to yesterday 23:59:59. For day D that is
                                            // D-2 to D-1, and the result goes to int3_成整仓.
                                            NumberCales = 2;
                                            dat1 = DateTime.Now;
                                            strSql = " and ((IfCount=ClosedNumber))";
                                            strSql += " and (CreatTime >='" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd 00:00:01") + "'"
                                         + " and CreatTime < '" + dat1.AddDays(-NumberCales + 1).ToString("yyyy-MM-dd 23:59:59") + "')";
                                            ds = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                            ds2 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                            int3_成整仓 = int.Parse(ds.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(ds2.Tables[0].Rows[0]["Count"].ToString());

                                            // NumberCales 3 shifts the window one more day back,
                                            // to D-3 through D-2, and stores the result in
                                            // int2_成整仓.
                                            NumberCales = 3;
                                            dat1 = DateTime.Now;
                                            strSql = " and ((IfCount=ClosedNumber))";
                                            strSql += " and (CreatTime >='" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd 00:00:01") + "'"
                                         + " and CreatTime < '" + dat1.AddDays(-NumberCales + 1).ToString("yyyy-MM-dd 23:59:59") + "')";
                                            ds = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                            ds2 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                            int2_成整仓 = int.Parse(ds.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(ds2.Tables[0].Rows[0]["Count"].ToString());
                                        }
                                        else
                                        {
                                            // When EdTime is not older than the cutoff, the three
                                            // day counts are zeroed and the single-day count
                                            // further down looks four days back.
                                            NumberCales = 4;
                                            int4_成整仓 = 0;
                                            int3_成整仓 = 0;
                                            int2_成整仓 = 0;
                                        }
                                    }
                                    else NumberCales = 4;

                                    // Counts rows created on the single day NumberCales days ago,
                                    // compared through dbo.GetDate, minus the same undated
                                    // t_PandianEditEd count. After the windowed branch NumberCales
                                    // is 3, so this is day D-3. Otherwise it is D-4.
                                    strSql = " and ((IfCount=ClosedNumber))";
                                    dat1 = DateTime.Now;
                                    strSql += " and (dbo.GetDate(CreatTime) =dbo.GetDate('" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd") + "'))";
                                    ds = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                    ds2 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                    int1_成整仓 = int.Parse(ds.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(ds2.Tables[0].Rows[0]["Count"].ToString());
                                }
                            }
                        }
                        // The caption format is int1(int2 int3 int4), for example "5(1 2 3)". The
                        // combined query and caption update run only when the freshly computed
                        // text differs from what the button shows.
                        if (this.FrmMain.btn_成整仓.Text != int1_成整仓 + "(" + int2_成整仓 + " " + int3_成整仓 + " " + int4_成整仓 + ")")
                        {
                            // These totals are passed into SearchInfos_成整仓伊纳 as zero starting
                            // values.
                            this.int1_totalNumber = 0;
                            this.int2_totalNumber = 0;
                            this.int3_totalNumber = 0;
                            this.int4_totalNumber = 0;
                            // Starts from four copies of the equal-count clause. The loop then
                            // appends sqlServerDate(1), (2) and (3); i = 4 has no case and appends
                            // nothing.
                            sql = string.Concat( " and ((IfCount=ClosedNumber))", " and ((IfCount=ClosedNumber))", 
                                " and ((IfCount=ClosedNumber))", " and ((IfCount=ClosedNumber))" );

                            for (int i = 1; i <= 4; i++)
                            {
                                switch (i)
                                {
                                    case 1:
                                        sql = sql + this.sqlServerDate(i);
                                        break;
                                    case 2:
                                        sql = sql + this.sqlServerDate(i);
                                        break;
                                    case 3:
                                        sql = sql + this.sqlServerDate(i);
                                        break;

                                }
                            }
                            // The result is read as four tables. The caption's first number is
                            // table 0's Count minus the Counts of tables 1 to 3, for example 10 -
                            // 2 - 1 - 3 = 4, while int2 to int4 keep the values computed above.
                            ds = (DataSet)(new db_NowLib()).SearchInfos_成整仓伊纳(sql, int1_totalNumber, int2_totalNumber, int3_totalNumber, int4_totalNumber, 4);


                            if (ds != null)
                            {
                                int1_成整仓 = int.Parse(ds.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(ds.Tables[1].Rows[0]["Count"].ToString())-int.Parse(ds.Tables[2].Rows[0]["Count"].ToString())-int.Parse(ds.Tables[3].Rows[0]["Count"].ToString());
                                this.FrmMain.btn_成整仓.Text = int1_成整仓 + "(" + int2_成整仓 + " " + int3_成整仓 + " " + int4_成整仓 + ")";
                            }
                        }

                        cb = null;
                        db = null;
                        // Jumps back to the outer while, whose enumerator is the exhausted one
                        // from the inner scan, so the method ends without touching btn_提醒 or
                        // search_提醒电脑.
                        continue;
                    }
                    // Looks at the first open 口金/物料 bill only. With outbound rows for it, each
                    // processing row of the same customer is checked; the first one that matches
                    // no outbound Id and has link rows adds 1 and stops. Without outbound rows,
                    // every processing row with the bill's LibId is added.
                    if (btn_tag == "重复加工")
                    {
                        sql = " and (IndexId in(select Id from t_wares where Name='口金' and ClassName='物料')) and IfState=0";
                        ds = (DataSet)(new Parameters.db_AllBill().SearchInfos( sql, 0));
                        if (ds != null)
                        {
                            db_Piao_Out db_out = new db_Piao_Out();
                            ds3 = (DataSet)db_out.SearchInfosBySql_出货加工(0);

                            string[] utypeArr = new string[2];
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // The bill Id is passed as a string together with mode 1, so this
                                // call's filtering is up to db_Piao_Out.
                                ds2 = (DataSet)(new Parameters.db_Piao_Out()).SearchInfos(ds.Tables[0].Rows[0]["Id"].ToString(), 1);
                                utypeArr[0] = ds.Tables[0].Rows[0]["LinkMan"] + "";
                                utypeArr[1] = "";
                                if (ds2 != null && ds2.Tables[0].Rows.Count > 0)
                                {
                                    // DataTable.Select filters the processing rows already loaded
                                    // in ds3 by the customer's LibId, so no extra database call
                                    // happens here.
                                    DataRow[] drs = ds3.Tables[0].Select("LibId='" + ds2.Tables[0].Rows[0]["CustID"] + "'");
                                    if (drs.Length > 0)
                                    {
                                        for (int ik = 0; ik < drs.Length; ik++)
                                        {
                                            Boolean isfind = false;
                                            DataSet ds4;
                                            for (int j = 0; j < ds2.Tables[0].Rows.Count; j++)
                                            {
                                                // The link lookup depends only on drs[ik], yet it
                                                // runs once per ds2 row. A row counts as found when
                                                // any outbound Id equals it or it has no t_piao_out
                                                // link.
                                                ds4 = (DataSet)(new Parameters.db_Piao_Acct_Links()).SearchInfos(" and (Target='t_piao_out' and SourceId=" + drs[ik]["Id"] + ")", 0);

                                                if (int.Parse(drs[ik]["Id"].ToString()) == int.Parse(ds2.Tables[0].Rows[j]["Id"].ToString())
                                                    || ds4.Tables[0].Rows.Count == 0) { isfind = true; }
                                            }
                                            if (!isfind)
                                            {
                                                int_Num = int_Num + 1;
                                                // The break leaves the drs loop after the first
                                                // unmatched row, so this branch adds at most 1.
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    DataRow[] drs = ds3.Tables[0].Select("LibId='" + ds.Tables[0].Rows[0]["LibId"] + "'");
                                    if (drs.Length > 0)
                                    {
                                        int_Num = int_Num + drs.Length;
                                    }
                                }
                            }
                        }
                    }
                    // Both owner buttons always show a count of 0. Any mm set earlier stays empty
                    // here, because only other branches assign it.
                    if (btn_tag == "入库老板")
                    {
                        int_Num = 0;
                    }
                    if (btn_tag == "出库老板")
                    {
                        int_Num = 0;
                    }

                    if (btn_tag == "余额超警")
                    {
                        // Counts customers whose dbo.sfu_jisuan(LibId) is negative, with a null
                        // result treated as 0.
                        sql = " and (Isnull(dbo.sfu_jisuan(LibId),0)<0)";
                        ds = (DataSet)(new Parameters.db_Customer().SearchInfos(sql, 0));
                        if (ds != null)
                        {
                            int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                        }
                        else
                        {
                            // Fallback when the count search returns null: counts summary rows
                            // whose 累计 column parses to a negative integer. Non-integer text there
                            // makes int.Parse throw.
                            ds2 = db.KucunSummary_SearchClients("", "", "", "");

                            for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                            {
                                dd = int.Parse(ds2.Tables[0].Rows[i]["累计"].ToString());
                                if (dd < 0) int_Num = int_Num + 1;
                            }
                        }
                    }

                    if (btn_tag == "采购未审")
                    {
                        // Limits pending purchase orders to TimeCome within the last six months.
                        // The count used is the number of returned rows, not a Count column, and
                        // it replaces int_Num.
                        sql = " and IfState=0 and (TimeCome>='" + DateTime.Now.AddMonths(-6).ToString("yyyy-MM-dd") + "')";
                        ds = (DataSet)(new Parameters.db_Piao_In_Order().SearchInfos(sql, 0));
                        int_Num = ds.Tables[0].Rows.Count;
                    }

                    if (btn_tag == "到期客户")
                    {
                        // getdate() is evaluated by the database server, so expiry is judged
                        // against server time rather than the client clock.
                        ds = db.SearchInfos(" and (TimeTo<getdate())" );
                        if (ds != null) int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }
                    if (btn_tag == "IC代未用")
                    {
                        // Counts records whose AddString13 equals 申请供应商代码 and whose Id does not
                        // appear in t_Piao_CG_Order with a non-null AddString14.
                        ds = db.SearchInfos(" and (AddString13 ='申请供应商代码')" + " and Id not IN(select Id from t_Piao_CG_Order where AddString14 is not null)");
                        if (ds != null) int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }
                    if (btn_tag == "加工未审")
                    {
                        // Counts unreviewed (IfState 0) receipt records whose Id appears as a
                        // Piao_OutId in t_Piao_Out_Rece.
                        sql = " and IfState=0 and (Id in (select Piao_OutId from t_Piao_Out_Rece))";
                        ds = (DataSet)(new Parameters.db_Piao_Out_Rece().SearchInfos(sql, 0));
                        if (ds != null) int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }
                    if (btn_tag == "配送未审")
                    {
                        // Counts outbound bills still in IfState 0 whose TimeOut is before today.
                        // The refresh method below checks TimeOut equal to today instead.
                        sql = " and IfState=0 and TimeOut<'" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                        ds = (DataSet)(new Parameters.db_Piao_Out().SearchInfos(sql, 0));
                        if (ds != null)  int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }
                    if (btn_tag == "清盘日出货未审")
                    {
                        // Server date, formatted yyyy/MM/dd. The query counts rows whose Id is one
                        // less than an outbound Id dated after that day whose Id appears in the
                        // Parentidstr of rows named CustLinkId.
                        DateTime dat = DB.GetServerDate();
                        sql = " and (Id in (select (Id-1) from t_Piao_Out where TimeOut>'" + string.Format("{0:yyyy/MM/dd}", dat) + "' and Id in (select Parentidstr from t_Piao_Out where Name='" + CustLinkId + "')))";
                        ds = (DataSet)(new Parameters.db_Piao_Out().SearchInfos(sql, 0));
                        if (ds != null)  int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }





                    if (btn_tag == "口袋同步")
                    {
                        // The config value becomes the caption prefix through mm. When it is
                        // empty, the first format is used, taking it as {0} and the date three
                        // months back as {2}. Otherwise {0} is last month as yyyy-MM and {1} is
                        // three months back.
                        string start_date = mm = (string)DB.GetConfigValue("采购管理", "OnLine_SaleMonth_start", "");

                        if( mm == "" )
                        {
                            sql = string.Format(" and ( ((TimeOut>='{0}' and IfState=1) or (TimeOut is null and Id in(select Head_Parentid from t_piao_out where TimeOut>='{2}' and IfState=1)))  and ( AddString11 is null or AddString11=0 or AddString11<>1 or AddString11 <>3) and Sumtype<>'转' and Kind<>3 )", 
                                start_date, DB.GetServerDate().AddMonths(-1).ToString("yyyy-MM"), DateTime.Now.AddMonths( -3 ).ToString("yyyy-MM-dd") );
                        }
                        else
                        {
                            sql = string.Format(" and ((( TimeOut>='{0}' and ( AddString11 is null or AddString11=0 or AddString11<>1 or AddString11 <>3) ) or ( AddString11=3 and Id in ( select Head_Parentid from t_piao_out where TimeOut>='{1}' and AddString11 <>1)))  and  Sumtype<>'转' and Kind<>3 )",
                                DB.GetServerDate().AddMonths(-1).ToString("yyyy-MM"), DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd"));
                        }
                        ds = (DataSet)(new Parameters.db_Piao_Out().SearchInfos(sql, 0));
                        if (ds != null)  int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                    }
                    if (btn_tag == "我的客户")
                    {
                        DateTime dat1 = DateTime.Now;
                        // The subquery does not depend on the row, so the condition is either true
                        // for every row or for none. The count is therefore all joined rows or
                        // zero, and int_Num is replaced only when rows exist.
                        string strSql = " and ((SELECT MAX(Dephone1) From t_Customer) > '" + dat1.ToString("yyyy/MM/dd") + "')";
                        ds = (DataSet)(new db_Customer()).SearchInfos_JoinStaff(strSql, 0);
                        if (ds.Tables[0].Rows.Count > 0)  int_Num = ds.Tables[0].Rows.Count;
                    }

                    if (btn_tag == "指定单位")
                    {
                        // Reads a comma-separated list from system configuration. An empty setting
                        // still splits into one element, so danweis[0] always exists.
                        string str_danwei = (string)DB.GetConfigValue(Common.SystemConfigDefine.SystemSet, Common.SystemConfigDefine.SystemSet_WarnDanwei, "");
                        string[] danweis = str_danwei.Split(',');
                        int yk = danweis.Length;

                        object[] dwmcs = new object[yk];

                        for (int j = 0; j < yk; j++)
                        {
                            dwmcs[j] = danweis[j];
                        }

                        db_NowLib db_nowlib = new db_NowLib();
                        // Only the first configured name is looked up. The later names are copied
                        // into dwmcs but take no part in the query.
                        DataSet ctt = (DataSet)(new Parameters.db_Customer().SearchInfo(danweis[0]));
                        if (ctt != null && ctt.Tables[0].Rows.Count > 0)
                        {
                            string cid = ctt.Tables[0].Rows[0]["Id"] + "";
                            // Counts stock rows sent to that customer with If_hk = 0, plus the
                            // time condition returned by get_OutTimeDays(""). The count is written
                            // to both int_Num and the int_Num1 field.
                            sql = " and (ToLibId = " + cid + " and If_hk=0 " + get_OutTimeDays("") + ")";
                            ds = (DataSet)db_nowlib.SearchInfos(sql, 0);
                            if (ds != null)
                            {
                                int_Num = int_Num1 = int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                            }
                        }

                    }
                     if (btn_tag == "回款")
                     {
                         // Matches timeout exactly against today's yyyy-MM-dd text and If_hk = 0.
                         sql = " and If_hk=0 and timeout ='"+DateTime.Now.ToString("yyyy-MM-dd")+"'";

                         ds = (DataSet)(new Parameters.db_NowLib().SearchInfos(sql, 0));
                         int_Num = int_Num + int.Parse(ds.Tables[0].Rows[0]["Count"].ToString());
                     }
                    // A positive count marks btn_提醒 as having work. Tag is only set back to false
                    // further down, and only when the query text has changed.
                    if (int_Num > 0)
                    {
                        this.btn_提醒.Tag = true;
                    }

                    // The caption is mm and the count run together, for example "" and 7 give "7",
                    // or a cutoff date followed by the count for 超期库存.
                    this.btn_提醒.Text = mm + int_Num;



                    // search_提醒电脑 keeps the previous query text, so the sound and Tag update
                    // happen only when the query changes. Queries that embed today's date change
                    // once a day, while branches that leave sql empty trigger only after a
                    // different query was stored.
                    if (this.search_提醒电脑 != sql )
                    {
                        if (int_Num > 0)
                        {
                            this.btn_提醒.Tag = true;
                            PlayAudio pa = new PlayAudio();
                            // The sound file is chosen per user: the Music folder under the
                            // startup path plus FrmMain.NumberId and ".wav".
                            pa.SetFileName(Application.StartupPath + @"\Music/" + FrmMain.NumberId + ".wav");
                            pa.Start();
                        }
                        else
                        {
                            this.btn_提醒.Tag = false;
                        }
                        search_提醒电脑 = sql;
                    }
                    ds = null;
                    // Stops after the first pic_提醒 button, so any later buttons with that name are
                    // never evaluated.
                    break;
                }
            }
        }

        /// <summary>
        /// Casts sender to ButtonX, which throws if another control type is wired to this handler.
        /// The null check is on the sender's Tag, but the value forwarded is btn_提醒.Tag as text,
        /// "True" or "False" when it was set above.
        /// </summary>
        void btn_提醒_Click(object sender, EventArgs e)
        {
            ButtonX btn;

            btn = (ButtonX)sender;
            if (btn.Tag != null)
            {
                this.FrmMain.ClickEvent(this.btn_提醒.Tag.ToString());
            }
        }


        //刷新资料单数量
        public void _刷新资料数量( )
        {
            // Shared customer data object for the 到期客户 and IC代未用 branches. The 超期库存 and 成整仓
            // branches assign a new one.
            db_Customer db = new db_Customer();
            System.Collections.IEnumerator ie;
            Frame.MyButton cb;

            ie = this.panel_Main.Controls.GetEnumerator();
            cb = null;

            while (ie.MoveNext())
            {
                // Unlike Ini_初始预警, every MyButton on the panel is visited regardless of its Name,
                // and no break stops the loop.
                if (((System.Windows.Forms.Control)ie.Current).GetType() == typeof(Frame.MyButton))
                {
                    cb = (Frame.MyButton)(System.Windows.Forms.Control)ie.Current;
                    // The caption is cut at the first "*" when it appears after position 0, so a
                    // previous result such as "入超9*12" becomes "入超9" before being rebuilt as
                    // "入超9*15".
                    String btn_tag = cb.Text;
                    int p = btn_tag.IndexOf("*");
                    if (p > 0)
                        btn_tag = btn_tag.Substring(0, p);

                    // A tag that matches no branch keeps nums empty, so its caption becomes the
                    // tag followed by a bare asterisk.
                    string nums = "";

                    if (btn_tag == "超期库存")
                    {
                        int int_Days = MainForm.迟发警告;
                        DateTime dat_Now = DateTime.Now;
                        DateTime dat_Last = dat_Now.AddDays(-int_Days);

                        db = new db_Customer();
                        String sql = " and Id in(select SumId from t_PandianEditEd) and EdTime < '" + dat_Last.ToString("yyyy-MM-dd") + "'";
                        DataSet ds = (DataSet)db.SearchInfos_NoPending(sql, 0);
                        nums = ds.Tables[0].Rows[0]["Count"].ToString();
                    }
                    if (btn_tag == "欠出货")
                    {
                        int p2 = 0;
                        db_Piao_In_Order db_order = new db_Piao_In_Order();
                        // Reuses the query text held in search_欠出货, dropping everything from
                        // "@ORDER" onward when that marker appears after position 0.
                        string sql = search_欠出货;
                        if (sql.IndexOf("@ORDER") > 0)
                        {
                            sql = sql.Substring(0, sql.IndexOf("@ORDER"));
                        }
                        DataSet ds = (DataSet)db_order.SearchInfosBySql(sql, 0);
                        int j = 0;
                        int j2 = 0;
                        // Sums 小计 from the first two tables. If either read fails, the exception
                        // is swallowed: j keeps its value if only the second fails, and both stay
                        // 0 otherwise, so for example 4 and 3 give "7" and a missing second table
                        // gives "4".
                        try
                        {
                            j = int.Parse(ds.Tables[0].Rows[0]["小计"].ToString());
                            j2 = int.Parse(ds.Tables[1].Rows[0]["小计"].ToString());
                        }
                        catch (Exception) { }
                        p2 = j + j2;
                        nums = p2.ToString();
                    }

                    if (btn_tag == "入超9")
                    {
                        db_NowLib db_L = new db_NowLib();
                        string strSql = " and (IfCount<ClosedNumber)";
                        DataSet ds = (DataSet)db_L.SearchInfos(strSql, 0);
                        nums = ds.Tables[0].Rows[0]["Count"].ToString();
                    }
                    if (btn_tag == "余额超警")
                    {
                        // This refresh counts negative-balance rows through db_NowLib, while
                        // Ini_初始预警 runs the same condition through db_Customer.
                        db_NowLib db_L = new db_NowLib();
                        string strSql = " and (Isnull(dbo.sfu_jisuan(LibId),0)<0)";
                        DataSet ds = (DataSet)db_L.SearchInfos(strSql, 0);
                        nums = ds.Tables[0].Rows[0]["Count"].ToString();
                    }


                    // Same two-stage 成整仓 count as in Ini_初始预警, with different day offsets. The
                    // inner scan again needs a pic_提醒 control captioned exactly 成整仓, and
                    // afterwards the outer loop ends, so buttons after this one are left as they
                    // were.
                    if (btn_tag == "成整仓")
                    {
                        ie = null;
                        db = null;
                        cb = null;

                        db = new db_Customer();
                        ie = this.panel_Main.Controls.GetEnumerator();
                        String strSql;

                        while (ie.MoveNext())
                        {
                            if (((System.Windows.Forms.Control)ie.Current).GetType() == typeof(Frame.MyButton)
                                && ((System.Windows.Forms.Control)ie.Current).Name == "pic_提醒")
                            {
                                btn_tag = ((Frame.MyButton)(System.Windows.Forms.Control)ie.Current).Text;
                                strSql = "";

                                if (btn_tag == "成整仓")
                                {
                                    int NumberCales;
                                    DateTime dat1;
                                    strSql = " and ((IfCount=ClosedNumber))";

                                    if (db.SearchInfos(strSql).Tables[0].Rows.Count > 0)
                                    {
                                        String date = db.SearchInfos(strSql).Tables[0].Rows[0]["EdTime"].ToString().Substring(0, 10);

                                        DateTime dat_Now = DateTime.Now;
                                        // Both operands read the current day of month, so day is 0
                                        // unless midnight passes between the two reads. The
                                        // windows then start at today, yesterday and two days ago.
                                        int day = dat_Now.Day - DateTime.Now.Day;
                                        NumberCales = day;

                                        dat1 = DateTime.Now;
                                        strSql = " and ((IfCount=ClosedNumber))";
                                        strSql += " and (CreatTime >='" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd 00:00:01") + "'"
                                     + " and CreatTime < '" + dat1.ToString("yyyy-MM-dd 23:59:59") + "')";
                                        DataSet dss = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                        DataSet dss2 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                        // With day = 0, the range is today 00:00:01 through today
                                        // 23:59:59, less the undated t_PandianEditEd count.
                                        int4_成整仓 = int.Parse(dss.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(dss2.Tables[0].Rows[0]["Count"].ToString());

                                        NumberCales = day + 1;
                                        dat1 = DateTime.Now;
                                        strSql = " and ((IfCount=ClosedNumber))";
                                        strSql += " and (CreatTime >='" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd 00:00:01") + "'"
                                     + " and CreatTime < '" + dat1.AddDays(-NumberCales + 1).ToString("yyyy-MM-dd 23:59:59") + "')";
                                        DataSet dss3 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                        DataSet dss4 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                        int3_成整仓 = int.Parse(dss3.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(dss4.Tables[0].Rows[0]["Count"].ToString());

                                        NumberCales = day + 2;
                                        dat1 = DateTime.Now;
                                        strSql = " and ((IfCount=ClosedNumber))";
                                        strSql += " and (CreatTime >='" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd 00:00:01") + "'"
                                     + " and CreatTime < '" + dat1.AddDays(-NumberCales + 1).ToString("yyyy-MM-dd 23:59:59") + "')";
                                        DataSet dss5 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                        DataSet dss6 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                        int2_成整仓 = int.Parse(dss5.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(dss6.Tables[0].Rows[0]["Count"].ToString());
                                    }
                                    else
                                    {
                                        // Without any equal-count rows, the single-day count below
                                        // looks three days back.
                                        NumberCales = 3;
                                    }
                                    // These resets run on both paths, so the windowed results just
                                    // computed are discarded and the caption's last three numbers
                                    // are 0 0 0 here.
                                    int2_成整仓 = 0;
                                    int3_成整仓 = 0;
                                    int4_成整仓 = 0;

                                    strSql = " and ((IfCount=ClosedNumber))";
                                    dat1 = DateTime.Now;
                                    // After the windowed branch NumberCales is day + 2, usually 2,
                                    // so int1 counts rows created two days ago. Otherwise it
                                    // counts three days back.
                                    strSql += " and (dbo.GetDate(CreatTime) =dbo.GetDate('" + dat1.AddDays(-NumberCales).ToString("yyyy-MM-dd") + "'))";
                                    DataSet dss7 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(strSql, 0);
                                    DataSet dss8 = (DataSet)(new Parameters.db_NowLib()).SearchInfos(" and ((IfCount=ClosedNumber)) and (Id in(select SumId from t_PandianEditEd))", 0);
                                    int1_成整仓 = int.Parse(dss7.Tables[0].Rows[0]["Count"].ToString()) - int.Parse(dss8.Tables[0].Rows[0]["Count"].ToString());
                                }
                            }
                        }
                        if (this.FrmMain.btn_成整仓.Text != int1_成整仓 + "(" + int2_成整仓 + " " + int3_成整仓 + " " + int4_成整仓 + ")")
                        {
                            this.int1_totalNumber = 0;
                            this.int2_totalNumber = 0;
                            this.int3_totalNumber = 0;
                            this.int4_totalNumber = 0;
                            // Builds the same combined query as in Ini_初始預警: four equal-count
                            // clauses followed by sqlServerDate(1) through (3).
                            strSql =string.Concat( " and ((IfCount=ClosedNumber))", 
                                " and ((IfCount=ClosedNumber))", 
                                " and ((IfCount=ClosedNumber))", " and ((IfCount=ClosedNumber))" );


                            for (int i = 1; i <= 4; i++)
                            {
                                switch (i)
                                {
                                    case 1:
                                        strSql = strSql + this.sqlServerDate(i);
                                        break;
                                    case 2:
                                        strSql = strSql + this.sqlServerDate(i);
                                        break;
                                    case 3:
                                        strSql = strSql + this.sqlServerDate(i);
                                        break;

                                }

                            }
                            
                            DataSet ds7 = (DataSet)(new db_NowLib()).SearchInfos_成整仓伊纳(strSql, int1_totalNumber, int2_totalNumber, int3_totalNumber, int4_totalNumber, 4);


                            if (ds7 != null)
                            {
                                // The first number is table 0's Count minus the Counts of tables 1
                                // to 3 from the combined query.
                                int1_成整仓 = int.Parse(ds7.Tables[0].Rows[0]["Count"].ToString())- int.Parse(ds7.Tables[1].Rows[0]["Count"].ToString()) - 
                                    int.Parse(ds7.Tables[2].Rows[0]["Count"].ToString()) - int.Parse(ds7.Tables[3].Rows[0]["Count"].ToString());
                                this.FrmMain.btn_成整仓.Text = int1_成整仓 + "(" + int2_成整仓 + " " + int3_成整仓 + " " + int4_成整仓 + ")";
                            }
                        }

                        cb = null;
                        db = null;

                        // Returns to the outer while on the exhausted inner enumerator, which ends
                        // the refresh, and this button's own caption is not rewritten.
                        continue;
                    }

                    if (btn_tag == "重复加工")
                    {
                        string sql = " and (IndexId in(select Id from t_wares where Name='口金' and ClassName='物料')) and IfState=0";
                        // Results are kept in the_modal匹配 and the_modal出货重复 fields rather than
                        // locals, so they remain available after this method returns.
                        the_modal匹配 = (DataSet)(new Parameters.db_AllBill().SearchInfos(sql, 0));

                        if (the_modal匹配 != null)
                        {
                            db_Piao_Out db_out = new db_Piao_Out();
                            the_modal出货重复 = (DataSet)db_out.SearchInfosBySql_出货加工(0);

                            string[] utypeArr = new string[2];

                            if (this.the_modal匹配.Tables[0].Rows.Count > 0)
                            {
                                DataSet ds2 = (DataSet)(new Parameters.db_Piao_Out()).SearchInfos(the_modal匹配.Tables[0].Rows[0]["Id"].ToString(), 1);
                                utypeArr[0] = the_modal匹配.Tables[0].Rows[0]["LinkMan"] + "";
                                utypeArr[1] = "";

                                if (ds2 != null && ds2.Tables[0].Rows.Count > 0)
                                {
                                    int int1 = 0;
                                    DataRow[] drs = the_modal出货重复.Tables[0].Select("LibId='" + ds2.Tables[0].Rows[0]["CustID"] + "'");

                                    if (drs.Length > 0)
                                    {
                                        // Unlike Ini_初始预警, there is no break: every processing row
                                        // of the customer that matches no outbound Id and has link
                                        // rows adds 1 to int1.
                                        for (int ik = 0; ik < drs.Length; ik++)
                                        {
                                            Boolean isfind = false;
                                            DataSet ds4;
                                            for (int j = 0; j < ds2.Tables[0].Rows.Count; j++)
                                            {
                                                ds4 = (DataSet)(new Parameters.db_Piao_Acct_Links()).SearchInfos(" and (Target='t_piao_out' and SourceId=" + drs[ik]["Id"] + ")", 0);

                                                if (int.Parse(drs[ik]["Id"].ToString()) == int.Parse(ds2.Tables[0].Rows[j]["Id"].ToString()) ||
                                                    ds4.Tables[0].Rows.Count == 0)
                                                {
                                                    isfind = true;
                                                }
                                            }

                                            if (!isfind)
                                            {
                                                int1 = int1 + 1;
                                            }
                                        }
                                    }
                                    nums =  int1+"";
                                }
                                else
                                {
                                    int int1 = 0;
                                    // No outbound rows for the bill: nums becomes the number of
                                    // processing rows with the bill's LibId, or "0" when there are
                                    // none.
                                    DataRow[] drs = the_modal出货重复.Tables[0].Select("LibId='" + the_modal匹配.Tables[0].Rows[0]["LibId"] + "'");

                                    if (drs.Length > 0)
                                    {
                                        int1 = int1 + drs.Length;
                                    }
                                    nums = int1 +"";
                                }
                            }
                        }
                    }
                    if (btn_tag == "到期客户")
                    {
                        System.Data.DataSet ds = db.SearchInfos(" and (TimeTo<getdate())");
                        nums = ds.Tables[0].Rows[0]["Count"].ToString();
                    }
                    if (btn_tag == "IC代未用")
                    {
                        System.Data.DataSet ds = db.SearchInfos(" and (AddString13 ='申请供应商代码')" +
                            " and Id not IN(select Id from t_Piao_CG_Order where AddString14 is not null)");
                        nums = ds.Tables[0].Rows[0]["Count"].ToString();
                    }
                    if (btn_tag == "加工未审")
                    {
                        db_Piao_Out_Rece db_rece = new db_Piao_Out_Rece();
                        string sql = " and IfState=0 and (Id in (select Piao_OutId from t_Piao_Out_Rece))";
                        DataSet ds = (DataSet)db_rece.SearchInfos(sql, 0);
                        nums = ds.Tables[0].Rows[0]["Count"].ToString();
                    }
                    if (btn_tag == "口袋同步")
                    {
                        db_Piao_Out_Rece db_rece = new db_Piao_Out_Rece();
                        Parameters.db_Piao_Out db_out = new Parameters.db_Piao_Out();
                        string sql;

                        // An empty setting selects the first format, with start_date as {0} and
                        // the date three months back as {2}. Otherwise the text is concatenated
                        // with start_date and last month's yyyy-MM. nums is set only when rows
                        // come back.
                        string start_date = (string)DB.GetConfigValue("采购管理", "OnLine_SaleMonth_start", "");

                        if (start_date == "")
                        {
                            sql = string.Format(" and ( ((TimeOut>='{0}' and IfState=1) or (TimeOut is null and Id in(select Head_Parentid from t_piao_out where TimeOut>='{2}' and IfState=1)))  and ( AddString11 is null or AddString11=0 or AddString11<>1 or AddString11 <>3) and Sumtype<>'转' and Kind<>3 )",
                                start_date, DB.GetServerDate().AddMonths(-1).ToString("yyyy-MM"), DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            sql =" and ((( TimeOut>='" + start_date + "' and ( AddString11 is null or AddString11=0 or AddString11<>1 or AddString11 <>3)" +
                            " ) or ( AddString11=3 and Id in ( select Head_Parentid from t_piao_out where TimeOut>='" +
                            DB.GetServerDate().AddMonths(-1).ToString("yyyy-MM") + "'" + " and AddString11 <>1)))  and  Sumtype<>'转' and Kind<>3 )";
                        }
                        
                        DataSet ds = (DataSet)db_out.SearchInfos(sql, 0);

                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            nums = ds.Tables[0].Rows[0]["Count"].ToString();
                        }
                    }
                    if (btn_tag == "出低价")
                    {
                        // Only the low-price outbound count is shown here. The WaitingCust range
                        // that Ini_初始预警 adds is not part of this refresh.
                        int int_Days = MainForm.迟发警告;
                        DateTime dat_Now = DateTime.Now;

                        string[] timeArr = new string[5];
                        timeArr[0] = "尾货:";
                        timeArr[1] = dat_Now.ToString("yyyy-MM-dd");
                        timeArr[2] = " 00:00:00";
                        timeArr[3] = dat_Now.AddMonths(-1).ToString("yyyy-MM-dd");
                        timeArr[4] = "";
                        
                        DataSet ds = (DataSet)(new db_NowLib()).SearchInfos_ItemMoney_OutPeople(timeArr, (decimal)10.00,0);

                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            nums = ds.Tables[0].Rows[0]["Count"].ToString();
                        }
                    }
                    if (btn_tag == "出低价~")
                    {
                        DateTime dateTime = DateTime.Now;
                        AvoidPriceClientBLL bll = new AvoidPriceClientBLL(FrmMain.NumberId);
                        // When the user has an avoid-price client, return leaves the whole method,
                        // so this caption and every button after it in the panel keep their old
                        // text.
                        if (bll.HasAvoidClient()) return;
                        DataSet ds = bll.SearchAvoidClient(dateTime);

                        if (ds != null && ds.Tables[0].Rows.Count > 0)
                        {
                            nums = ds.Tables[0].Rows[0]["Count"].ToString();
                        }
                    }
                    if (btn_tag == "采购未审")
                    {
                        db_Piao_In_Order db_in_order = new db_Piao_In_Order();

                        string sql = " and IfState=0 and (TimeCome>='" + DateTime.Now.AddMonths(-6).ToString("yyyy-MM-dd") + "')";
                        DataSet ds = (DataSet)(new Parameters.db_Piao_In_Order()).SearchInfos(sql, 0);

                        // The count is the number of returned rows of pending orders from the last
                        // six months, not a Count column.
                        nums = ds.Tables[0].Rows.Count + "";
                    } 
                    if (btn_tag == "配送未审")
                    {
                        Parameters.db_Piao_Out db_out = new Parameters.db_Piao_Out();
                        // Matches unreviewed outbound bills whose TimeOut equals today's date
                        // text.
                        string sql = " and IfState=0 and TimeOut='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                        DataSet ds = (DataSet)db_out.SearchInfos(sql, 0);
                        if (ds != null)
                        {
                            nums = ds.Tables[0].Rows[0]["Count"].ToString();
                        }
                    } 
                    // This second 重复加工 check runs after the one above on the same pass, re-queries
                    // the_modal匹配 and replaces nums with its row count.
                    if (btn_tag == "重复加工")
                    {
                        string sql = " and (IndexId in(select Id from t_wares where Name='口金' and ClassName='物料')) and IfState=0";
                        the_modal匹配 = (DataSet)(new Parameters.db_AllBill().SearchInfos(sql, 0));
                        if (the_modal匹配 != null)
                        {
                            nums = the_modal匹配.Tables[0].Rows.Count + "";
                        }
                    }
                    if (btn_tag == "清盘日出货未审")
                    {
                        Parameters.db_Piao_Out db_out = new Parameters.db_Piao_Out();
                        DateTime dat = DB.GetServerDate();
                        // Same query as in Ini_初始预警: ids one below outbound rows dated after the
                        // server date whose Id appears in the Parentidstr of rows named
                        // CustLinkId.
                        string sql = " and (Id in (select (Id-1) from t_Piao_Out where TimeOut>'" + string.Format("{0:yyyy/MM/dd}", dat) + "' and Id in (select Parentidstr from t_Piao_Out where Name='" + CustLinkId + "')))";
                        DataSet ds = (DataSet)db_out.SearchInfos(sql, 0);
                        if (ds != null)
                        {
                            nums = ds.Tables[0].Rows[0]["Count"].ToString();
                        }
                    }
                    // Owner buttons show no count, so their caption ends with a bare asterisk.
                    if (btn_tag == "入库老板")
                    {
                        nums = "";
                    }
                    if (btn_tag == "出库老板")
                    {
                        nums = "";
                    }
                    if (btn_tag == "我的客户s")
                    {
                        db_Customer db_Stuff = new db_Customer();
                        DateTime dat1 = DateTime.Now;
                        // The subquery is row-independent, so nums is either the number of joined
                        // staff rows or, when no row comes back, left empty.
                        string strSql = " and ((SELECT MAX(Dephone1) From t_Customer) > '" + dat1.ToString("yyyy/MM/dd") + "')";
                        DataSet ds = (DataSet)(new db_Customer()).SearchInfos_JoinStaff(strSql, 0);
                        if (ds.Tables[0].Rows.Count > 0) nums = ds.Tables[0].Rows.Count + "";
                    }

                    // Rebuilds the caption as tag, "*" and count, which the cut at the top of the
                    // loop relies on to remove the old count on the next refresh.
                    cb.Text = string.Concat(btn_tag, "*", nums);

                }
            }//while (ie.MoveNext())

        }

    }
}
