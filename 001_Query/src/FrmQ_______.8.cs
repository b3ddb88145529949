/*
 * A query form with two tabs for expense records, one for asset categories and one for operating
 * income and expense, each with its own category tree, grid, date range and totals box. On load
 * the grids stop offering a blank new row, both query panels refresh their columns, the two trees
 * are built from the finance parameter tables, and both date ranges are set to the last month.
 * RefreshData runs the statement returned by GetCond and shows the result only on the tab now
 * selected. It then writes a count and amount total, colours the rows by a status column and fills
 * the flow fields.
 */
using System;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar.Controls;

using Frame;
using System.Data;

namespace Query
{
    public partial class FrmQ_费用登记查询 : FrmBaseFrame
    {
        public FrmQ_费用登记查询()
        {
            InitializeComponent();
        }

        private void FrmQ_费用登记查询_Load(object sender, EventArgs e)
        {
            // Turning off the blank new row keeps Rows.Count equal to the number of data rows,
            // which RefreshData later prints as the record count.
            this.dgv_资产.AllowUserToAddRows = this.dgv_经营.AllowUserToAddRows = false;
            this.Query_资产分类.refresh_Dgv所有列();
            this.query_经营分类.refresh_Dgv所有列();
            this.InitTree资产();
            this.InitTree经营();
            // AddMonths keeps the day of month where it can and otherwise uses the last day, so a
            // load on 31 March starts the range on 28 or 29 February.
            this.date_日期资产._BeginDate = this.date_日期经营._BeginDate = DateTime.Now.AddMonths(-1);
            this.date_日期资产._EndDate = this.date_日期经营._EndDate = DateTime.Now;
        }

        //资产分类树
        private void InitTree资产()
        {
            // Returning in the designer keeps the form from reaching the database while it is
            // being edited.
            if (this.DesignMode)
                return;

            TreeNode root = new TreeNode("全部");
            // The root Name tells this tree apart from the operating tree, whose root is also
            // labelled "全部".
            root.Name = "资产";
            root.ToolTipText = "全部";
            root.Tag = "全部";
            TreeNode node = null, node2 = null, node3 = null;
            System.Data.DataSet all_ds;
            decimal num = 0;
            Parameters.o_Finance_ZiChan[] objects;

            // 10交通
            Parameters.o_Finance_ZiChan 交通 = Parameters.biz_Finance_ZiChan.Query_oByID("10");
            // If record "10" is not found, the tree simply has no transport node.
            if (交通 != null)
            {
                // The "P" format multiplies by 100 and adds a percent sign, so an amount of 0.25
                // shows as about "25.00%", with spacing that depends on culture.
                node = new TreeNode(交通.名称 + " " + 交通.金额.ToString("P"));
                node.Name = "交通费用";
                node.ToolTipText = "交通费用";
                node.Tag = "交通费用";
                root.Nodes.Add(node);
            }

            //20, 公司经费
            num = 0;
            Parameters.db_Finance_ZiChan local = new Parameters.db_Finance_ZiChan();
            all_ds = (DataSet)local.SelectByCond("资产类别='20'");
            if (all_ds != null)
            {
                // Compute returns DBNull when the table has no rows, which is mapped to 0 so that
                // the label still shows "0.00%".
                object sum = all_ds.Tables[0].Compute("sum(金额)", "");
                num = (sum == null || sum == DBNull.Value) ? 0 : Convert.ToDecimal(sum);
            }
            // This group node is added even when it has no children, so 公司经费 always appears.
            node2 = new TreeNode("公司经费 " + num.ToString("P"));
            node2.Name = "公司经费";
            node2.ToolTipText = "公司经费";
            node2.Tag = "公司经费";
            Parameters.os_Finance_ZiChan 公司经费 = Parameters.biz_Finance_ZiChan.Query_osByCond("资产类别='20'");
            if (公司经费 != null && 公司经费.objs != null && 公司经费.objs.Length > 0)
            {
                objects = 公司经费.objs;
                for (int j = 0; j < objects.Length; j++)
                {
                    Parameters.o_Finance_ZiChan o_Finance_ZiChan;
                    o_Finance_ZiChan = objects[j];
                    node3 = new TreeNode(o_Finance_ZiChan.名称 + " " + o_Finance_ZiChan.金额.ToString("P"));
                    // Child nodes are keyed by the category ID, and their Tag holds the ID value
                    // itself, while the group nodes use fixed strings.
                    node3.Name = o_Finance_ZiChan.资产分类ID.ToString();
                    node3.ToolTipText = o_Finance_ZiChan.名称;
                    node3.Tag = o_Finance_ZiChan.资产分类ID;
                    node2.Nodes.Add(node3);
                }
            }
            root.Nodes.Add(node2);

            //30, 招待费
            Parameters.o_Finance_ZiChan 招待费 = Parameters.biz_Finance_ZiChan.Query_oByID("30");
            if (招待费 != null)
            {
                // node3 is reused here, so it no longer refers to the last 公司经费 child.
                node3 = new TreeNode(招待费.名称 + " " + 招待费.金额.ToString("P"));
                node3.Tag = "招待费";
                node3.Name = "招待费";
                node3.ToolTipText = "招待费";
                root.Nodes.Add(node3);
            }

            // Added to the root only after all group nodes are attached.
            // Clearing first keeps a rebuild from leaving a second root.
            this.tree_资产.Nodes.Clear();
            this.tree_资产.Nodes.Add(root);
        }

