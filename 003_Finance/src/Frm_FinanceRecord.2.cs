/*
 * Builds the two navigation trees of the finance record form from database queries: an asset tree
 * and an operations tree. InitTree资产 first clears the condition panels of both query controls,
 * then puts the largest fixed asset, a total node with one child per non-deleted asset row (newest
 * first), and the largest cost-price row under one root. InitTree经营 groups sales income and
 * operating cost rows under their own nodes and adds an empty "其他" node. Each method clears its
 * tree before adding the new root, so calling it again rebuilds the tree from scratch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using Common;

namespace Finance
{
    /// <summary>
    /// 账目记录
    /// </summary>
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
        /// <summary>
        /// 初始化资产树
        /// </summary>
        private void InitTree资产()
        {
            Query_资产查询.Panel_Conds.Controls.Clear();
            Query_经营查询.Panel_Conds.Controls.Clear();
            if (IsDisposed)
                return;

            // Fixed nodes carry their label string as Tag, while the per-row children further down
            // carry a classification ID instead.
            TreeNode allNode = new TreeNode("资产账目");
            allNode.ImageKey = "资产账目";
            allNode.SelectedImageKey = "资产账目";
            allNode.Tag = "资产账目";

            //-固定资产-
            o_Finance_ZiChan info = biz_Finance_ZiChan.Query_oByCond("IsDel=0 AND Type='固定资产' AND Money=(select max (Money) from Finance_ZiChan WHERE IsDel=0 AND Type='固定资产')");
            TreeNode node = null;
            // Nothing is added when no non-deleted fixed asset matches, so the root may lack this
            // node; the amount uses two decimals, e.g. 12345.6 shows as "名称,12345.60".
            if (info != null)
            {
                node = new TreeNode(info.名称 + "," + info.金额.ToString("F2"));
                node.ImageKey = "固定资产";
                node.SelectedImageKey = "固定资产";
                node.Tag = "固定资产";
                allNode.Nodes.Add(node);
            }

            //--总计--
            decimal sumMoney = 0;
            // The total sums every Finance_ZiChan row with no 停用 filter, so stopped entries and
            // hidden payables are still counted and it can differ from the sum of the child nodes.
            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet("Select SUM(Money) FROM Finance_ZiChan");
            // If no DataSet comes back, the total stays 0 and still shows as "总计,0.00".
            if (ds != null)
                sumMoney = decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
            TreeNode nodeTotal = new TreeNode("总计" + "," + sumMoney.ToString("F2"));
            nodeTotal.ImageKey = "总计";
            nodeTotal.SelectedImageKey = "总计";
            nodeTotal.Tag = "总计";
            // The ORDER BY is appended to the condition text, so the rows arrive newest date
            // first.
            os_Finance_ZiChan zcObjs = (os_Finance_ZiChan)biz_Finance_ZiChan.Query_osByCond("IsDel=0  ORDER BY Date DESC");
            if (zcObjs != null && zcObjs.objs != null && zcObjs.objs.Length > 0)
            {
                foreach (o_Finance_ZiChan item in zcObjs.objs)
                {
                    // While global_Set.payment is null, non-zero 暂估应付 and 采购应付 rows are hidden,
                    // but zero-amount rows of those categories still appear.
                    if (global_Set.payment == null && item.金额 != 0 && item.资产类别 == "暂估应付")
                        continue;
                    if (global_Set.payment == null && item.金额 != 0 && item.资产类别 == "采购应付")
                        continue;
                    TreeNode itemNode = new TreeNode(item.名称 + "," + item.金额.ToString("F2"));
                    // The icon is looked up by the row's category name, and the Tag holds its
                    // asset classification ID rather than a label.
                    itemNode.ImageKey = item.资产类别;
                    itemNode.SelectedImageKey = item.资产类别;
                    itemNode.Tag = item.资产分类ID;
                    nodeTotal.Nodes.Add(itemNode);
                }
            }
            nodeTotal.Expand();
            allNode.Nodes.Add(nodeTotal);

            //-成本价-
            info = biz_Finance_ZiChan.Query_oByCond("IsDel=0 AND Source='成本价' AND Money=(select max(Money) from Finance_ZiChan where Source='成本价' AND IsDel=0)");
            if (info != null)
            {
                node = new TreeNode(info.名称 + "," + info.金额.ToString("F2"));
                node.Tag = "成本价";
                node.ImageKey = "成本价";
                node.SelectedImageKey = "成本价";
                allNode.Nodes.Add(node);
            }
            allNode.Expand();

            // Clearing before adding keeps repeated calls from stacking several roots.
            tree_资产.Nodes.Clear();
            tree_资产.Nodes.Add(allNode);
        }

        /// <summary>
        /// 初始化经营树
        /// </summary>
        private void InitTree经营()
        {
            if (IsDisposed)
                return;

            TreeNode jyNode = new TreeNode("经营账目");
            jyNode.Tag = "经营账目";

            //-主营业务收入-
            TreeNode nodezyzc = new TreeNode("主营业务收入");
            nodezyzc.Tag = "主营业务收入";
            // Only the Project value filters these rows, with no IsDel condition, so deleted rows
            // would also be listed.
            os_Finance_JingYing zy = (os_Finance_JingYing)biz_Finance_JingYing.Query_osByCond("Project='销售商品收入' ORDER BY Date DESC");
            if (zy != null && zy.objs != null && zy.objs.Length > 0)
            {
                foreach (o_Finance_JingYing item in zy.objs)
                {
                    TreeNode node = new TreeNode(item.名称);
                    // Children store the operations classification ID as Tag, unlike the parent
                    // nodes' label strings.
                    node.Tag = item.经营分类ID;

                    nodezyzc.Nodes.Add(node);
                }
            }
            nodezyzc.Expand();
            jyNode.Nodes.Add(nodezyzc);

            //-主营业务成本-
            TreeNode nodezycb = new TreeNode("主营业务成本");
            nodezycb.Tag = "主营业务成本";
            // Same pattern as the income node, filtered on the operating cost project.
            zy = (os_Finance_JingYing)biz_Finance_JingYing.Query_osByCond("Project='营业成本' ORDER BY Date DESC");
            if (zy != null && zy.objs != null && zy.objs.Length > 0)
            {
                foreach (o_Finance_JingYing item in zy.objs)
                {
                    TreeNode node = new TreeNode(item.名称);
                    node.Tag = item.经营分类ID;

                    nodezycb.Nodes.Add(node);
                }
            }
            nodezycb.Expand();
            jyNode.Nodes.Add(nodezycb);

            // This node gets no children here and only offers a "其他" entry to select.
            TreeNode nodeqt = new TreeNode("其他");
            nodeqt.Tag = "其他";
            jyNode.Nodes.Add(nodeqt);
            jyNode.Expand();

            // As with the asset tree, the old root is removed before the new one is added.
            tree_经营.Nodes.Clear();
            tree_经营.Nodes.Add(jyNode);
        }
    }
}
