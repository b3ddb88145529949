/*
 * Edits stock-in records of table Mat_Ware_Stock_IN on top of the FrmBaseSizeFrame base form. The
 * constructor sets the table name, button names, binding source and grid. WindowInit then binds
 * the controls through clsControlCommon and calls InitShuXing, which registers the lookup
 * definitions and fills dt_仓库_. Editing runs through UpdateTable, EnableInput and EditTable.
 * EditTable acts on the 当前操作 field, which is set by UpdateTable, DeleteTable_No_Key and the base
 * class. DataRow and AddTable depend on dt_仓库_, so InitShuXing must have run before any row is
 * added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Frame.MyControls;
using Common;
using RightManage;

namespace Stock
{
    public partial class Frm_InLib_INI_B : Frame.FrmBaseSizeFrame
    {
        #region 变量定义
       
        /// <summary>
        /// 当前正在修改的主键
        /// </summary>
        string str_KeyColumns_当前修改值 = "";
        /// <summary>
        /// 当前操作类型
        /// </summary>
        enum_Input 当前操作 =  enum_Input.无;
        /// <summary>
        /// Assigned in InitShuXing from the 仓库 lookup's dtDis. AddTable refuses to add a row when
        /// it has no rows, and DataRow takes the 仓库编码 of its first row as the default.
        /// </summary>
        DataTable dt_仓库_ = null;
        DataTable dt_货物_ = null;
        /// <summary>
        /// Grid column index that both the 物品简称 and 物品列表 lookups bind to through
        /// iDataGridViewColumnIndex.
        /// </summary>
        const int int_fk_货品编码_ = 6;
        #endregion
        #region 构造函数
        /// <param name="tmpObject">需要传递到Frm_InLib_INI窗口的参数值</param>
        public Frm_InLib_INI_B(object tmpObject)
            : base()
        {
            this.m_Param = tmpObject;
            //初始化界面控件
            InitializeComponent();
            this.str_TableName = @"Mat_Ware_Stock_IN";
            // Adds the pair ("预订单编号", "入库单编号") to dt_主键中文说明.
            this.dt_主键中文说明.Add("预订单编号", "入库单编号");
            
            this.isShuxing = true;
            // The export and import table names and the database name all take the caption Text,
            // so they use whatever InitializeComponent set; that is why these lines come after it.
            this.string_1_要导出的数据表名 = this.Text;
            this.string_1_要导入的数据表名 = this.Text;

            this.String_4_出数据的数据库名 = this.Text;

            // These strings match the designer buttons' field names (修改ToolStripButton and
            // 保存ToolStripButton are used directly in UpdateTable), so renaming a button means
            // changing its string here too.
            this.str_button修改可用 = "修改ToolStripButton";
            this.str_button保存可用 = "保存ToolStripButton";
            this.str_button增加可用 = "增加ToolStripButton";
            this.str_button删除可用 = "删除ToolStripButton";
            this.str_ControlBindingSource = this.BindingSource_Main;
            this.dgv = this.dgv1;
            // Runs after dgv is pointed at dgv1.
            InitDgv();
        }
        #endregion
        #region 重载函数
        /// <summary>
        /// 初始化变量值
        /// </summary>
        protected override void WindowInit()
        {

            // Passed by ref to Windows_ControlBindingSource, so the call can replace this query
            // text.
            string str = @"SELECT [入库单编号]
      ,[入库时间]
      ,[预订单编号]
      ,[供应商编号]
      ,[仓库编码]
      ,[保管员编码]
      ,[采购金额]
      ,[付款方式编码]
      ,[付款方式是否实结]
      ,[付款方式实结值]
      ,[备注]
      ,[制单人编码]
      ,[制单时间]
      ,[添加人]
      ,[添加时间]
      ,[修改人]
      ,[修改时间]
  FROM [数据库1].[dbo].[Mat_Ware_Stock_IN]";
            // Wires the navigator, grid, toolbar and status strip to this form's select, update,
            // delete, add and print handlers, all through BindingSource_Main.
            Frame.clsControlCommon.Windows_ControlBindingSource(this, this.Text, this.bindingNavigator1,
                    this.dgv, ToolStrip_Main, this.Select_所有数据视图, this.Update_Table_Click, this.Delete_Table_Click,
                    this.AddNew_Table_Click, this.Print_Table_Click, this.打印ToolStripMenuItem_Click, this.BindingSource_Main,
                    this.statusStrip1, dt_明细, this.configDataTable,ref str);
            // Lookups are registered after binding, so the dgv they attach to is already set up.
            InitShuXing();
            // Calls the position handler with null arguments to sync dependent views with the
            // first record.
            BindingSource_Main_PositionChanged(null, null);
            ToolStripSeparator_修改.Checked = true;
            this.btnAdd.Visible = false;
            this.TableBufferBLL_Main.bl_Add主键FildsName = true;

            
        }
        /// <summary>
        /// Each block starts with clsLocalShuXing.AddNew(name), and the property assignments that
        /// follow apply to that new entry. The assignments must therefore stay after their own
        /// AddNew call.
        /// </summary>
        public void InitShuXing()
        {
            //预订单
            string sql = "select ( case left( [Mat_Order_Main].[预订单编号], 10) when left( CONVERT( varchar, getdate(), 20) , 10) then [Mat_Order_Main].[预订单编号] else CONCAT( '编号不对',[Mat_Order_Main].[预订单编号]) end ) AS [预订单编号] from [Mat_Order_Main] ";
            this.clsLocalShuXing.AddNew("入库预订单");
            this.clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            // The query returns an order number unchanged when its first 10 characters equal
            // today's date as CONVERT style 20 prints it (yyyy-mm-dd). Any other number comes back
            // prefixed with '编号不对'.
            this.clsLocalShuXing.YeWuFanWei = sql;
            this.clsLocalShuXing.dataGrid = dgv;
            this.clsLocalShuXing.FildDisplayText = "预订单编号";
            this.clsLocalShuXing.FildDataType = System.Data.SqlDbType.NVarChar;
            this.clsLocalShuXing.Fildkey = "预订单编号";
            // Index 2 matches 预订单编号 as the third column of the WindowInit query (入库单编号 0, 入库时间 1,
            // 预订单编号 2). 供应商编号 uses 3 and 仓库编码 uses 4 in the same way.
            this.clsLocalShuXing.iDataGridViewColumnIndex = 2;
            this.clsLocalShuXing.ShiFouXianShi = true;
            this.clsLocalShuXing.LocalTable = 父表;
            // dic_Key_默认值 is passed to AddTable by EditTable's 增加 branch, so new records start
            // with "N/A" here.
            dic_Key_默认值[ @"预订单编号"] = "N/A" ;
            //供应商
            sql = @"SELECT [供应商编号],[供应商名称] ,[联系电话] FROM [数据库1].[dbo].[Med_Sup_B_供应商基本信息表]";
            this.clsLocalShuXing.AddNew("供应商");
            this.clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            this.clsLocalShuXing.YeWuFanWei = sql;
            this.clsLocalShuXing.dataGrid = dgv;
            this.clsLocalShuXing.FildDisplayText = "供应商编号";
            this.clsLocalShuXing.FildDataType = System.Data.SqlDbType.NVarChar;
            this.clsLocalShuXing.Fildkey = "供应商编号";
            this.clsLocalShuXing.iDataGridViewColumnIndex = 3;
            this.clsLocalShuXing.ShiFouXianShi = true;
            this.clsLocalShuXing.LocalTable = 父表;
            dic_Key_默认值[@"供应商编号"] = "N/A";
            //供应商
            sql = @"SELECT [供应商编号],[供应商名称] ,[联系电话] FROM [数据库1].[dbo].[Med_Sup_B_供应商基本信息表]";
            this.clsLocalShuXing.AddNew("供应商");
            this.clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            this.clsLocalShuXing.YeWuFanWei = sql;
            this.clsLocalShuXing.dataGrid = dgv;
            this.clsLocalShuXing.FildDisplayText = "供应商编号";
            this.clsLocalShuXing.FildDataType = System.Data.SqlDbType.NVarChar;
            this.clsLocalShuXing.Fildkey = "供应商编号";
            this.clsLocalShuXing.iDataGridViewColumnIndex = 3;
            this.clsLocalShuXing.ShiFouXianShi = true;
            this.clsLocalShuXing.LocalTable = 父表;
            dic_Key_默认值[@"供应商编号"] = "N/A";
             //仓库
            sql = @"SELECT [仓库编码],[仓库名称] ,[仓库说明] FROM [数据库1].[dbo].[Mat_Ware_B_仓库信息表]";
            this.clsLocalShuXing.AddNew("仓库");
            this.clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            this.clsLocalShuXing.YeWuFanWei = sql;
            this.clsLocalShuXing.dataGrid = dgv;
            this.clsLocalShuXing.FildDisplayText = "仓库编码";
            this.clsLocalShuXing.FildDataType = System.Data.SqlDbType.NVarChar;
            this.clsLocalShuXing.Fildkey = "仓库编码";
            this.clsLocalShuXing.iDataGridViewColumnIndex = 4;
            this.clsLocalShuXing.ShiFouXianShi = true;
            this.clsLocalShuXing.LocalTable = 父表;
            // Listed in dic_NoChangeColumn, as 物品编码 is further down.
            dic_NoChangeColumn.Add("仓库编码");
            // Read right after the 仓库 entry is configured. Later code depends on this table having
            // rows.
            dt_仓库_ = this.clsLocalShuXing.dtDis;
            //修改表
            string sql2 = @"UPDATE [数据库1].[dbo].[Mat_Goods_B_物资信息表]
   SET [物品编码] = @param 
           ,[物品简称] = @param
           ,[物资分类编码] =  ( SELECT SUBSTRING([物品编码], 1, 3) AS Expr1
                                   FROM [数据库1].[dbo].[Mat_Goods_B_物资信息表] AS a
                                   WHERE ([物品编码] = @param))
 WHERE [物品编码] =  @param";
            //导入表
            string strInto = @"INSERT INTO [数据库1].[dbo].[Mat_Goods_B_物资信息表]
           ([物品编码]
           ,[物品简称]
           ,[物资分类编码])
     VALUES
           (@param
           ,@param
           ,( SELECT SUBSTRING([物品编码], 1, 3) AS Expr1
           FROM [数据库1].[dbo].[Mat_Goods_B_物资信息表] AS a
           WHERE ([物品编码] = @param)))";
            //显示表
            string str_show = @"SELECT [物品编码]
      ,[物品简称]
      ,[物资分类编码]
      
  FROM [数据库1].[dbo].[Mat_Goods_B_物资信息表]";
            // In the SQL strings each value is written as @param. strKeys names the key column for
            // this entry, 物品编码.
            string strKeys = "[物品编码]";
            clsLocalShuXing.AddNew("物品编码");
            clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            clsLocalShuXing.YeWuFanWei = str_show;
            clsLocalShuXing.strKeysSplit = strKeys;
            clsLocalShuXing.CaoZuoSQLString = sql2;
            clsLocalShuXing.ImportSqlString = strInto;
            clsLocalShuXing.FildDisplayText = "物品编码";
            clsLocalShuXing.FildDataType = System.Data.SqlDbType.VarChar;
            clsLocalShuXing.Fildkey = "物品编码";
            clsLocalShuXing.ShiFouXianShi = true;
            dic_NoChangeColumn.Add("物品编码");
            // Registered with SetLocalBindtongeColum("物品编码"), and no grid column index is set for
            // this entry.
            clsLocalShuXing.SetLocalBindtongeColum("物品编码");
            //货物名称 
             sql2 = @"UPDATE [数据库1].[dbo].[Mat_Goods_B_物资信息表]
   SET [物品简称] = @param
 WHERE [物品编码] =  @param";
            //导入表
             strInto = @"INSERT INTO [数据库1].[dbo].[Mat_Goods_B_物资信息表]
           ([物品编码]
           ,[物品简称])
     VALUES
           (@param
           ,@param)";
            //显示表
             str_show = @"SELECT [物品编码]
      ,[物品简称]
  FROM [数据库1].[dbo].[Mat_Goods_B_物资信息表]";
             // This entry is keyed by the name column 物品简称 rather than the code.
             strKeys = "[物品简称]";
            clsLocalShuXing.AddNew("物品简称");
            clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            clsLocalShuXing.YeWuFanWei = str_show;
            clsLocalShuXing.strKeysSplit = strKeys;
            clsLocalShuXing.CaoZuoSQLString = sql2;
            clsLocalShuXing.ImportSqlString = strInto;
            clsLocalShuXing.FildDisplayText = "物品简称";
            clsLocalShuXing.FildDataType = System.Data.SqlDbType.VarChar;
            clsLocalShuXing.Fildkey = "物品简称";
            clsLocalShuXing.ShiFouXianShi = true;
            clsLocalShuXing.SetLocalBindtongeColum("物品简称");
            clsLocalShuXing.iDataGridViewColumnIndex = int_fk_货品编码_;
            //显示表
            string SQl = @"SELECT [物品编码],[物品编码] + '/' + [物品简称] AS 物品简称 FROM [数据库1].[dbo].[Mat_Goods_B_物资信息表]";
            // Lists items as code plus '/' plus name; for example, code A01 with name Bolt shows
            // as "A01/Bolt". The key stays 物品编码, and the entry reuses sql2 and strInto from the
            // 物品简称 block.
            clsLocalShuXing.AddNew("物品列表");
            clsLocalShuXing.YeWuFanWeiHuoQuOrNot = true;
            clsLocalShuXing.YeWuFanWei = SQl;
            clsLocalShuXing.strKeysSplit = "物品编码";
            clsLocalShuXing.CaoZuoSQLString = sql2;
            clsLocalShuXing.ImportSqlString = strInto;
            clsLocalShuXing.FildDisplayText = "物品简称";
            clsLocalShuXing.FildDataType = System.Data.SqlDbType.VarChar;
            clsLocalShuXing.Fildkey = "物品编码";
            // Unlike the other entries, ShiFouXianShi is false here.
            clsLocalShuXing.ShiFouXianShi = false;
            clsLocalShuXing.SetLocalBindtongeColum("物品简称");
            clsLocalShuXing.iDataGridViewColumnIndex = int_fk_货品编码_;

        }
        /// <summary>
        ///获得选定行的数据表
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dataGridView"></param>
        /// <param name="strFilter"></param>
        protected override void GetSelectedrowsDataRow(ref DataTable dt, DataGridView dataGridView, string strFilter)
        {
            // When the grid has no current row, dt is left as it was.
            if (dataGridView.CurrentRow != null)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    if (this.当前操作 == enum_Input.删除)
                    {
                        // During a delete, the row at index Rows.Count - 1 is skipped; with 5 grid
                        // rows, index 4 is never imported.
                        if (dataGridView.SelectedRows[i].Index == dataGridView.Rows.Count - 1) continue;
                    }
                    // Rows not backed by a DataRowView have no DataRow to copy and are passed
                    // over.
                    if (!(dataGridView.SelectedRows[i].DataBoundItem is DataRowView)) continue;
                    DataRow dr = (dataGridView.SelectedRows[i].DataBoundItem as DataRowView).Row;
                    // ImportRow copies the row into dt, so dt must already have a matching schema.
                    dt.ImportRow(dr);
                }
            }
        }

        /// <summary>
        /// 更改界面，并不编辑界面
        /// </summary>
        protected override void RefreshFrm()
        {
            // For each entry in dt_varconsTableName, looks up the control with that varName and
            // sets number boxes to non-negative with the precision from 数值精度.
            for (int j = 0; j < this.dt_varconsTableName.Rows.Count; j++)
            {
                string strColumn = dt_varconsTableName.Rows[j]["varName"].ToString();

                Control control = Frame.clsControlCommon.GetControl(this, strColumn);
                if (control == null) continue;
                // The match is on the runtime type's Name string, so only controls whose class is
                // named exactly TextNumBox are configured.
                switch (control.GetType().Name)
                {
                    case @"TextNumBox":
                        ((TextNumBox)control).AllowNegative = false;
                        ((TextNumBox)control).DecimalPlaces = int.Parse(dt_varconsTableName.Rows[j][@"数值精度"].ToString());
                        break;
                }
            }
        }
        #endregion
        #region 编辑查询
        /// <summary>
        /// 修改
        /// </summary>
        protected override void UpdateTable()
        {
            if (BindingSource_Main.Current == null)
                return;
            // Marks the form as editing so that EditTable's switch takes the 编辑 branch.
            this.当前操作 = enum_Input.编辑;
            
            // Stores the key of the row being edited, read from the column named by
            // BindingSource_主键_KeyColumns.
            this.str_KeyColumns_当前修改值 = ((DataRowView)(BindingSource_Main.Current)).Row[this.BindingSource_主键_KeyColumns].ToString();
            //控制控件是否可用
            this.清除ToolStripButton.Visible = false;
            
            Frame.clsControlCommon.EditTable(this, this.dataGridView1,this.dataGridView2, this.清除ToolStripButton,
    this.ToolStripSeparator_修改, this.修改ToolStripButton, this.保存ToolStripButton, true);
            // 保管员编码 stays read-only during edits, while the order, supplier and warehouse lookups
            // are editable.
            clsLocalShuXing.SetLocalReadonly("保管员编码", true);
            clsLocalShuXing.SetLocalReadonly("预订单编号", false);
            clsLocalShuXing.SetLocalReadonly("供应商编号", false);
            clsLocalShuXing.SetLocalReadonly("仓库编码", false);
         }
        /// <summary>
        /// 根据修改界面的状态处理不同的界面编辑功能
        /// </summary>
        /// <param name="b_State"></param>
        protected override void EnableInput(bool b_State)
        {
            // Enables or disables the upper panel and both detail grids, then resets lookup
            // read-only flags regardless of b_State.
            Frame.clsControlCommon.EnableInput(this.tableLayoutPanel主窗口up, b_State);
            dataGridView1.When_EnableInput(b_State);
            dataGridView2.When_EnableInput(b_State);
            this.reflectionClass_Main.SetControlText(true);
            reflectionClass_Main.SetLocalReadonly("预订单编号", false);
            reflectionClass_Main.SetLocalReadonly("制单人编码", true);
            reflectionClass_Main.SetLocalReadonly("添加人", true);
            reflectionClass_Main.SetLocalReadonly("添加时间", true);
            reflectionClass_Main.SetLocalReadonly("修改人", true);
            reflectionClass_Main.SetLocalReadonly("修改时间", true);
            // 采购金额 is never typed in; the amount box stays read-only in every state.
            textNumBox采购金额.ReadOnly = true;
        }
        /// <summary>
        /// 修改完成之后更新数据库和界面的连接
        /// </summary>
        /// <param name="b_可以编辑状态"></param>
        protected override void EditTable(bool b_可以编辑状态)
        {
            //将当前编辑的行的编号进行修改
            if (this.BindingSource_Main.Current != null)
            {
                // For 保存, 增加 and 删除 the branch does its work, sets 当前操作 back to 编辑 and calls
                // EditTable(true) again. The second call reaches the 编辑 case and breaks, so
                // recursion goes only one level deep.
                switch (当前操作)
                {
                    case enum_Input.编辑: break;
                    case enum_Input.保存:
                        #region 保存操作
                        if (b_可以编辑状态 || this.当前操作 == enum_Input.保存)
                        {
                            //存储操作
                            DataRow dr = (this.BindingSource_Main.Current as DataRowView).Row;
                            this.SaveTables_Link(dr);
                            this.当前操作 = enum_Input.编辑;
                            EditTable(true);
                        }
                        #endregion
                        break;
                    case enum_Input.增加:
                        #region 增加
                        if (b_可以编辑状态 || this.当前操作 == enum_Input.增加)
                        {
                            this.AddTable(dic_Key_默认值);
                            当前操作 = enum_Input.编辑;
                            EditTable(true);
                        }
                        #endregion
                        break;
                    case enum_Input.删除:
                        #region 删除
                        if (b_可以编辑状态 || this.当前操作 == enum_Input.删除)
                        {
                            // If TestTable fails, the method returns with 当前操作 still 删除 and
                            // bindingSource2 is not suspended.
                            if (Frame.clsControlCommon.TestTable(this, this.dataGridView1, this.dataGridView2, this.dt_varconsTableName) == false)
                                return;
                            this.DeleteTable_No_Key();
                            当前操作 = enum_Input.编辑;
                            EditTable(true);
                        }
                        #endregion 
                        break;
                    default:
                        #region 默认
                        #endregion
                        break;
                }
                
                // Runs after every branch whenever a current row exists, suspending the detail
                // binding.
                this.bindingSource2.SuspendBinding();
            }
        }
        
        /// <summary>
        /// 清除界面值
        /// </summary>
        protected override void ClearTableControls()
        {
            // Clears the panel, the reflection-bound and lookup controls, then re-runs both
            // position handlers so dependent views match the cleared state.
            Frame.clsControlCommon.ClearTableControls(this, this.tableLayoutPanel主窗口up);
            this.ClearReflectionClass(); 
            this.clsLocalShuXing.ClearControls();
            BindingSource_Main_PositionChanged(null, null);
            BindingSource主键爹爹_PositionChanged(null, null);
            GC.Collect();
        }
        #endregion
        #region 事件
        #endregion
        #region dgv
        /// <summary>
        /// 初始化单元格中的数据
        /// </summary>
        /// <param name="tmpDr"></param>
        protected override void DataRow(DataRow tmpDr)
        {
            // When the warehouse lookup is empty the column gets "N/A"; AddTable already stops in
            // that case before rows are created.
            tmpDr[@"仓库编码"] = dt_仓库_.Rows.Count > 0 ? dt_仓库_.Rows[0][@"仓库编码"] : "N/A";
            // 启封人 copies 保管员编码 from the current master record, or "N/A" when there is none.
            tmpDr[@"启封人"] = this.BindingSource_Main.Current == null ? "N/A" :
                ((DataRowView)this.BindingSource_Main.Current).Row["保管员编码"];
            tmpDr[@"出库时间"] = DateTime.Now;
            tmpDr[@"采购数量"] = 0.0;
            tmpDr[@"采购金额"] = 0.0;
            // Requires dgv.CurrentRow to be non-null and bound to a DataRowView with columns 编码,
            // 简称 and 计量单位编码; otherwise these lines throw.
            tmpDr[@"物品编码"] = ((DataRowView) this.dgv.CurrentRow.DataBoundItem)[@"编码"];
            tmpDr[@"物品简称"] = ((DataRowView) this.dgv.CurrentRow.DataBoundItem)[@"简称"];
            // Column names come from the Name of controls found by key in tableLayoutPanel高度计算控制;
            // if a control is missing, the indexer returns null and the line throws.
            tmpDr[tableLayoutPanel高度计算控制.Controls["临时计量单位2"].Name] = "N/A";
            // Concatenating with "" turns the unit code into text, and a DBNull becomes an empty
            // string.
            tmpDr[tableLayoutPanel高度计算控制.Controls["物料单位"].Name] = ((DataRowView) this.dgv.CurrentRow.DataBoundItem)[@"计量单位编码"] + "";
            base.DataRow(tmpDr);
        }
        /// <summary>
        /// Does nothing without a current master record. When no warehouse exists, it shows a
        /// notice and returns before base.AddTable.
        /// </summary>
        protected override void AddTable(Dictionary<string, object> dic_kehu_Adds_KeyDefultValue = null)
        {
            
            if (this.BindingSource_Main.Current == null)
            {
                return;
            }
            if (dt_仓库_.Rows.Count == 0)
            { MessageBox.Show(@"请添加仓库信息", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            base.AddTable(dic_kehu_Adds_KeyDefultValue);
            this.str_当前操作类型3 = 增加;
        }
        protected override void DeleteTable_No_Key()
        {
            // Set before the base call so that EditTable and GetSelectedrowsDataRow see the delete
            // state while it runs.
            当前操作 = enum_Input.删除;
            base.DeleteTable_No_Key();
        }
        protected override void b_IsChangeControl(bool b, DataTable dt)
        {
            // Returns early when the lookup reports a control change or b is true. Otherwise it
            // re-runs the editing-control handler with null arguments.
            if (clsLocalShuXing.b_Is_ChangeControl() || b == true)
                return;
            this.when_dataGridView_EditingControlShowing(null, null);
        }
        #endregion

        private void 自动输入ToolStripButton_Click(object sender, EventArgs e)
        {

        }
    }
}