        private void InitTree经营()
        {
            if (this.DesignMode)
                return;

            TreeNode root = new TreeNode("全部");
            root.Name = "经营";
            root.Tag = "全部";

            // The income and expense branches are built the same way and differ only in the 收入或支出
            // filter, and both are added even when they are empty.
            TreeNode t = new TreeNode("收入");
            t.Tag = "收入";
            Parameters.os_Finance_JingYing os = Parameters.biz_Finance_JingYing.Query_osByCond("收入或支出='收入'");
            Parameters.o_Finance_JingYing[] objs;
            if (os != null && os.objs != null && os.objs.Length > 0)
            {
                objs = os.objs;
                for (int j = 0; j < objs.Length; j++)
                {
                    Parameters.o_Finance_JingYing o_Finance_JingYing = objs[j];
                    TreeNode tn = new TreeNode(o_Finance_JingYing.名称);
                    tn.Name = o_Finance_JingYing.经营分类ID.ToString();
                    tn.Tag = o_Finance_JingYing.经营分类ID;
                    t.Nodes.Add(tn);
                }
            }
            root.Nodes.Add(t);

            t = new TreeNode("支出");
            t.Tag = "支出";
            os = Parameters.biz_Finance_JingYing.Query_osByCond("收入或支出='支出'");
            if (os != null && os.objs != null && os.objs.Length > 0)
            {
                objs = os.objs;
                for (int j = 0; j < objs.Length; j++)
                {
                    Parameters.o_Finance_JingYing o_Finance_JingYing = objs[j];
                    TreeNode tn = new TreeNode(o_Finance_JingYing.名称);
                    tn.Name = o_Finance_JingYing.经营分类ID.ToString();
                    tn.Tag = o_Finance_JingYing.经营分类ID;
                    t.Nodes.Add(tn);
                }
            }
            root.Nodes.Add(t);

            this.tree_经营.Nodes.Clear();
            this.tree_经营.Nodes.Add(root);
        }

        private void RefreshData()
        {
            //获取查询条件
            string f_query = GetCond();
            //查询
            System.Data.DataSet ds = null;
            ds = Frame.Database.base_db.dbFunction.GetDataSet(f_query);  // the whole statement, as its own call (db_FinanceRecord.Select(sql, 0), which nothing defines) ran it

            // Only the grid and total on the selected tab change, and the other tab keeps its
            // earlier result.
            if (tabControl_Main.SelectedTab == tabItem_资产)
            {
                // A null data set clears the grid and leaves the total text empty.
                this.dgv_资产.DataSource = (ds == null ? null : ds.Tables[0]);
                // For an empty table the sum is DBNull, which prints as an empty string after the
                // label.
                this.txt_资产合计.Text = (ds != null) ? "记录数：" + this.dgv_资产.Rows.Count +
                    "  金额合计： " + ds.Tables[0].Compute("sum(金额)", "") : "";
                this.RowPrintColor("状态", this.dgv_资产);
                //填充流转字段
                this.do_Dgv填充流转字段_资产();
            }
            else
            {
                this.dgv_经营.DataSource = (ds == null ? null : ds.Tables[0]);
                this.txt_经营合计.Text = (ds != null) ? "记录数：" + this.dgv_经营.Rows.Count +
                    "  金额合计： " + ds.Tables[0].Compute("sum(金额)", "") : "";
                // The operating grid is coloured by "当前状态", while the asset grid uses "状态".
                this.RowPrintColor("当前状态", this.dgv_经营);
                //填充流转字段
                this.do_Dgv填充流转字段_经营();
            }
        }
    }
}
