/*
 * Lists operator records filtered by exact name and input code, and shows them either in a grid
 * tab or an icon list view tab, with the chosen tab remembered in the registry. Every query goes
 * through setListViewAndcount: getSQL builds a WHERE fragment, getOperatorDataSet runs it, and the
 * same DataSet is passed to refresh_List操作员 and to RefreshData, which binds the grid and the
 * record count. Add, copy-add and edit look the selected record up again by its code and open
 * FrmD_InputOperator, and only a non-Cancel result triggers a requery. Load registers the icons
 * and restores the tab before Shown runs the first query.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Frame;
using RightManage;
using DevComponents.DotNetBar;

namespace RightManage
{
    public partial class FrmQ_Operator : FrmBaseFrame
    {
        public FrmQ_Operator()
            : base()
        {
            InitializeComponent();
        }

        private void FrmQ_Operator_Load(object sender, EventArgs e)
        {
            dgv_Main.Visible = false;
            // Icons are registered here, before Shown fills the list view for the first time.
            InitImageList();

            //加载 ，Tab图标
            string strshow = (string)LoadRegistryValue(RegistryKeyClass.RegistryKeyForAppFrame,
                          "FrmQ_Operator",
                          "TabControlShowText",
                          "图形");
            // Only the exact stored text "图形" selects the icon view; any other value, such as the
            // "文本" that btn_表格_Click saves, selects the grid tab.
            if (strshow == "图形")
            {
                //设置  ,Tab 按钮状态
                btn_图形.Checked = true;
                btn_表格.Checked = false;
                tabControl1.SelectedTab = tabItem_图形;
            }
            else
            {
                //设置  ,Tab 按钮状态
                btn_图形.Checked = false;
                btn_表格.Checked = true;
                tabControl1.SelectedTab = tabItem_表格;
            }
            // The flag is set only after the tab and button states have been restored.
            _IsInitOk = true;
            // When the delete button is hidden, the reset-password button is moved onto its spot.
            if (!btn_删除.Visible)
                btn_密码置空.Location = new Point(btn_删除.Location.X, btn_删除.Location.Y);
        }
        /// <summary>
        /// The first query runs in Shown, after Load has prepared the images and the selected tab.
        /// </summary>
        private void FrmQ_Operator_Shown(object sender, EventArgs e)
        {
          
            //查询
            setListViewAndcount();
        }


        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_查询_Click(object sender, EventArgs e)
        {
            //查询
            setListViewAndcount();
        }
        private void btn_新增_Click(object sender, EventArgs e)
        {
            Add(false);
        }

        private void btn_复制新增_Click(object sender, EventArgs e)
        {
            Add(true);
        }

        //实施新增页面显示
        private void Add(bool IsCopyNew)
        {
            // For a plain add, o stays null, so the dialog opens with no operator; for a copy-add
            // it receives the selected record.
            Parameters.o_Operator o = null;
            string code = "";
            if (IsCopyNew)
            {
                // The record key comes from the grid column named _strObjectName + "Code" in grid
                // view, or from the selected item's Tag in icon view; an empty view or no
                // selection ends the add silently.
                if (tabControl1.SelectedTab == tabItem_表格)
                {
                    //判断是否选择有当前行
                    if (dgv_Main.RowCount < 1) { return; }
                    if (dgv_Main.SelectedRows.Count < 1) { return; }
                    //获取所需 code 值
                    code = dgv_Main.SelectedRows[0].Cells[_strObjectName + "Code"].Value.ToString();
                }
                else if (tabControl1.SelectedTab == tabItem_图形)
                {
                    //判断是否选择有当前行
                    if (lstv_顾客.Items.Count < 1) { return; }
                    if (lstv_顾客.SelectedItems.Count < 1) { return; }
                    code = lstv_顾客.SelectedItems[0].Tag.ToString();
                }
                // The record is read again by code, not from the view, so the dialog receives a
                // fresh Parameters.o_Operator.
                o = (Parameters.o_Operator)QueryOperatorById(code);
                if (o == null)
                {
                    MessageBox.Show("未找到该" + _strObjectName + "的资料 !");
                    return;
                }
            }
            FrmD_InputOperator fmInput = new FrmD_InputOperator();
            fmInput._oOperator = o;
            fmInput._strOperatorType = "顾客";
            // Cancel leaves the views untouched; any other dialog result reloads both views.
            if (fmInput.ShowDialog() == DialogResult.Cancel) { return; }
            setListViewAndcount();
        }
        /// <summary>
        /// 修改按钮 ，实施资料的修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_修改_Click(object sender, EventArgs e)
        {
            string code="";
            Parameters.o_Operator o = null;
                // Unlike Add, editing always needs a selected record; the selection rules are the
                // same in both views.
                if (tabControl1.SelectedTab == tabItem_表格)
                {
                    //判断是否选择有当前行
                    if (dgv_Main.RowCount < 1) { return; }
                    if (dgv_Main.SelectedRows.Count < 1) { return; }

                    code = dgv_Main.SelectedRows[0].Cells[_strObjectName + "Code"].Value.ToString();
                    o = (Parameters.o_Operator)QueryOperatorById(code);
                }
                else if (tabControl1.SelectedTab == tabItem_图形)
                {

                    //判断是否选择有当前行
                    if (lstv_顾客.Items.Count < 1) { return; }
                    if (lstv_顾客.SelectedItems.Count < 1) { return; }

                    code = lstv_顾客.SelectedItems[0].Tag.ToString();
                    o = (Parameters.o_Operator)QueryOperatorById(code);
                }
                // If neither tab matched or the lookup found nothing, the user is told and no
                // dialog opens.
                if (o == null)
                {
                    MessageBox.Show("未找到该" + _strObjectName + "的资料 !");
                    return;
                }

                FrmD_InputOperator fmInput =new FrmD_InputOperator();
                fmInput._oOperator = o;
                fmInput._strOperatorType = "顾客";

                if (fmInput.ShowDialog() == DialogResult.Cancel) { return; }
                setListViewAndcount();
            
        }
        /// <summary>
        /// 删除按钮 ,实施从当前列表中删除选择的资料 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_删除_Click(object sender, EventArgs e)
        {
            string code="";
            Parameters.o_Operator o=null;
        

            if (tabControl1.SelectedTab == tabItem_表格)
            {
                //判断是否选择有当前行
                if (dgv_Main.RowCount < 1) { return; }
                if (dgv_Main.SelectedRows.Count < 1) { return; }

                code = dgv_Main.SelectedRows[0].Cells[_strObjectName + "Code"].Value.ToString();
                o = (Parameters.o_Operator)QueryOperatorById(code);
            }
            else if (tabControl1.SelectedTab == tabItem_图形)
            {
                //判断是否选择有当前行
                if (lstv_顾客.Items.Count < 1) { return; }
                if (lstv_顾客.SelectedItems.Count < 1) { return; }

                code = lstv_顾客.SelectedItems[0].Tag.ToString();
                o = (Parameters.o_Operator)QueryOperatorById(code);

            }
            // Delete returns silently when the record is not found, unlike edit, which shows a
            // message.
            if (o == null) { return; }
            // The confirmation names the record by its 姓名 field; Cancel ends the delete.
            if (MessageBox.Show("确实要删除" + _strObjectName + "[" + o.姓名 + "]吗 ! ", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            { return; }


            //实施删除
            if (Parameters.biz_Operator.Delete(code))
            {
                // Only a true result from Parameters.biz_Operator.Delete reloads the views; false
                // shows a failure message and leaves them as they were.
                setListViewAndcount();

            }
            else
            {
                MessageBox.Show("删除失败 !");
            }

        }
        /// <summary>
        /// 设置。dgv_Main 的数据源
        /// </summary>
        public void setListViewAndcount()
        {
            // One DataSet feeds both views, so the list view and the grid show the same rows.
            DataSet ds = getOperatorDataSet();
            refresh_List操作员(ds);
            RefreshData(ds);
        }

        /// <summary>
        /// 获取过滤后的 DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet getOperatorDataSet()
        {
            string strWhere = getSQL();
            Parameters.db_Operator operatorPara = new Parameters.db_Operator();

            // " where 1=1 " lets every fragment from getSQL start with "and"; an empty filter
            // returns all rows.
            return (DataSet)operatorPara.SelectByCond(" where 1=1 " + strWhere);
        }

        /// <summary>
        /// 实现刷新数据
        /// </summary>
        /// <param name="ds">源数据</param>
        private void RefreshData(DataSet ds)
        {
            // A null DataSet clears the grid and the count text; otherwise the first table is
            // bound and the count is taken from the grid's rows.
            if (ds != null)
            { dgv_Main.DataSource = ds.Tables[0];
                //合计，记录数
                txt_合计.Text = _strObjectName + "记录数 :" + dgv_Main.Rows.Count.ToString();
            }
            else
            { dgv_Main.DataSource = null; txt_合计.Text = ""; }
           
        }


        /// <summary>
        /// 获取SQL语句
        /// </summary>
        /// <returns></returns>
        private string getSQL()
        {
            // Each filter is trimmed, matched exactly and has its single quotes doubled, so the
            // name O'Neil becomes "and Name='O''Neil' ".
            string strReturn = "";

            strReturn="";
            if (txt_姓名.Text.Trim() != "")
            {
                strReturn = strReturn + "and Name='" + txt_姓名.Text.Trim().Replace("'", "''") + "' ";
            }
            // When both boxes are filled, the two conditions are joined with AND.
            if (txt_输入码.Text.Trim() != "")
            {
                strReturn = strReturn + "and InputCode='" + txt_输入码.Text.Trim().Replace("'", "''") + "' ";
            }
            return strReturn;
        }

        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking reuses the edit handler, so it acts on the selected row, not on the
            // clicked cell's index.
            btn_修改.PerformClick();
        }


        /// <summary>
        /// 初始化图标图片库
        /// </summary>
        private void InitImageList()
        {
            Image img = null;

            // The colour depth is set before any image is added.
            imageListMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // Images are stored under string keys and looked up by these names rather than by
            // index.
            img = (Image)globalData.GetImageFromResource("RightManage.Resources.operator_online_next.png");
            imageListMain.Images.Add("顾客在线", img);

            img = (Image)globalData.GetImageFromResource("RightManage.Resources.operator_online.png");
            imageListMain.Images.Add("顾客", img);

            img = (Image)globalData.GetImageFromResource("RightManage.Resources.operator_offline.png");
            imageListMain.Images.Add("离线", img);

            img = (Image)globalData.GetImageFromResource("RightManage.Resources.person_link.png");
            imageListMain.Images.Add("关系人", img);

        }


        private void btn_表格_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabItem_表格;
            btn_图形.Checked = false;
            // Because btn_图形 was just unchecked, btn_表格 always ends up checked.
            btn_表格.Checked = !btn_图形.Checked;
            // The saved value is always "文本" here, so the next Load opens the grid tab.
            CommonX.SaveReg(RegistryKeyClass.RegistryKeyForAppFrame,
                        "FrmQ_Operator",
                        "TabControlShowText",
                        btn_图形.Checked ? "图形" : "文本");
        }


    }
}
