/*
 * Drives the batch-stocktake form: InitCountBar uses GetSumByLib to decide whether a new batch may
 * be created, resets the batch buttons and labels, then adds one clickable count bar per stocktake
 * batch to panel_Libs before loading the batch grid and the detail grid. Refresh_库存明细 fills
 * dgv_Detail for the batch held in _oPanDianPi, and SetSelectedStyle gives every count bar except
 * _lb_Cur the plain look. The methods share _oPanDian, _oLib, _oPanDianPi and _lb_Cur, and the
 * detail refresh does nothing until _oPanDianPi is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using Frame.MyControls;
using Parameters;
using Frame;

namespace Stock
{
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSelectedStyle()
        {
            Common.MyCountBar mlbl;
            foreach (Control srcControl in this.panel_Libs.Controls)
            {
                // This is an exact type match, so controls derived from MyCountBar are skipped,
                // and _lb_Cur keeps whatever style it already has.
                if (srcControl.GetType() == typeof(Common.MyCountBar))
                {
                    mlbl = (Common.MyCountBar)srcControl;
                    if (mlbl == _lb_Cur)
                    {
                        continue;
                    }
                    mlbl.Font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                    mlbl.BorderStyle = BorderStyle.None;
                }               
            }
        }
        /// <summary> 
        /// 刷新批列表； 
        /// </summary> 
        /// <param name="sCond"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshPiInf( string sCond )
        {
            // The caller passes a bare condition and the where keyword is added here, so sCond
            // must not begin with it.
            DataSet ds = new db_PanDianPi().SelectByCond(" where " + sCond);
            // A missing data set or a missing first table clears the batch grid instead of leaving
            // stale rows.
            if (ds == null){ dgv_PiInf.SafeSetRows(null);   return;   }
            if (ds.Tables[0] == null) { dgv_PiInf.SafeSetRows(null);  return; }
            dgv_PiInf.SafeSetRows( ds.Tables[0] );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Refresh_库存明细()
        {
            // With no batch chosen, the detail grid keeps its current rows.
            if ( _oPanDianPi==null ){   return;}
            string strCmd = "盘点批ID=" + _oPanDianPi.盘点批ID;
            strCmd = strCmd.Replace("@lib_id", _oLib.仓库ID.ToString() ).Replace("@lib_batch", (_oPanDianPi.批名称 ?? "").Replace("'", "''") );
            if (_oPanDian.盘点ID.ToString() == "") { strCmd = strCmd.Replace("  and d.period_id = @period_id and d.idept=@idept ", ""); }
            else{ strCmd = strCmd.Replace("@period_id", _oPanDian.盘点ID.ToString()).Replace("@idept", _oLib.仓库ID.ToString()); }
            DataSet ds = new db_PanDianDetail().SelectByCond(strCmd);
            int row=0;
            // With no data set, the grid gets an empty table shaped by new_PanDianDetail and row
            // stays 0, so no summary text is written.
            if (ds == null)
            {
                DataSet dsEmpty = new DataSet();
                dsEmpty.Tables.Add(new_PanDianDetail());
                dgv_Detail.SafeSetRows(dsEmpty.Tables[0]);
            }
            else
            {
                dgv_Detail.SafeSetRows(ds.Tables[0]);
                row = dgv_Detail.RowCount;
            }


            dgv_Detail[0, 0].Value = row.ToString();
            dgv_Detail[1, 0].Value = _oPanDianPi.批名称;
            for (int ii = 0; ii < dgv_Detail.RowCount; ii++)
            {
                // Blank totals become 0, so the summary reads numbers rather than empty text.
                if (dgv_Detail.GetCellStr(ii, "全部差异数量") == "") { dgv_Detail.SetCellValue(ii, "全部差异数量", "0"); }
                if (dgv_Detail.GetCellStr(ii, "全部盘点数量") == "") { dgv_Detail.SetCellValue(ii, "全部盘点数量", "0");}
                if (dgv_Detail.GetCellStr(ii, "全部库存数量") == "") { dgv_Detail.SetCellValue(ii, "全部库存数量", "0"); }
            }
           
            if (row == 0) { return; }
            // Totals are read from the last grid row. Format n0 rounds to whole numbers with group
            // separators, so 12345.6 shows as 12,346. The 复盘数量 figure comes from the 全部差异数量
            // column.
            txt_明细合计.Text = "总行数:"+dgv_Detail.RowCount.ToString() +",总数量:"+ dgv_Detail.SafeGetFloat(dgv_Detail.RowCount-1,"全部库存数量").ToString("n0")+",盘点数量:" + dgv_Detail.SafeGetFloat(dgv_Detail.RowCount - 1, "全部盘点数量").ToString("n0") + ",复盘数量:" + dgv_Detail.SafeGetFloat(dgv_Detail.RowCount - 1, "全部差异数量").ToString("n0");
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btn_刷新全部库存明细_Click(object sender, EventArgs e)
        {
            Refresh_库存明细();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitCountBar()
        {
            // The value -1 stands for no warehouse. It keeps the new-batch button disabled and
            // lets the bar loop run.
            decimal num = -1;
            if (_oLib != null)
            {
                // When the stocktake ID prints as empty, the warehouse ID is used in its place.
                // str2 is the warehouse ID in both branches.
                string str1 = _oPanDian.盘点ID.ToString() == "" ? _oLib.仓库ID.ToString() : _oPanDian.盘点ID.ToString();
                string str2 =_oPanDian.盘点ID.ToString()== "" ? _oLib.仓库ID.ToString() : _oLib.仓库ID.ToString();
                num = GetSumByLib(str1, str2);
            }
  
            // A sum of 0 is the only case that allows a new batch. That case then returns before
            // any bars are drawn.
            btn_新建批盘点.Enabled = num == 0;
            CountBar.Text = num == 0 ? "--新建批开始操作--" : "--请选择批操作--" ;
            this.lb_批信息.Text = "";
            this.lb_边框1.Visible = false;
            this.lb_边框2.Visible = false;
            this.lb_边框3.Visible = false;
            this.lb_边框4.Visible = false;
            // Every batch action stays disabled until a bar is clicked.
            btn_删除批.Enabled = btn_修改批.Enabled = false;
            btn_保存盘点表.Enabled = btn_录入盘点数.Enabled =btn_录入复盘数.Enabled= btn_修正库存.Enabled =chk_显示无差异行.Enabled = false; ;
            btn_打印盘点表.Enabled = btn_打印复盘表.Enabled =false;
            if (CountBar == null) { return; }
            if (num==0){ return;}

            decimal sum = 0;
            os_PanDianPi oTmp = Get_os_PanDianPi(" where 盘点ID=" + this._oPanDian.盘点ID);
            if (oTmp == null || oTmp.objs == null) { return; }
            o_PanDianPi od;   
            o_PanDianPi[] objs ;
            objs = oTmp.objs;
            foreach (o_PanDianPi od1 in objs)
            {
                od = (o_PanDianPi)(od1);
                // Without a warehouse, a bar shows only the batch name and always has count -1.
                if ( _oLib == null)
                {
                    Common.MyCountBar mlbl = new Common.MyCountBar();
                    mlbl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mlbl_MouseClick);
                    mlbl.Text = od.批名称;
                    mlbl.myTag = od;
                    mlbl.myCount = -1;
                    mlbl.Width= 100 ;
                    mlbl.Height = 100 ;
                    // Zero progress is drawn in yellow, and any other value takes its colour from
                    // GetColorByNum.
                    mlbl.CountColor = od.盘点进度 ==0?Color.FromArgb(255, 222, 0):GetColorByNum( od.盘点进度);
                    panel_Libs.Controls.Add(mlbl);
                    continue;
                }
                // Only batches in the current warehouse show their progress; batches in other
                // warehouses get -1.
                decimal count = _oLib.仓库ID == od.仓库ID ? od.盘点进度 : -1;

                Common.MyCountBar lb1 = new Common.MyCountBar();
                lb1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mlbl_MouseClick);
                lb1.Text =od.批名称+"[" + _oLib.仓库名称 + "]";
                lb1.myTag = od;
                lb1.myCount = count;
                lb1.Width = 100;
                lb1.Height = 100 ;
                lb1.CountColor = od.盘点进度 ==0? Color.FromArgb(255,222,0):GetColorByNum( od.盘点进度);
                panel_Libs.Controls.Add(lb1);
            }
            // Loads the batch grid filtered by this stocktake and warehouse, then the detail of
            // whichever batch is current.
            RefreshPiInf(" period_id="+this._oPanDian.盘点ID.ToString() +" and idept ="+this._oLib.仓库ID.ToString());

            Refresh_库存明细();
        }
    }
}
