/*
 * Builds SQL condition fragments from each tab's date picker and goods-tree selection, runs them
 * through db_Piao_In queries, and binds the first returned table to that tab's grid with a totals
 * line beside it. The goods and category rankings re-query when a button is clicked or a tree node
 * is selected. Choosing a row in the category grid loads that category's detail rows, using the
 * date range copied into dtp_分类排行_帐 when the category query last ran.
 */
using Common;
using DevComponents.DotNetBar;
using Parameters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
 
namespace Query
{
    public partial class FrmQ_采购排行榜 : Frame.FrmBaseFrame
    {
        public FrmQ_采购排行榜()
        {
            InitializeComponent();
        }

        private void FrmQ_采购排行榜_Load(object sender, EventArgs e)
        {
             InitWindow();
        }

        private void InitWindow()
        {
            // The operator name decides whether Column2 and Column3 are dropped, and the named
            // right decides whether Column1 is dropped; the columns are removed from dgv_全部明细
            // rather than hidden.
            if (Frame.global_Set.sNowOperatorName == "admin")
            {
                this.dgv_全部明细.Columns.Remove("Column2");
                this.dgv_全部明细.Columns.Remove("Column3");
            }
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看"))
            {
                this.dgv_全部明细.Columns.Remove("Column1");
            }
            this.Tree_Goods_商品排行.Refresh_Tree();
            this.TreeGoods_分类排行.Refresh_Tree();
            this.TreeGoods_分类排行.CheckBoxes = true;
            // Each range starts one month before today at midnight and ends today; AddMonths
            // clamps to the month's last valid day.
            this.dtp_商品排行._BeginDate = Convert.ToDateTime(DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_商品排行._EndDate = DateTime.Today;
            this.dtp_分类排行._BeginDate = Convert.ToDateTime(DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_分类排行._EndDate = DateTime.Today;
            this.dtp_供应商排行._BeginDate = Convert.ToDateTime(DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_供应商排行._EndDate = DateTime.Today;
            this.dtp_分类排行_帐._BeginDate = Convert.ToDateTime(DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_分类排行_帐._EndDate = DateTime.Today;
            this.dtp_供应商排行_票._BeginDate = Convert.ToDateTime(DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_供应商排行_票._EndDate = DateTime.Today;
            // Only the goods ranking is queried on opening; the other tabs wait for their own
            // buttons.
            Refresh_商品排行();
        }

        private static string ToSqlText(object value)
        {
            // Doubling single quotes lets the value sit inside a quoted SQL literal; a null value
            // becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        private string getCond_商品排行()
        {
            // Every fragment starts with " AND", so the query method must append it after an
            // existing WHERE clause.
            string str_Cond = "";
            Parameters.o_GoodsType _GoodsType; 

            string[] A = new string[5]; 
            A[0] = " AND a.DateTime >= '"; 
            A[1] = this.dtp_商品排行._BeginDate.ToString("yyyy-MM-dd"); 
            A[2] = "' AND a.DateTime <= '";
            A[3] = this.dtp_商品排行._EndDate.ToString("yyyy-MM-dd"); 
            A[4] = "'"; 
            str_Cond = string.Concat(A); 

            // The root node, or a node without a tag, means no type filter; only a deeper tagged
            // node narrows the ranking.
            if (this.Tree_Goods_商品排行.SelectedNode != null
                && this.Tree_Goods_商品排行.SelectedNode.Level != 0
                && this.Tree_Goods_商品排行.SelectedNode.Tag != null)
            {
                 _GoodsType = (Parameters.o_GoodsType)this.Tree_Goods_商品排行.SelectedNode.Tag;
                 // This is an exact match on GoodsTypeID2, unlike the prefix match the category
                 // ranking uses.
                 str_Cond = str_Cond + " And a.GoodsTypeID2='" + ToSqlText(_GoodsType.分类ID) + "'"; 
            }
            return str_Cond;
        }
        private void Refresh_商品排行()
        {
            DataSet _DataSet;
            Parameters.db_Piao_In _db_Piao_In = new db_Piao_In 
            { 
            };
             _DataSet = _db_Piao_In.SelectBuyRankingListByCond(this.getCond_商品排行());
             // A null DataSet empties the grid and clears the totals text, and the method returns
             // before the totals are built.
             if(_DataSet != null)
            {
                this.dgv_商品排行.DataSource = _DataSet.Tables[0];
            }
            else
            {
                this.dgv_商品排行.DataSource = null;
                this.txt_商品排行.Text=""; 
                return;
            }
             // The text joins the row count with the values GetSumFrom_Dgv returns for the Qty and
             // XXTotalBase columns, each formatted N2; for example, 3 rows with a Qty result of
             // 12.5 give "合计:共3 条记录 / 12.50 / …".
             this.txt_商品排行.Text="合计:共"+this.dgv_商品排行.RowCount.ToString()+" 条记录"+" / "+Frame.CommFun.GetSumFrom_Dgv(this.dgv_商品排行, "Qty", "").ToString("N2")+" / "+Frame.CommFun.GetSumFrom_Dgv(this.dgv_商品排行, "XXTotalBase", "").ToString("N2")+" / "; 
         }

        private void btn_查询_Click(object sender, EventArgs e)
        {
            this.Refresh_商品排行(); 
        }
        private void Tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Refresh_商品排行(); 
        }

        private void btn_查询_分类排行_Click(object sender, EventArgs e)
        {
            // Copying the range here lets the detail grid use the same dates as the ranking just
            // run, even if dtp_分类排行 is changed afterwards.
            this.dtp_分类排行_帐._BeginDate = this.dtp_分类排行._BeginDate;
            this.dtp_分类排行_帐._EndDate = this.dtp_分类排行._EndDate;

            Refresh_分类排行();
        }

        private void Refresh_分类排行()
        { 
            string[] A = new string[5];
            A[0] = " AND a.DateTime >= '"; 
            A[1] = this.dtp_分类排行._BeginDate.ToString("yyyy-MM-dd");
            A[2] = "' AND a.DateTime <= '";
            A[3] = this.dtp_分类排行._EndDate.ToString("yyyy-MM-dd"); 
            A[4] = "'";
            string stra = string.Concat(A); 
            string str3 = ""; 
            bool isAll = false;
            Parameters.o_GoodsType _GoodsType;
            if (this.TreeGoods_分类排行.SelectedNode != null
                && this.TreeGoods_分类排行.SelectedNode.Level != 0
                && this.TreeGoods_分类排行.SelectedNode.Tag != null)
            {
                 _GoodsType = (Parameters.o_GoodsType)this.TreeGoods_分类排行.SelectedNode.Tag;
                 // The trailing % turns the category ID into a prefix match on TreeID.
                 stra = stra + " and g.TreeID like '" + ToSqlText(_GoodsType.分类ID) + "%'"; 
            }

            // This reads the ID back out of the condition. If stra ends with "TreeID like
            // '0102%'", index points just past the opening quote, endIndex at "%'", and str3
            // becomes "0102", in its quote-doubled form.
            if (stra.Contains(" and g.TreeID like '"))
            {
                string startText = "TreeID like '";
                string endText = "%'";
                int index = stra.IndexOf(startText) + startText.Length; 
                int endIndex = stra.IndexOf(endText); 
                str3 = stra.Substring(index, endIndex - index);
            }

            // An empty str3 means no category node was chosen, so isAll asks Select_分类排行 for all
            // categories.
            if (str3 == "")
            {
                isAll = true;
            }
           
            Parameters.db_Piao_In _db_Piao_In = new db_Piao_In 
            { 
            };

            DataSet _DataSet = _db_Piao_In.Select_分类排行(stra, str3, isAll); 
            if (_DataSet != null)
            {
                this.dgv_分类排行.DataSource = _DataSet.Tables[0];
            }
            else
            {
                this.dgv_分类排行.DataSource = null;
                this.txt_分类排行.Text=""; 
                return;
            }
            this.txt_分类排行.Text="合计:共"+this.dgv_分类排行.RowCount.ToString()+" 条记录"+" / "+Frame.CommFun.GetSumFrom_Dgv(this.dgv_分类排行, "Qty", "").ToString("N2") +" / "+Frame.CommFun.GetSumFrom_Dgv(this.dgv_分类排行, "XXTotalBase", "").ToString("N2")+" / "; 
         }

        private void TreeGoods_分类排行_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Refresh_分类排行();
        }

        private void dgv_分类排行_SelectionChanged(object sender, EventArgs e)
        {
             string str=""; 
            DataSet dataSet;
  
            // CurrentRow is null when the grid is empty, so no detail query runs.
            if(this.dgv_分类排行.CurrentRow == null )
            {
               return;
            }

            string[] A = new string[5];
            A[0] = " AND a.DateTime >= '"; 
            A[1] = this.dtp_分类排行_帐._BeginDate.ToString("yyyy-MM-dd"); 
            A[2] = "' AND a.DateTime <= '";
            A[3] = this.dtp_分类排行_帐._EndDate.ToString("yyyy-MM-dd"); 
            A[4] = "'"; 
            str = string.Concat(A); 
            // The current row's TreeID is used as a prefix, so the details cover every TreeID that
            // starts with it.
            str = str + " and g.TreeID like '" + ToSqlText(this.dgv_分类排行.CurrentRow.Cells["TreeID"].Value) + "%'";
            // ORDER BY is appended after the conditions so the detail rows come back in date
            // order.
            str = str + " ORDER BY a.DateTime";

            db_Piao_In _db_Piao_In = new db_Piao_In{ }; 
             
           dataSet = _db_Piao_In.SelectPiaoInInfByCond(str);
           if (dataSet != null)
           {
               this.dgv_全部明细.DataSource = dataSet.Tables[0]; 
               // Only the row count is shown here, without sums.
               this.txt_合计分类排行帐.Text="合计:" + this.dgv_全部明细.RowCount + "条"; 
           }
           else
           {
               this.dgv_全部明细.DataSource = null;
               this.txt_合计分类排行帐.Text = "";
           }
        }

        #region 供应商排行

        /// <summary>
        /// 构造供应商排行的查询条件
        /// </summary>
        /// <returns></returns>
        private string getCond_供应商排行()
      {
     	  // The supplier condition uses the same date filter as the other tabs.
     	  string Cond="";

      	  string[] A = new string[5];
           A[0] = " AND a.DateTime >= '"; 
           A[1] = this.dtp_供应商排行._BeginDate.ToString("yyyy-MM-dd"); 
           A[2] = "' AND a.DateTime <= '";
           A[3] = this.dtp_供应商排行._EndDate.ToString("yyyy-MM-dd"); 
           A[4] = "'"; 
           Cond = string.Concat(A); 
           // Rows with no supplier are dropped, since they cannot be ranked under one.
           Cond = Cond + " AND a.SupplierID IS NOT NULL";
     
           return Cond;
      }

        #endregion
    }
}
