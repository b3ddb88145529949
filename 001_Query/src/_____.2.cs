/*
 * Query form that filters up to four tabbed grids by a department tree and a saved set of filter
 * fields, then fills the active grid from a SQL template. Selecting a tree node picks the active
 * tab's branch, builds a base condition with one of the DataGridView*Oper methods, adds the node's
 * department condition from qccustmoerAndType, merges both with CreateWhere() through
 * advCondition1, and formats the result into that tab's template. The tree is built when the form
 * is shown and rebuilt when either radio button changes; radioButton1 selects cascading mode,
 * which changes both how LoadTreeView loads children and how a node becomes a condition. The
 * CleanUp methods reset saved filter fields in the database and in Parameter.DsMain, and the
 * remaining handlers restore text or toggle row checkboxes. dgv_Using, dtOperList and the text of
 * the tree's first root node are shared state that tab switches, queries and handlers all read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;
using System.Data;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

namespace Query
{
    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        /// <summary>
        /// Builds the designer controls, restores the saved window layout, points dgv_Using at the
        /// first tab's grid so it matches tab 0, starts timer1, and styles the tree and tab strip.
        /// The tree is still empty when the constructor finishes, because nodes are loaded in the
        /// Shown handler.
        /// </summary>
        public FrmQ_销售排行榜()
        {
            InitializeComponent();

            tsStates.LoadWindowState(this);
            this.dgv_Using = this.dgvMain;
            this.timer1.Enabled = true;
            // With HideSelection off, the selected node stays highlighted after focus moves to a
            // grid, so the user can still see which node produced the current results.
            tvTypes.HideSelection= false;
            tvTypes.ItemHeight = 22;
            tvTypes.Font = new Font("仿宋", 12);
            // Wired here in code rather than in the designer; every selection change re-runs the
            // active tab's query through tvTypes_AfterSelect.
            tvTypes.AfterSelect += new TreeViewEventHandler(tvTypes_AfterSelect);

            tabControl1.CanReorderTabs= true;
            
            tabControl1.SelectedTabFont = new Font(new FontFamily("微软雅黑"), 11, FontStyle.Regular);
            tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.OneNote;
            tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
        }

        #region 树
        //树状目录的实现需要有：TreeView控件、画Item来几下面几个方法。
        //1、radioButton1_CheckedChanged
        //2、radioButton2_CheckedChanged
        //3、SetTreeView方法
        //4、tvTypes_AfterSelect


        SqlConnection conn = new SqlConnection(Parameter.LocalDBConnStr);

        //是否级联
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Either radio button rebuilds the whole tree, because the cascading choice changes
            // which rows LoadTreeView queries and which header node it inserts.
            SetTreeView();
        }

        //树状级别
        private void SetTreeView()
        {
            // The tree is hidden while its nodes are cleared and reloaded and shown again
            // afterwards; the load starts at the top level with a null parent id.
            this.tvTypes.Visible = false;
            this.tvTypes.Nodes.Clear();
            LoadTreeView(this.tvTypes.Nodes, null);
            this.tvTypes.Visible = true;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            SetTreeView();
        }
        
        /// <summary>
        /// Set by LoadTreeView to null in cascading mode and to "-1" in non-cascading mode.
        /// </summary>
        string ParentID = null;
        /// <summary>
        /// Loads the 部门代码 rows whose 父类id matches parentID into tc, then recurses for each row.
        /// Trace with the local connection and parentID null: sqlWhere starts as "isnull(权限id,0)=0"
        /// and becomes "isnull(权限id,0)=0and(父类id is null)"; with any other connection string it is
        /// just "(父类id is null)".
        /// </summary>
        private void LoadTreeView(TreeNodeCollection tc, string parentID)
        {
            
            // The 权限id filter is added only while conn still holds Parameter.LocalDBConnStr; when
            // it is left out, sqlWhere is "" and the next step adds its clause without a leading
            // "and".
            string sqlWhere = (conn.ConnectionString == Parameter.LocalDBConnStr) ? "isnull(权限id,0)=0" : "";

            if (parentID == null)
            {
                sqlWhere += (sqlWhere == "") ? "(父类id is null)" : "and(父类id is null)";
            }
            else
            {
                sqlWhere += (sqlWhere == "") ? "(父类id = " + parentID + ")" : "and(父类id =" + parentID + ")";
            }
            //此处if做判断。如果不勾选级联，那么只查询父类id=-1的部门。
            if (this.radioButton1.Checked == true)
            {
                // The header node goes to index 0 of the tree's root collection, not into tc, and
                // this insert runs on every call, recursive ones included.
                tvTypes.Nodes.Insert(0, new TreeNode("所有类型"));
                ParentID = null;
            }
            else
            {
                tvTypes.Nodes.Insert(0, new TreeNode("部门"));
                ParentID = "-1";
                // Non-cascading mode rewrites the "父类id is null" test into an equality with the
                // parentID argument, so the top-level query matches on a parent id instead of a
                // null parent.
                sqlWhere = sqlWhere.Replace("父类id is null", "父类id = " + parentID);
            }

            DataTable dt;

            // The shared connection is opened on the first call and left open, so later and
            // recursive calls skip the Open.
            if (conn.State != ConnectionState.Open)
            {
                this.conn.Open();
            }

            // Only the first table of the returned DataSet is used; an empty result adds no nodes
            // here and ends the recursion at this level.
            dt = Query.部门树DAL.cTreeNode.GetDataSetsBySql("select * from 部门代码     where " + sqlWhere).Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TreeNode t = new TreeNode();
                // The whole DataRow is kept in Tag, and strAnd later concatenates Tag into SQL
                // text, so Tag has to stay a row of this query.
                t.Tag = dt.Rows[i];                
                t.Text = dt.Rows[i]["部门名称"].ToString();
                t.ImageIndex = 0;
                tc.Add(t);

                #region 循环调用自己
                //■■■■根据级联方式确定调取方式
                if (this.radioButton1.Checked == true) 
                {
                    // The child level is loaded with this row's 父类id value as parentID. Both
                    // branches make the same call.
                    LoadTreeView(t.Nodes, dt.Rows[i]["父类id"].ToString());//第一个参数：调用谁（表示调自己）；第二个参数：传的参数                     
                }
                else
                {
                    LoadTreeView(t.Nodes, dt.Rows[i]["父类id"].ToString());
                }

                #endregion
            }
        }

       
        //选择节点（ 单机节点时调用此方法）
        private void tvTypes_AfterSelect(object sender, TreeViewEventArgs e)
        {               
            // Each tab case follows the same pipeline: a base condition from an Oper method, ANDed
            // with the tree condition, then with CreateWhere(), and finally formatted into the
            // tab's SQL template with a leading "AND " before the grid is filled. Tab index 3 has
            // no case, so selecting a node while tab 3 is active runs no query.
            string r = "";
            string tempR = "";
            switch (tabControl1.SelectedTabIndex)
            {
                case 0:
                    r = DataGridViewCustomerOper(this.dgv_Using);
                    // The literal strings "null" are passed as tupe and type; in cascading mode
                    // strAnd writes tupe into the SQL text unchanged.
                    tempR = qccustmoerAndType(tvTypes.SelectedNode, "null", "null", "所有");

                    r = this.advCondition1.CombineCondQueryString(r, tempR, this.dgv_Using);
                    //并且条件
                    r = advCondition1.CombineCondQueryString(r, CreateWhere(), this.dgv_Using);

                    // Example: if r ends as "[部门]= N'x'", the template receives "AND [部门]= N'x'"
                    // at its {0} placeholder. string.Format throws FormatException if the template
                    // holds a brace that is not a valid placeholder.
                    r = string.Format(this.sql, "AND " + r);
                    FillDataGridView(dgv_Using, r);
                    break;
                case 1:                
                    r = this.DataGridViewGoodsInfoOper(this.dgvUsing2);
                    // How the tree condition is built depends on the type field. 客户 uses the
                    // department condition, 业务员 compares [部门] with the node text, and 商品 compares
                    // [品牌] with the node text. Any other value leaves tempR empty.
                    if (this.type == "客户")
                    {
                        tempR = qccustmoerAndType(tvTypes.SelectedNode, "null", "null", "所有");
                        r = this.advCondition1.CombineCondQueryString(r, tempR, this.dgvUsing2);
                    }
                    else if (this.type == "业务员")
                    {                    
                        tempR = "[部门]=" + SqlString(tvTypes.SelectedNode.Text);
                    
                    r = this.advCondition1.CombineCondQueryString(r, tempR, this.dgvUsing2);
                    }
                    else if (this.type == "商品")
                    {
                        tempR = "[品牌]=" + SqlString(tvTypes.SelectedNode.Text);
                        r = this.advCondition1.CombineCondQueryString(r, tempR, this.dgvUsing2);
                    }
                    
                    // This combine runs for every type value, including values that matched no
                    // branch above and left tempR as "".
                    r = this.advCondition1.CombineCondQueryString(r, tempR, this.dgvUsing2);

                    //并且条件
                    r = advCondition1.CombineCondQueryString(r, CreateWhere(), this.dgvUsing2);

                    r = string.Format(this.sql2, "AND " + r);
                    FillDataGridView(dgvUsing2, r);
                    break;

                case 2:
                    // Tab 2 reuses the customer condition builder but against using3 and the sql3
                    // template.
                    r = DataGridViewCustomerOper(this.using3);
                    tempR = qccustmoerAndType(tvTypes.SelectedNode, "null", "null", "所有");

                    r = this.advCondition1.CombineCondQueryString(r, tempR, this.using3);
                    //并且条件
                    r = advCondition1.CombineCondQueryString(r, CreateWhere(), this.using3);

                    r = string.Format(this.sql3, "AND " + r);
                    FillDataGridView(using3, r);
                    break;
            }
 
        }

        //根据级联方式判断要取的正确节点值
        public string qccustmoerAndType(TreeNode currNode,string tupe,string type,string strAll)
        {
            // Turns a tree node into a [部门] condition. In non-cascading mode the node's own text
            // is used with single quotes doubled, so a text of A'B gives "[部门]= N'A''B'". In
            // cascading mode a node with children is resolved through 部门代码 and a leaf takes its
            // parent's condition.
            string strWhere = "";
            // With no node, the condition excludes only the strAll value; for the usual "所有"
            // argument this gives "[部门] != '所有'".
            if (currNode == null) return "[部门] != '" + strAll + "'";

            if (this.radioButton1.Checked)//如果级联，则选择父类型列表
            {

                if (currNode.FirstNode != null)
                {
                    // The root titled 所有类型 returns the first cell of DTWhere's first table as the
                    // whole condition. The title check stops matching once a tab switch has
                    // renamed the root.
                    if (currNode.Text == "所有类型")
                        return this.DTWhere.Tables[0].Rows[0][0].ToString();
                    else
                    {
                        DataTable dt2;
                        // strAnd builds an OR chain over this node and all its ancestors. The 部门
                        // value of the first matching 部门代码 row becomes the condition, and Rows[0]
                        // throws when no row matches.
                        strWhere = strAnd(currNode, tupe, type, strAll);
                        //形成部门where条件
                        string strTypeWhere = "select * from 部门代码 where ( " + strWhere + ")";
                        dt2 = Query.部门树DAL.cTreeNode.GetDataSetsBySql(strTypeWhere).Tables[0];//执行最终条件
                        strWhere = "[部门]= N'" + dt2.Rows[0]["部门"].ToString().Replace("'", "''") + "'";//形成实体查询条件
                    }
                }
                else
                {
                    // A leaf takes its parent's condition. A top-level leaf has a null Parent, so
                    // it gets the "!=" form from the null check above.
                    strWhere = this.qccustmoerAndType(currNode.Parent, tupe, type, strAll);
                }
            }
            else
                strWhere = "[部门]= N'" + currNode.Text.Replace("'", "''") + "'";

            return strWhere;
        }

        /// <summary>
        /// Recursive OR chain from tNode up to the root. For a node N whose parent P is at the top
        /// level it gives "(父类id=N.Tag and tupe != SqlString(strAll)) or (父类id=P.Tag and tupe !=
        /// SqlString(strAll)) or (父类id=-1 and tupe != strAll)". Only the final null-parent term
        /// uses strAll without SqlString.
        /// </summary>
        public string strAnd(TreeNode tNode, string tupe, string type, string strAll)
        {
            if (tNode == null) return "(" + "父类id=-1" + " and " + tupe + " != " + strAll + ")";

            string tWhere = "(" + "父类id" + "=" + tNode.Tag + " and " + tupe + " != " + SqlString(strAll) + ")";
            return tWhere + " or " + this.strAnd(tNode.Parent, tupe, type, strAll);
        }

        #endregion

        #region 卡片事件函数

        private void labelCustomer_Click(object sender, EventArgs e)
        {
        }

        private void labelEmployee_Click(object sender, EventArgs e)
        {
        }

        private void labelGoods_Click(object sender, EventArgs e)
        {
        }


        #endregion

        private void FrmQ_销售排行榜_Load(object sender, EventArgs e)
        {


        }

        private void FrmQ_销售排行榜_Shown(object sender, EventArgs e)
        {
        // The tree is first built here, once the form is visible, using whichever radio button is
        // checked at that moment.
        SetTreeView();
        }

        #region  仪表盘选择


        #region  客户模块的选择条例读写
        private string DataGridViewCustomerOper(DataGridView dg)
        {
            // dtOperList is shared by all four Oper methods and filled only while it is null. It
            // therefore holds a Copy() of whichever OperData table the first caller loaded, and
            // every later method reads its fields from that copy's Rows[0].
            if(dtOperList==null)
            {
                dtOperList = Parameter.DsMain.Tables["CustomerOperData"].Copy();
            }

			// In non-cascading mode, when the root is titled 部门 (LoadTreeView and the tab-0 switch
			// set that title), the root's first child is selected and renamed 所有类型.
			if (this.radioButton2.Checked && this.tvTypes.Nodes[0].Text == "部门")
			{
                this.tvTypes.SelectedNode = this.tvTypes.Nodes[0].Nodes[0];
				this.tvTypes.SelectedNode.Text="所有类型";
				
			}
            string r = "";

            //人员
            if (this.tvTypes.SelectedNode == null )
            {
                // Makes sure a node is selected for the department fallback below; the root is
                // used when nothing is selected.
                this.tvTypes.SelectedNode=this.tvTypes.Nodes[0];
            }
            if (checkBox1.Checked)
            {

                // SqlPerson receives an employee-code subquery prefix ending in "and " together
                // with the saved row, and builds the person condition from them. Both checkBox1
                // branches pass the same arguments.
                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where  countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }
            else
            {
                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }

            // The person condition falls back in order: the SqlPerson result after RemoveOrInSql,
            // then InfoRight on the operator attributes, then the tree's department condition. A
            // result containing lowercase "null" is blanked first; Contains is case-sensitive, so
            // "NULL" is kept.
            r = advCondition1.RemoveOrInSql(r);
            r = (r == "") ?advCondition1.InfoRight(advCondition1.DtOperatorAttribute) : r;
            if (r.Contains("null"))  r = "";
            if (r == "")
                r = qccustmoerAndType(tvTypes.SelectedNode, "[部门]", "[部门]", "所有");
            // Example: a condition "in ('01')" becomes "and [BillCode] in ('01') ". A tree
            // fallback is spliced into the same position after [BillCode].
            r = string.Format("and [BillCode] {0} ", r);
            // CreateOperSql also receives the grid. After it, each advCondition1 helper takes the
            // accumulated r and returns it extended, so the filters are added in the order
            // written.
            r = advCondition1.CreateOperSql(dg, r);
            //日期
            DataRow dr = dtOperList.Rows[0];

            // The date range on [订单日期] comes from the 持账日期, 持账日期1 and 持账日期2 fields of the saved
            // row.
            r = advCondition1.SqlInputDate(dr["持账日期"].ToString(), dr["持账日期1"].ToString(), dr["持账日期2"].ToString(), "[订单日期]", r);

            //客户类型
            r = advCondition1.SqlComboBoxEx(dr["供应商类型"].ToString(),dr["供应商类型是否包含"].ToString(), "[类别]", r);

            //客户等级
            r = advCondition1.SqlComboBoxEx(dr["客户等级"].ToString(),dr["客户等级是否包含"].ToString(), "[客户状态]", r);

            //客户编号
            r = advCondition1.SqlMultiObjectKH(dr["多个客户编号"].ToString(),dr["客户编号是否包含"].ToString(), "客户编号", r, advCondition1.dgvOperCustomer);


            //客户名称
            r = advCondition1.TextBoxAndCheck("客户名称", r, dr);



            //地址信息
            r = advCondition1.TextBoxAndCheck("地址信息", r, dr);

            //电话信息
            r = advCondition1.TextBoxAndCheck("电话信息", r, dr);

            //联系人
            r = advCondition1.TextBoxAndCheck("联系人", r, dr);




            return r;

        }
        #endregion

        #region  供应商模块的选择条例读写
        private string DataGridViewSupplierOper(DataGridView dg)
        {
            // Same pipeline as the customer builder. The columns read below (开发日期, 区域, 多个供应商编码,
            // 供应商名称) must exist in whichever table dtOperList copied first.
            if (dtOperList == null)
            {
                dtOperList = Parameter.DsMain.Tables["SupplierOperData"].Copy();
            }

            if (this.radioButton2.Checked && this.tvTypes.Nodes[0].Text == "部门")
            {
                this.tvTypes.SelectedNode = this.tvTypes.Nodes[0].Nodes[0];
                this.tvTypes.SelectedNode.Text = "所有类型";

            }
            string r = "";

            //人员
            if (this.tvTypes.SelectedNode == null)
            {
                this.tvTypes.SelectedNode = this.tvTypes.Nodes[0];
            }
            if (checkBox1.Checked)
            {

                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where  countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }
            else
            {
                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }

            r = advCondition1.RemoveOrInSql(r);
            r = (r == "") ? advCondition1.InfoRight(advCondition1.DtOperatorAttribute) : r;
            if (r.Contains("null")) r = "";
            if (r == "")
                r = qccustmoerAndType(tvTypes.SelectedNode, "[部门]", "[部门]", "所有");
            r = string.Format("and [BillCode] {0} ", r);
            r = advCondition1.CreateOperSql(dg, r);
            //日期
            DataRow dr = dtOperList.Rows[0];

            // Supplier dates come from the 开发日期 fields but filter the same [订单日期] column as the
            // customer builder.
            r = advCondition1.SqlInputDate(dr["开发日期"].ToString(), dr["开发日期1"].ToString(), dr["开发日期2"].ToString(), "[订单日期]", r);

            //客户类型
            r = advCondition1.SqlComboBoxEx(dr["供应商类型"].ToString(), dr["供应商类型是否包含"].ToString(), "[类别]", r);

            //区域
            r = advCondition1.SqlTreeSelect(dr["区域选择所有"].ToString(), dr["区域"].ToString(), "[区域]", r);

            //客户等级
            r = advCondition1.SqlComboBoxEx(dr["客户等级"].ToString(), dr["客户等级是否包含"].ToString(), "[客户状态]", r);

            //客户编号
            r = advCondition1.SqlMultiObjectKH(dr["多个供应商编码"].ToString(), dr["供应商编码是否包含"].ToString(), "供应商编码", r, advCondition1.dgvOperSupplier);


            //客户名称
            r = advCondition1.TextBoxAndCheck("供应商名称", r, dr);



            //地址信息
            r = advCondition1.TextBoxAndCheck("地址信息", r, dr);

            //电话信息
            r = advCondition1.TextBoxAndCheck("电话信息", r, dr);

            //联系人
            r = advCondition1.TextBoxAndCheck("联系人", r, dr);




            return r;

        }
        #endregion

        #region  部门模块的选择条例读写
        private string DataGridViewDepartmentOper(DataGridView dg)
        {
            if (dtOperList == null)
            {
                // Department variant: after the shared person and [BillCode] steps it adds only
                // the date range, the department codes read with dgvOperDepartment, and the
                // department name.
                dtOperList = Parameter.DsMain.Tables["DepartmentOperData"].Copy();
            }

            if (this.radioButton2.Checked && this.tvTypes.Nodes[0].Text == "部门")
            {
                this.tvTypes.SelectedNode = this.tvTypes.Nodes[0].Nodes[0];
                this.tvTypes.SelectedNode.Text = "所有类型";

            }
            string r = "";

            //人员
            if (this.tvTypes.SelectedNode == null)
            {
                this.tvTypes.SelectedNode = this.tvTypes.Nodes[0];
            }
            if (checkBox1.Checked)
            {

                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where  countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }
            else
            {
                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }

            r = advCondition1.RemoveOrInSql(r);
            r = (r == "") ? advCondition1.InfoRight(advCondition1.DtOperatorAttribute) : r;
            if (r.Contains("null")) r = "";
            if (r == "")
                r = qccustmoerAndType(tvTypes.SelectedNode, "[部门]", "[部门]", "所有");
            r = string.Format("and [BillCode] {0} ", r);
            r = advCondition1.CreateOperSql(dg, r);
            //日期
            DataRow dr = dtOperList.Rows[0];

            r = advCondition1.SqlInputDate(dr["开发日期"].ToString(), dr["开发日期1"].ToString(), dr["开发日期2"].ToString(), "[订单日期]", r);

            //部门编号
            r = advCondition1.SqlMultiObjectKH(dr["多个部门编号"].ToString(), dr["部门编号是否包含"].ToString(), "部门编号", r, advCondition1.dgvOperDepartment);


            //部门名称
            r = advCondition1.TextBoxAndCheck("部门名称", r, dr);




            return r;

        }
        #endregion
        #region  商品模块的选择条例读写
        private string DataGridViewGoodsInfoOper(DataGridView dg)
        {
            if (dtOperList == null)
            {
                // The goods variant differs from the others. It makes no non-cascading root
                // adjustment, uses InfoRightGoodsInfo and CreateOperSql2, and has no tree
                // fallback, so an empty person condition formats to "and [BillCode]  ".
                dtOperList = Parameter.DsMain.Tables["GoodsInfoOperData"].Copy();
            }


            string r = "";

            //人员
            if (this.tvTypes.SelectedNode == null)
            {
                this.tvTypes.SelectedNode = this.tvTypes.Nodes[0];
            }
            if (checkBox1.Checked)
            {

                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where  countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }
            else
            {
                r = (advCondition1.SqlPerson("select convert(nvarchar(50),[code]) from [SysEMployee] where countshow=0 and dimission=0 and department <>'' and "
                    , dtOperList.Rows[0])) + "";
            }

            r = advCondition1.RemoveOrInSql(r);
            r = (r == "") ? advCondition1.InfoRightGoodsInfo(advCondition1.DtOperatorAttribute) : r;
            if (r.Contains("null")) r = "";
            r = string.Format("and [BillCode] {0} ", r);
            r = advCondition1.CreateOperSql2(dg, r);
            //日期
            DataRow dr = dtOperList.Rows[0];

            // The 创建日期 fields are applied to the [供应商开发日期] column.
            r = advCondition1.SqlInputDate(dr["创建日期"].ToString(), dr["创建日期1"].ToString(), dr["创建日期2"].ToString(), "[供应商开发日期]", r);

            //商品编号
            r = advCondition1.SqlInputText(dr["商品编号"].ToString(), dr["商品编号是否包含"].ToString(), "[商品编号]", r, false);

            //多个商品编号
            r = advCondition1.SqlObjectTextDataGridView(dr["多个商品编号"].ToString(), dr["商品编号是否包含"].ToString(), "[商品编号]", r, advCondition1.dgvOperGoods);

            //商品条码
            r = advCondition1.TextBoxAndCheck("商品条码", r, dr);
            // Each SqlInputText call pairs a value field with its 是否包含 field and a target column,
            // and each call passes false as the last argument.
            r = advCondition1.SqlInputText(dr["供货商"].ToString(), dr["供货商是否包含"].ToString(), "[供应商]", r,false);
            r = advCondition1.SqlInputText(dr["商品简名"].ToString(), dr["商品简名是否包含"].ToString(), "[商品简名]", r,false);
            r = advCondition1.SqlInputText(dr["商品名称"].ToString(), dr["商品名称是否包含"].ToString(), "[商品名称]", r,false);
            r = advCondition1.SqlInputText(dr["商品规格"].ToString(), dr["商品规格是否包含"].ToString(), "[商品规格]", r, false);
            r = advCondition1.SqlInputText(dr["录入人"].ToString(), dr["录入人是否包含"].ToString(), "[录入人]", r, false);
            r = advCondition1.SqlInputText(dr["商品产地"].ToString(), dr["商品产地是否包含"].ToString(), "[商品产地]", r, false);
            r = advCondition1.SqlInputText(dr["规格id"].ToString(), dr["规格id是否包含"].ToString(), "[规格id]", r, false);
            r = advCondition1.SqlInputText(dr["商品id"].ToString(), dr["商品id是否包含"].ToString(), "[商品id]", r, false);
            // 多个规格id reuses the 规格id是否包含 field and targets [规格id], the same column as the single
            // 规格id filter above.
            r = advCondition1.SqlInputText(dr["多个规格id"].ToString(), dr["规格id是否包含"].ToString(), "[规格id]", r, false);
            r = advCondition1.SqlInputText(dr["剂型"].ToString(), dr["剂型是否包含"].ToString(), "[剂型]", r, false);

            r = advCondition1.SqlInputText(dr["生产厂家"].ToString(), dr["生产厂家是否包含"].ToString(), "[生产厂家]", r, false);
            //商品种类
            r = advCondition1.SqlObjectTextInput(dr["商品种类"].ToString(), dr["商品种类是否包含"].ToString(), "商品种类", "[商品种类]", r, false);
            //商品归类
            r = advCondition1.SqlObjectTextInput(dr["商品归类"].ToString(), dr["商品归类是否包含"].ToString(), "商品归类", "[商品归类]", r, false);
            //商品品牌
            r = advCondition1.SqlObjectTextInput(dr["商品品牌"].ToString(), dr["商品品牌是否包含"].ToString(), "商品品牌", "[商品品牌]", r, false);
            //救护方法
            r = advCondition1.SqlObjectTextInput(dr["救护方法"].ToString(), dr["救护方法是否包含"].ToString(), "救护方法", "[救护方法]", r, false);
            //包装科技含量
            r = advCondition1.SqlObjectTextInput(dr["包装科技含量"].ToString(), dr["包装科技含量是否包含"].ToString(), "包装科技含量", "[包装科技含量]", r, false);
            //商品属性
            r = advCondition1.SqlObjectTextInput(dr["商品属性"].ToString(), dr["商品属性是否包含"].ToString(), "商品属性", "[商品属性]", r, false);
            //商品状态
            r = advCondition1.SqlObjectTextInput(dr["商品状态"].ToString(), dr["商品状态是否包含"].ToString(), "商品状态", "[商品状态]", r, false);
            //商品属性1
            r = advCondition1.SqlObjectTextInput(dr["商品属性1"].ToString(), dr["商品属性1是否包含"].ToString(), "商品属性1", "[商品属性1]", r, false);
            //商品属性2
            r = advCondition1.SqlObjectTextInput(dr["商品属性2"].ToString(), dr["商品属性2是否包含"].ToString(), "商品属性2", "[商品属性2]", r, false);
            //商品属性3
            r = advCondition1.SqlObjectTextInput(dr["商品属性3"].ToString(), dr["商品属性3是否包含"].ToString(), "商品属性3", "[商品属性3]", r, false);
            //商品属性4
            r = advCondition1.SqlObjectTextInput(dr["商品属性4"].ToString(), dr["商品属性4是否包含"].ToString(), "商品属性4", "[商品属性4]", r, false);
            //商品属性5
            r = advCondition1.SqlObjectTextInput(dr["商品属性5"].ToString(), dr["商品属性5是否包含"].ToString(), "商品属性5", "[商品属性5]", r, false);
            //使用部位
            r = advCondition1.SqlObjectTextInput(dr["使用部位"].ToString(), dr["使用部位是否包含"].ToString(), "使用部位", "[使用部位]", r, false);
            return r;

        }
        #endregion



        #region 合供全部清空

        private void btnCleanUp_Click(object sender, EventArgs e)
        {
            // panel3 is shown while the reset runs and hidden afterwards. Tab indexes map 0 to
            // customer, 1 to goods, 2 to supplier and 3 to department, which differs from the
            // query mapping in tvTypes_AfterSelect.
            this.panel3.Show();

            switch (this.tabControl1.SelectedTabIndex)
            {
                case 0:
                    // Each CleanUp method returns "", so this append leaves SqlContidionText
                    // unchanged; the calls are made for their database and cache resets.
                    this.advCondition1.SqlContidionText = this.advCondition1.SqlContidionText + CleanUpCustomer();
                    break;
                case 1:
                    this.advCondition1.SqlContidionText = this.advCondition1.SqlContidionText + this.CleanUpGoodsInfo();
                    break;
                case 2:
                    this.advCondition1.SqlContidionText = this.advCondition1.SqlContidionText + CleanUpSupplier();
                    break;
                case 3:
                    this.advCondition1.SqlContidionText = this.advCondition1.SqlContidionText + CleanUpDepartment();
                    break;
            }

            panel3.Hide();
        }

        public string CleanUpDepartment()
        {
            // SqlContidionText is spliced between the SET list and FROM, so it must be empty or
            // continue the SET list with ", column=value" items. The UPDATE targets the row for
            // Parameter.Medicare and the current module, narrowed to one 序号 when CustomerOperID is
            // nonzero.
            string strDepartment = "update A set A.[多个部门编号]='',A.[部门编号是否包含]='" + 0 + "',A.[部门名称]='' "
                                     + this.advCondition1.SqlContidionText + " from [DepartmentOperData] as A where BillCode='" + Parameter.Medicare + "' and ModuleName='" + Parameter.CurModuleID + "'"
                                     + ((advCondition1.CustomerOperID == 0) ? "" : "and [序号]=" + advCondition1.CustomerOperID);
            // After the database update, row 0 of the cached table in Parameter.DsMain is reset so
            // later reads from DsMain see cleared fields. dtOperList is a separate Copy() and
            // keeps its old values.
            this.SqlUpdateData(strDepartment);
            Parameter.DsMain.Tables["DepartmentOperData"].Rows[0]["多个部门编号"] = "";
            Parameter.DsMain.Tables["DepartmentOperData"].Rows[0]["部门编号是否包含"] = "0";
            Parameter.DsMain.Tables["DepartmentOperData"].Rows[0]["部门名称"] = "";
            // Empties the department picker grid that the department builder reads codes from,
            // then retitles the first column of dgvMain.
            this.advCondition1.dgvOperDepartment.Rows.Clear();
            this.dgvMain.Columns[0].HeaderText = "部门";
            return "";

        }

        public string CleanUpCustomer()
        {
            // Clears the customer filter fields, with each 是否包含 flag set to '0', using the same
            // SET, SqlContidionText and WHERE structure as CleanUpDepartment.
            string strCustomer = "update A set A.[多个客户编号]='',A.[客户编号是否包含]='" + 0 + "',A.[客户等级]='',A.[客户等级是否包含]='0'"
                                     + ",A.[供应商类型]='',A.[供应商类型是否包含]='0' ,A.[地址信息]=''"
                                     + ",A.[区域选择所有]='',A.[区域]='',A.[客户名称]='',A.[电话信息]=''"
                                     + ",A.[联系人]=''"
                                     + this.advCondition1.SqlContidionText + " from [CustomerOperData] as A where BillCode='" + Parameter.Medicare + "' and ModuleName='" + Parameter.CurModuleID + "'"
                                     + ((advCondition1.CustomerOperID == 0) ? "" : "and [序号]=" + advCondition1.CustomerOperID);
            this.SqlUpdateData(strCustomer);
            // Mirrors the UPDATE in the cached CustomerOperData row so DsMain matches the
            // database.
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["多个客户编号"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["客户编号是否包含"] = "0";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["客户等级"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["客户等级是否包含"] = "0";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["供应商类型"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["供应商类型是否包含"] = "0";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["地址信息"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["区域选择所有"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["区域"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["客户名称"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["电话信息"] = "";
            Parameter.DsMain.Tables["CustomerOperData"].Rows[0]["联系人"] = "";
            this.advCondition1.dgvOperCustomer.Rows.Clear();
            this.dgvMain.Columns[0].HeaderText = "客户";
            return "";

        }


        public string CleanUpSupplier()
        {
            // Supplier counterpart: the same statement shape against SupplierOperData, clearing
            // supplier code, name, level, type, region, address, phone and contact fields.
            string strSupplier = "update A set A.[多个供应商编码]='',A.[供应商编码是否包含]='" + 0 + "',A.[客户等级]='',A.[客户等级是否包含]='0'"
                                     + ",A.[供应商类型]='',A.[供应商类型是否包含]='0' ,A.[地址信息]=''"
                                     + ",A.[区域选择所有]='',A.[区域]='',A.[供应商名称]='',A.[电话信息]=''"
                                     + ",A.[联系人]=''"
                                     + this.advCondition1.SqlContidionText + " from [SupplierOperData] as A where BillCode='" + Parameter.Medicare + "' and ModuleName='" + Parameter.CurModuleID + "'"
                                     + ((advCondition1.CustomerOperID == 0) ? "" : "and [序号]=" + advCondition1.CustomerOperID);
            this.SqlUpdateData(strSupplier);
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["多个供应商编码"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["供应商编码是否包含"] = "0";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["客户等级"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["客户等级是否包含"] = "0";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["供应商类型"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["供应商类型是否包含"] = "0";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["地址信息"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["区域选择所有"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["区域"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["供应商名称"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["电话信息"] = "";
            Parameter.DsMain.Tables["SupplierOperData"].Rows[0]["联系人"] = "";
            this.advCondition1.dgvOperSupplier.Rows.Clear();
            this.dgvMain.Columns[0].HeaderText = "供应商";
            return "";

        }

        public string CleanUpGoodsInfo()
        {
            // Goods counterpart against GoodsInfoOperData. Every text and multi-value field is
            // blanked and its 是否包含 flag set to '0', then the cached row is reset field by field
            // below.
            string strGoodsInfo = "update A set A.[多个商品编号]='',A.[商品编号是否包含]='" + 0 + "',A.[商品条码]=''"
                                     + ",A.[商品条码是否包含]='0',A.[商品名称]='',A.[商品名称是否包含]='0'"
                                     + ",A.[商品规格]='',A.[商品规格是否包含]='0',A.[商品状态]=''"
                                     + ",A.[商品状态是否包含]='0',A.[生产厂家]='',A.[生产厂家是否包含]='0'"
                                     + ",A.[多个商品种类]='',A.[商品种类是否包含]='0',A.[多个商品归类]='',A.[商品归类是否包含]='0'"
                                     + ",A.[多个商品品牌]='',A.[商品品牌是否包含]='0',A.[供应商开发日期1]=''"
                                     + ",A.[供应商开发日期2]='',A.[创建日期1]='',A.[创建日期2]='',A.[供应商]=''"
                                     + ",A.[供应商是否包含]='0',A.[商品简名]='0',A.[商品简名是否包含]='0'"
                                     + ",A.[程序类别]='0',A.[程序类别是否包含]='0',A.[主发药位置]=''"
                                     + ",A.[主发药位置是否包含]='0',A.[规格id]=''"
                                        + ",A.[规格id是否包含]='0',A.[录入人]=''"
                                        + ",A.[录入人是否包含]='0',A.[商品产地]=''"
                                        + ",A.[商品产地是否包含]='0',A.[商品id]=''"
                                        + ",A.[多个商品条码]='',A.[包装科技含量是否包含]='0'"
                                       + ",A.[多个规格id]='',A.[剂型]=''"
                                       + ",A.[剂型是否包含]='0',A.[救护方法]=''"
                                        + ",A.[救护方法是否包含]='0'"
                                        + ",A.[商品id是否包含]='0',A.[商品属性]=''"
                                        + ",A.[商品属性是否包含]='0',A.[使用部位]=''"
                                        + ",A.[使用部位是否包含]='0'"     
                                        + this.advCondition1.SqlContidionText + " from [GoodsInfoOperData] as A where BillCode='" + Parameter.Medicare + "' and ModuleName='" + Parameter.CurModuleID + "'"
                                     + ((advCondition1.CustomerOperID == 0) ? "" : "and [序号]=" + advCondition1.CustomerOperID);
            this.SqlUpdateData(strGoodsInfo);
            // Each line resets one column of the cached goods row; a column name missing from that
            // table makes the indexer throw.
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个商品编号"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品编号是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品条码"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品条码是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品名称"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品名称是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品规格"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品规格是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品状态"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品状态是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["生产厂家"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["生产厂家是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个商品种类"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品种类是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个商品归类"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品归类是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个商品品牌"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品品牌是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["供应商开发日期1"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["供应商开发日期2"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["创建日期1"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["创建日期2"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["供应商"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["供应商是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品简名"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品简名是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["程序类别"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["程序类别是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["主发药位置"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["主发药位置是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["规格id"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["规格id是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["录入人"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["录入人是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品产地"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品产地是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品id"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品条码是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个商品条码"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["规格id是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个规格id"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["剂型"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["剂型是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["救护方法"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["救护方法是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品id1"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品id是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["包装科技含量是否包含"] = "0";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["多个商品条码"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性5"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性4"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性3"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性2"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["商品属性1"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["包装科技含量"] = "";
            Parameter.DsMain.Tables["GoodsInfoOperData"].Rows[0]["使用部位"] = "";

            // Empties the goods picker grid that supplies 多个商品编号 to the goods builder.
            this.advCondition1.dgvOperGoods.Rows.Clear();
            this.dgvMain.Columns[0].HeaderText = "商品";
            return "";

        }

        #endregion
        #endregion

        #region


        //事件
        private void rbtnQuery2_Click(object sender, EventArgs e)
        {
            // dgv_Using is whichever grid the last tab switch selected, so tabs 0, 2 and 3 run the
            // first query handler on that grid, and tab 1 runs the second handler with dgvUsing2.
            // Each handler call returns a delegate that is invoked at once with this click's
            // sender and args.
            switch (tabControl1.SelectedTabIndex)
            {
                case 0:
                    this.AdvCondition1_MagicQuery查询事件(this.dgv_Using).Invoke(sender, e);
                    break;
                case 1:
                    this.advCondition1_MagicQuery查询事件2(this.dgvUsing2).Invoke(sender, e);                
                    break;
                case 2:
                    this.advCondition1_MagicQuery查询事件(this.dgv_Using).Invoke(sender, e);
                    break;
                case 3:
                    this.advCondition1_MagicQuery查询事件(this.dgv_Using).Invoke(sender, e);
                    break;

            }

        }

        #endregion

        #region 窗口上显示人员选择状况的操作消息
        private void OperSelectMessage() 
        {
            

            // Shows the saved department codes from row 0 when DsMain is loaded and its
            // DepartmentOperData table has rows; otherwise the label is cleared.
            if (Parameter.DsMain != null && Parameter.DsMain.Tables["DepartmentOperData"].Rows.Count>0 )
            {
                labelX1.Text = Parameter.DsMain.Tables["DepartmentOperData"].Rows[0]["多个部门编号"].ToString();
            }
            else
            {
                labelX1.Text = "";
            }

            // labelX2 reports the checkBox1 state as text.
            labelX2.Text=checkBox1.Checked?"已选中":"未选中";
        }

        #endregion

        #region  清理客户选择条件
        /// <summary>
        /// Snapshot of SqlContidionText taken just before the department cleanup, so btnClear_Click
        /// can put it back; it stays "" until that cleanup has run.
        /// </summary>
        string cleanCustomerCondition = "";
        private void btnCleanCondition_Click(object sender, EventArgs e)
        {
            // The snapshot must be taken before CleanUpDepartment, because that method builds its
            // UPDATE from the current text.
            cleanCustomerCondition = this.advCondition1.SqlContidionText;
            this.advCondition1.SqlContidionText = this.advCondition1.SqlContidionText + CleanUpDepartment();
            Button button1 = (Button)sender;
            // Marks the button as used with the shared grid colour, an underline and the text 已清理.
            button1.ForeColor = Parameter.grids["customerSelectCondition"].ForeColor;
            Font addFont = new Font(((Button)sender).Font, ((Button)sender).Font.Style | FontStyle.Underline);
            button1.Font = addFont;
            button1.Text = "已清理";


        }
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only SqlContidionText is restored. The database row and DsMain fields cleared by
            // CleanUpDepartment stay cleared.
            this.advCondition1.SqlContidionText = "";
            this.advCondition1.SqlContidionText = cleanCustomerCondition;
            Button button1 = (Button)sender;
            button1.ForeColor = Parameter.grids["customerSelectCondition"].ForeColor;
            // Toggles the underline: an underlined font becomes regular, otherwise it becomes
            // underlined, so repeated clicks alternate.
            Font addFont = new Font(((Button)sender).Font, ((Button)sender).Font.Underline ? FontStyle.Regular : FontStyle.Underline);
            button1.Text = "恢复";
            button1.Font = addFont;

        }


        #region ■ ===关于 自定义 选择条件时的选择功能
        #region ■ 客户
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // dgv_Using follows the tab selection, so this sets the csel cell of every row in the
            // grid the current tab points at.
            foreach (DataGridViewRow dr in dgv_Using.Rows)
            {
                dr.Cells["csel"].Value = true;
            }
        }

        private void btnUnSelect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgv_Using.Rows)
            {
                dr.Cells["csel"].Value = false;
            }
        }

        private void btnRotational_Click(object sender, EventArgs e)
        {
            int i=0;
            foreach (DataGridViewRow Row in dgv_Using.Rows)
            {
                // Any value whose string form is not exactly "True" becomes true. A null cell
                // gives "" and becomes checked, false becomes true, and true becomes false. i
                // advances with the foreach, so Rows[i] is the current row.
                dgv_Using.Rows[i].Cells["csel"].Value = (Convert.ToString(dgv_Using.Rows[i].Cells["csel"].Value) == "True") ? false : true;
              
                i++;
            }
        }
        #endregion

        #region ■ 商品
        private void btnSelectAll2_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgvUsing2.Rows)
            {
                dr.Cells["cSel2"].Value = true;
            }
        }

        private void btnUnSelect2_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgvUsing2.Rows)
            {
                dr.Cells["cSel2"].Value = false;
            }
        }

        private void btnRotational2_Click(object sender, EventArgs e)
        {
            int i=0;
            foreach (DataGridViewRow Row in dgvUsing2.Rows)
            {
                // Same inversion for the goods grid: only a value that prints as "True" is
                // unchecked, and every other value is checked.
                dgvUsing2.Rows[i].Cells["CSEL2"].Value = (Convert.ToString(dgvUsing2.Rows[i].Cells["CSEL2"].Value) == "True") ? false : true;

               i++;
            }
        }
        #endregion


        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Switching tabs repoints dgv_Using, which the select-all and query handlers use, and
            // retitles the root tree node. Only tab 0 restores the 部门 title that the Oper methods'
            // non-cascading check expects; the other titles also stop the 所有类型 match in
            // qccustmoerAndType.
            switch (tabControl1.Tabs.IndexOf(e.NewTab))
            {
                case 0:
                    this.dgv_Using = this.dgvMain;
                    this.tvTypes.Nodes[0].Text = "部门";
                    // panel3 is hidden on every tab change, the same panel that btnCleanUp_Click
                    // shows and hides.
                    panel3.Visible = false;
                    labelType.Text = "按   部 门 选 出   客户的销售情况";
                    break;
                case 1:
                    this.dgv_Using = this.dgvUsing2;
                    this.tvTypes.Nodes[0].Text = "商品分类";
                    panel3.Visible = false;
                    labelType.Text = "按  商 品 分 类 选 出  商品的销售情况";
                    break;
                case 2:
                    this.dgv_Using = this.using3;
                    this.tvTypes.Nodes[0].Text = "客户分类";
                    panel3.Visible = false;
                    labelType.Text = "按 客 户 分 类 选 出客户的销售情况";
                    break;
                case 3:
                    this.dgv_Using = this.using4;
                    this.tvTypes.Nodes[0].Text = "供应商分类";
                    panel3.Visible = false;
                    labelType.Text = "按  供 应 商分类 选 出供应商的销售情况";
                    break;
            }
                

        }

        private void tvTypes_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
