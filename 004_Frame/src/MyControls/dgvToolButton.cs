/*
 * Adds a drop-down tool button for one DataGridView. The button offers layout saving, clearing and
 * restoring, column hiding, a statistics dialog, Excel export, print settings and print preview.
 * Layout values are written and read through CommonX under a key built from the form's full type
 * name, "/", the grid name and the form's function name from GetTag. Restoring runs from
 * HandleCreated, which only the container constructor hooks, or from Read_RegSetting. Printing
 * must go through SetupThePrinting first, because the BeginPrint and PrintPage handlers both use
 * the DataGridViewPrinter it builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Frame.MyControls
{
    public class dgvToolButton : ButtonX
    {
        /// <summary>
        /// The grid every menu action works on. It must be assigned before the handle is created,
        /// or the automatic restore in HandleCreated_Event finds null and does nothing.
        /// </summary>
        private System.Windows.Forms.DataGridView _dgv_Using=null;
        private String  _Caption = "";

        // _dgv_Using 是正在使用的dataGridView，_Caption是导出Excel时的标题
        // MyPrintDocument MyPrintDocument    是DataGridView 的打印文档
        //DataGridViewPrinter MyDataGridVewPrinter    是DataGridView的内容打印封装
        private DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// Only the isToExcelAndPrint setter writes this. Its default false does not disable the
        /// menu items, so the getter can return false while the items are still enabled.
        /// </summary>
        private bool _isToExcelAndPrint;

        /// <summary>
        /// Defaults for the print settings dialog and DataGridViewPrinter: auto column width on,
        /// table font size 9, title font size 14.
        /// </summary>
        private bool _is自动调整整列宽 = true;
        private int _int_表格字号 = 9;
        private int _int_标题字号 = 14;

        /// <summary>
        /// Set to true by ReadSetting only when a non-zero saved row-header width is found. Nothing
        /// in this class reads it.
        /// </summary>
        public bool is_保存;
        /// <summary>
        /// Set when the user clears the saved layout, and cleared again by the Save menu item.
        /// While it is set, SaveSetting_用户自定义列宽度 writes nothing, so a later width save cannot write
        /// back the layout that was just deleted.
        /// </summary>
        private bool _is_刚刚点击了取消dgv布局按钮;

        #region 公共属性
        //控制 导出Excel 与 菜单中的 打印 菜单是否可用
        public bool isToExcelAndPrint
        {
            // Enables or disables the Excel, Print and Print Settings items together. The
            // hide-column, statistics, save and clear items are not affected.
            set 
            {
                _isToExcelAndPrint = value;
                this.MenuItem_ToExcel.Enabled = _isToExcelAndPrint;
                this.MenuItem_Print.Enabled = _isToExcelAndPrint;
                this.MenuItem_PrintSet.Enabled = _isToExcelAndPrint;
            }
            get { return _isToExcelAndPrint; }
        }

        public System.Windows.Forms.DataGridView dgv_Using
        {
            get { return _dgv_Using; }
            set { _dgv_Using=value; }
        }

        /// <summary>
        /// 导出Excel时的标题
        /// </summary>
        public string ExcelCaption
        {
            get { return _Caption; }
            set { _Caption=value; }
        }


        /// <summary>
        /// Print title with no public property; only the print settings dialog changes it. When it
        /// is blank, SetupThePrinting and the settings dialog both fall back to the form's caption.
        /// </summary>
        private String _TheTitleText = "";// 标题
        private String _TheHeaderText = "";//excel的表头文字
        private String _TheEndText = "";//excel的表尾文字

        [Category("自定义操作"), Description("表格前文字")]
        public String TheHeaderText
        {
            get { return _TheHeaderText; }
            set { _TheHeaderText = value; }
        }

        [Category("自定义操作"), Description("表格后文字")]
        public String TheEndText
        {
            get { return _TheEndText; }
            set { _TheEndText = value; }
        }
        /// <summary>
        /// Default opens the menu above the button, right-aligned. Any other value opens it at the
        /// button's top-left corner in that direction.
        /// </summary>
        private ToolStripDropDownDirection _menuLocation = ToolStripDropDownDirection.Default;

        [Description("菜单位置"), Category("杂项")]
        public ToolStripDropDownDirection menuLocation
        {
            get { return _menuLocation; }
            set { _menuLocation = value; }
        }



        /// <summary>
        /// Passed only to the hide-column dialog as its _NoShowColumns value.
        /// </summary>
        public string NoShowColumns
        {
            get { return _NoShowColumns; }
            set { _NoShowColumns = value; }
        }

        #endregion


        /// <summary>
        /// This constructor does not hook HandleCreated, so a host that uses it must call
        /// Read_RegSetting itself to load the saved layout.
        /// </summary>
        public dgvToolButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adding to the container ties this component's lifetime to it. The HandleCreated hook
        /// restores the saved layout once the control's window exists.
        /// </summary>
        public dgvToolButton(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            this.HandleCreated += new EventHandler(HandleCreated_Event);
        }

        #region 点击当前按钮产生的相应

        /// <summary>
        /// 精简模式，去除dgv的导出excel，和打印按钮
        /// </summary>
        public void set_精简模式()
        {
            // Leaves only the Save, Clear and Show/Hide Columns items. Later isToExcelAndPrint
            // sets still change the removed items, but they are no longer shown.
            this.MenuMain.Items.Remove(this.MenuItem_ToExcel);
            this.MenuMain.Items.Remove(this.MenuItem_Print);
            this.MenuMain.Items.Remove(this.toolStripSeparator1);

            this.MenuMain.Items.Remove(this.MenuItem_统计);
            this.MenuMain.Items.Remove(this.MenuItem_PrintSet);
        }

        /// <summary>
        /// 当弹出菜单的保存按钮被点击后，将保存dgv当前的用户自定义布局操作
        /// </summary>
        public bool SaveSetting_用户自定义列宽度()
        {
            // After a clear, this returns true without writing anything. Otherwise it saves only
            // the row-header width and column widths, not visibility, display order or sort.
            if (_is_刚刚点击了取消dgv布局按钮)
            {
                return true;
            }
            else
            {
                return this.SaveSetting("设置_dgv字段宽度", this._dgv_Using, this.GetTag());
            }
        }

        /// <summary>
        /// 手动触发读取 _dgv用户自定义布局
        /// </summary>
        public void Read_RegSetting()
        {
            // Reuses the HandleCreated handler, so a manual restore and an automatic one read from
            // the same key.
            this.HandleCreated_Event(null, EventArgs.Empty);
        }

        private string _NoShowColumns = "";

        /// <summary>
        /// 排序
        /// </summary>
        public void RefreshSort_dgv()
        {
            if (dgv_Using == null)
            {
                return;
            }

            // The key here is form type name plus "/" plus grid name, with no function-name
            // suffix, unlike the key used by SaveSetting and ReadSetting.
            string strTag = this.FindForm().GetType().FullName + "/" + dgv_Using.Name;

            string[] strColumnsNames = new string[dgv_Using.Columns.Count];
            for (int i = 0; i < dgv_Using.Columns.Count; i++)
            {
                strColumnsNames[i] = dgv_Using.Columns[i].Name;

                // A stored 1 means ascending, any other non-zero value means descending, and 0
                // (also the default when nothing is stored) means that column is not sorted.
                int value = CommonX.LoadReg(strTag, "设置_当前排序类型", strColumnsNames[i], 0);
                if (value == 0)
                {
                    continue;
                }

                DataGridViewColumn sortedclumn = dgv_Using.Columns[strColumnsNames[i]];

                ListSortDirection sortorder;

                if (value == 1)
                {
                    sortorder = ListSortDirection.Ascending;
                }
                else
                {
                    sortorder = ListSortDirection.Descending;
                }

                // Sorts by the first column, in column-collection order, that has a non-zero
                // value, then stops. For example, A=0, B=-1, C=1 sorts by B descending.
                dgv_Using.Sort(sortedclumn, sortorder);
                return;
            }
        }


        /// <summary>
        /// 获取这个按钮的 Tag,也就是 所在窗体的功能名称
        /// </summary>
        /// <returns></returns>
        private string GetTag()
        {
            string strTag = "";

            try
            {
                // Throws when the control is not on a FrmBaseFrame or has no form. The catch then
                // returns an empty tag, so the key falls back to form and grid names alone.
                strTag = ((FrmBaseFrame)this.FindForm()).InParameters.FunctionName;
            }
            catch (Exception)
            {
                strTag = "";
                return strTag;
            }

            return strTag;
        }


        /// <summary>
        /// 按钮自身点击事件，控制弹出按钮菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvToolButton_Click(object sender, EventArgs e)
        {
            // The permission check runs before the menu is shown, so a user without rights sees no
            // menu items at all.
            if (!global_Set.IsHave_表格工具使用权)
            {
                MessageBox.Show("您没有使用表格工具的权限！");
                return;
            }

            if (menuLocation == ToolStripDropDownDirection.Default)
            {
                // The x offset lines up the menu's right edge with the button's right edge, and
                // the negative y places the menu above it. For example, button width 80 and menu
                // 167×164 give (-87, -164).
                MenuMain.Show(this, (this.Width - this.MenuMain.Width), -this.MenuMain.Height);
            }
            else
            {
                MenuMain.Show(this, new Point(), menuLocation);
            }
            //菜单弹出后的相应操作写在了 菜单单击事件内。

        }

        /// <summary>
        /// dgv_Using 布局控制菜单被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //tag 是保存布局设置的分类标识
            string strTag = GetTag();

            // Hides the menu before any modal dialog opens from the handlers below.
            this.MenuMain.Hide();

            //用户主动点击了 toexcel菜单
            if (e.ClickedItem == this.MenuItem_ToExcel)
            {
                if (this._dgv_Using != null)
                {
                    // Cancelling the file dialog returns silently, with no success or failure
                    // message.
                    if (this.dialog_SaveExcel.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (this.toExcel())
                    {
                        MessageBox.Show("导出到Excel成功！");
                    }
                    else
                    {
                        MessageBox.Show("导出到Excel失败！");
                    }
                }
                return;
            }

            //点击了弹出菜单取消按钮 删除保存的 _dgv_Using 布局设置
            if (e.ClickedItem == this.MenuItem_Cancel)
            {
                if (MessageBox.Show("确定要清除已保存的表格布局吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // The flag is set before the delete and stays set even if the delete fails.
                    _is_刚刚点击了取消dgv布局按钮 = true;

                    if (deleteSettingByGroupName(this._dgv_Using, strTag))
                    {
                        MessageBox.Show("已清除保存的表格布局！");
                    }
                    else
                    {
                        MessageBox.Show("操作失败！");
                    }
                }

                return;
            }

            if (e.ClickedItem == this.MenuItem_Print)
            {
                // When SetupThePrinting fails it has already shown the error, so no preview opens.
                if (this.SetupThePrinting())
                {
                    PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();

                    // 设置打印的页面
                    MyPrintPreviewDialog.Document = MyPrintDocument;

                    //// 设置为显示实际大小
                    MyPrintPreviewDialog.PrintPreviewControl.Zoom = 1;

                    //// 设置打印窗体的位置为屏幕中间显示
                    MyPrintPreviewDialog.StartPosition = FormStartPosition.CenterScreen;

                    //添加鼠标滚动事件，控制显示缩放
                    MyPrintPreviewDialog.MouseWheel += new MouseEventHandler(MyPrintPreviewDialog_MouseWheel);

                    //// 设置打印窗体的宽高
                    MyPrintPreviewDialog.Height = 600;
                    // The preview starts at zoom 1; the mouse-wheel handler then changes it in
                    // 0.25 steps.
                    MyPrintPreviewDialog.Width = 800;
                    // 显示打印窗体
                    MyPrintPreviewDialog.ShowDialog();
                }

                return;
            }







            //开始弹出精细化的菜单
            if (e.ClickedItem == this.MenuItem_统计)
            {
                Frm_统计 dlg = new Frm_统计();
                dlg.dgv_Main = this._dgv_Using;

                dlg.ShowDialog();

                return;
            }



            if (e.ClickedItem == this.MenuItem_Save)
            {
                _is_刚刚点击了取消dgv布局按钮 = false;

                // Saves widths, display order and sort. Only the first two results decide the
                // message; a failed sort save is not reported.
                bool r1 = SaveSetting("设置_dgv字段宽度", this._dgv_Using, strTag);

                bool r2 = SaveSetting("设置_当前排序列序号", this._dgv_Using, strTag);
                SaveSetting("设置_当前排序类型", this._dgv_Using, strTag);

                if (r1 && r2)
                {
                    MessageBox.Show("保存表格布局成功！");
                }
                else
                {
                    MessageBox.Show("操作失败！");
                }

                return;
            }

            #region    显示菜单 MenuItem_HideCol
            if (e.ClickedItem == this.MenuItem_HideCol)
            {
                Frm_dgvHideCol dlg = new Frm_dgvHideCol();

                dlg.TopLevel = true;
                dlg.TopMost = true;
                dlg.dgv_Main = this._dgv_Using;
                dlg._NoShowColumns = this._NoShowColumns;


                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    //显示列，勾选的列隐藏
                    for (int i = 0; i < dlg.clst_columns.Items.Count; i++)
                    {
                        // Each list item's text is used as a column Name, so the dialog's items
                        // must match column names exactly. Checked items become hidden columns.
                        string ItemI = dlg.clst_columns.Items[i].ToString();

                        _dgv_Using.Columns[ItemI].Visible = !dlg.clst_columns.CheckedItems.Contains(ItemI);

                    }

                    // Visibility is saved right away, unlike widths, order and sort, which wait
                    // for the Save item.
                    if (!SaveSetting("是否启用设置_当前排序列序号", this._dgv_Using, strTag))
                    {
                        MessageBox.Show("操作失败！");
                    }
                }
                return;
            }
            #endregion

            #region   调用打印设置窗体 MenuItem_PrintSet
            if (e.ClickedItem == this.MenuItem_PrintSet)
            {
                FrmD_打印设置 dlg = new FrmD_打印设置();
                dlg.int_表格字号=_int_表格字号;
                dlg.int_标题字号 = _int_标题字号;

                // The dialog is seeded with current values. A blank stored title is shown as the
                // form caption, and a blank entered title is stored as the caption.
                dlg.TheTitleText = this._TheTitleText.Trim() == "" ? this.FindForm().Text : this._TheTitleText;
                dlg.TheHeaderText = this._TheHeaderText;
                dlg.TheEndText = this._TheEndText;

                dlg.cb_自动调整列宽.Checked = this._is自动调整整列宽;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this._TheTitleText = dlg.TheTitleText.Trim() == "" ? this.FindForm().Text : dlg.TheTitleText;
                    this._TheHeaderText = dlg.TheHeaderText;
                    this._TheEndText = dlg.TheEndText;

                    // Values are copied back only on OK, so Cancel leaves every print setting
                    // unchanged.
                    _is自动调整整列宽 = dlg.cb_自动调整列宽.Checked;


                    _int_表格字号 = dlg.int_表格字号;
                    _int_标题字号 = dlg.int_标题字号;
                }

                return;
            }
            #endregion
        }

        private bool SetupThePrinting()
        {
            // This dialog is never shown. Only its PrinterSettings, which are the default
            // printer's, are copied into the document.
            PrintDialog MyPrintDialog = new PrintDialog();

            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            MyPrintDocument.DocumentName = "";
            MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;

            // PrintDocument margins are in hundredths of an inch, so each side is 0.4 inch.
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            // The caption fallback is written into the field, so later prints and the settings
            // dialog keep it.
            if (string.Compare(_TheTitleText.Trim(), "") == 0)
            {
                _TheTitleText = this.FindForm().Text;
            }

            try
            {
                // With no grid assigned, this line throws inside the try; the message box then
                // shows the error and the method returns false.
                System.Drawing.Font MyFont = new Font(_dgv_Using.Font.FontFamily, _int_标题字号, _dgv_Using.Font.Style);

                // A new printer object replaces the old one on every print, so it always uses the
                // current title texts, fonts and auto-width choice.
                MyDataGridViewPrinter = new DataGridViewPrinter(this._dgv_Using
                                  , MyPrintDocument
                                  , true
                                  , true
                                  , _TheTitleText
                                  , _TheHeaderText
                                  , _TheEndText
                                  , MyFont
                                  , Color.Black
                                  , true
                                  , _is自动调整整列宽
                                  ,_int_表格字号
                                  );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 根据dgv的显示顺序获取dgv列实例
        /// </summary>
        /// <param name="index"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private DataGridViewColumn getDataGridViewColumnByDisplayIndex(int index, DataGridView dgv)
        {
            // Returns a clone of the first column whose DisplayIndex matches, so changes to it do
            // not touch the grid. Returns null when no column has that index.
            DataGridViewColumn d = null;
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                if (c.DisplayIndex != index)
                    continue;

                d = (DataGridViewColumn)c.Clone();


                break;
            }

            return d;
        }

        #endregion

        #region 实现方法

        //逐页打印
        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // HasMorePages starts as false on each page, so it only needs setting when the printer
            // reports more pages to draw.
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);

            if (more)
            {
                e.HasMorePages = true;
            }
        }
        private bool toExcel()
        {
            string fileName = dialog_SaveExcel.FileName;

            // Writes to the file name chosen in dialog_SaveExcel, using ExcelCaption as the
            // caption and an empty string as the last argument.
            return dgvToExcel.writeExcelFile(_dgv_Using, fileName, this._Caption, "");


        }

        //将dgv_using的用户自定义布局加载进入当前DataGridView
        // 窗体调用该方法应在窗体_Load事方法里调用
        void HandleCreated_Event(object sender, EventArgs e)
        {
            string strTag = GetTag();

            // The sender and arguments are ignored, which lets Read_RegSetting call this with
            // null.
            this.ReadSetting(_dgv_Using, strTag);//上次保存的数据
        }


        /// 将目前的dgv数据保存起来 strTag 是分类标识tag
        ///  _dgv_Using dgv列是否显示、显示列顺序和宽度保存
        ///  _dgv_Using dgv排序
        private bool  SaveSetting(string functionName, System.Windows.Forms.DataGridView dgv_Using, string strTag)
        {

            // Returns false with no grid. A functionName that matches no branch writes nothing and
            // returns true.
            if (dgv_Using == null)
            {
                return false;
            }

            // The tag is appended with no separator. For example, form "Frame.FrmX", grid
            // "dgvMain" and tag "Orders" give "Frame.FrmX/dgvMainOrders".
            string regtab = this.FindForm().GetType().FullName + "/" + dgv_Using.Name + strTag;

            string[] strColumnsNames = new string[dgv_Using.Columns.Count];

            //保存当前各列是否显示
            if (functionName == "是否启用设置_当前排序列序号")
            {
                // Visibility is stored as 1 or 0 per column name. The first failed write returns
                // false, and values written before it remain stored.
                for (int i = 0; i < dgv_Using.Columns.Count; i++)
                {
                    strColumnsNames[i] = dgv_Using.Columns[i].Name;

                    if (dgv_Using.Columns[i].Visible)
                    {
                        if (!CommonX.SaveReg(regtab, functionName, strColumnsNames[i], 1))
                            return false;
                    }
                    else
                    {
                        if (!CommonX.SaveReg(regtab, functionName, strColumnsNames[i], 0))
                            return false;
                    }
                }
            }

            //保存当前dgv左侧边距大小 和 当前列名宽度
            if (functionName == "设置_dgv字段宽度")
            {
                // The row-header width shares a group with the column widths under the name
                // "_dgv左侧边距", so a column with that exact Name would overwrite it.
                if (!CommonX.SaveReg(regtab, functionName, "_dgv左侧边距", dgv_Using.RowHeadersWidth))
                    return false;

                for (int i = 0; i < dgv_Using.Columns.Count; i++)
                {
                    strColumnsNames[i] = dgv_Using.Columns[i].Name;

                    if (!CommonX.SaveReg(regtab, functionName, strColumnsNames[i], dgv_Using.Columns[strColumnsNames[i]].Width))
                        return false;
                }
            }

            ///保存当前各列的显示顺序
            if (functionName == "设置_当前排序列序号")
            {
                for (int i = 0; i < dgv_Using.Columns.Count; i++)
                {
                    strColumnsNames[i] = dgv_Using.Columns[i].Name;

                    // Stores DisplayIndex; ReadSetting uses these values as slots in its
                    // display-order array.
                    if (!CommonX.SaveReg(regtab, functionName, strColumnsNames[i], dgv_Using.Columns[strColumnsNames[i]].DisplayIndex))
                        return false;
                }
            }

            ///保存当前排序列和排序类型
            if (functionName == "设置_当前排序类型")
            {
                for (int i = 0; i < dgv_Using.Columns.Count; i++)
                {
                    strColumnsNames[i] = dgv_Using.Columns[i].Name;

                    int sortValue = 0;
                    // Only the grid's SortedColumn gets 1 (ascending) or -1; every other column
                    // gets 0. RefreshSort_dgv reads this same encoding.
                    if (dgv_Using.SortedColumn != null && dgv_Using.SortedColumn.Equals(dgv_Using.Columns[i]))
                    {
                        sortValue = dgv_Using.SortOrder == SortOrder.Ascending ? 1 : -1;
                    }

                    if (!CommonX.SaveReg(regtab, functionName, strColumnsNames[i], sortValue))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 读取dgv列配置 dgv列是否显示、显示列序号和宽度
        /// </summary>
        /// <param name="dgv_Using"></param>
        /// <param name="strTag"></param>
        /// 窗体调用该方法应在窗体_Load事方法里调用
        private void ReadSetting(System.Windows.Forms.DataGridView dgv_Using, string strTag)
        {
            if (dgv_Using == null)
            {
                return;
            }

            string regtab = "";
            try
            {
                // FindForm returning null makes this line throw, and the method then returns
                // without restoring anything.
                regtab = this.FindForm().GetType().FullName + "/" + dgv_Using.Name + strTag;
            }
            catch (Exception)
            {
                return;
            }

            string[] strColumnsNames = new string[dgv_Using.Columns.Count];

            #region 读取左侧边距
            // 0 means nothing is saved, so a stored row-header width of 0 would not be applied.
            int leftsize = CommonX.LoadReg(regtab, "设置_dgv字段宽度", "_dgv左侧边距", 0);
            if (leftsize != 0)
            {
                dgv_Using.RowHeadersWidth = leftsize;
                is_保存 = true;
            }
            #endregion

            string[] strDisplayNames = new string[dgv_Using.Columns.Count];

            for (int i = 0; i < dgv_Using.Columns.Count; i++)
            {
                strColumnsNames[i] = dgv_Using.Columns[i].Name;

                #region 读取列是否显示
                // The default -1 means "not stored", so columns with no saved value keep their
                // current visibility, width and position.
                int value = CommonX.LoadReg(regtab, "是否启用设置_当前排序列序号", strColumnsNames[i], -1);
                if (value != -1)
                {
                    dgv_Using.Columns[strColumnsNames[i]].Visible = (value == 1);
                }
                #endregion

                #region  读取列宽度
                value = CommonX.LoadReg(regtab, "设置_dgv字段宽度", strColumnsNames[i], -1);
                if (value != -1)
                {
                    dgv_Using.Columns[strColumnsNames[i]].Width = value;
                }
                #endregion

                #region 读取列显示顺序
                value = CommonX.LoadReg(regtab, "设置_当前排序列序号", strColumnsNames[i], -1);
                // Builds a map from display index to column name, skipping indexes at or above the
                // column count. If two columns claim one index, the later column wins.
                if (value != -1 && value < dgv_Using.Columns.Count)
                {
                    strDisplayNames[value] = strColumnsNames[i];
                }
                #endregion
            }

            try
            {
                // Assigning positions in ascending order moves each column into its final slot.
                // For example, A=2, B=0, C=1 fills [B, C, A] and sets B=0, C=1, A=2.
                for (int i = 0; i < dgv_Using.Columns.Count; i++)
                {
                    string name = strDisplayNames[i];
                    if (!string.IsNullOrEmpty(name))
                    {
                        dgv_Using.Columns[name].DisplayIndex = i;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion








        /// <summary>
        /// The container holds the context menu, so disposing it also disposes the menu and its
        /// items.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        /// <summary>
        /// 打印预览滚动鼠标，放大缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyPrintPreviewDialog_MouseWheel(object sender, MouseEventArgs e)
        {
           
            // Each wheel step changes zoom by 0.25. Starting from 1, scrolling down goes 0.75,
            // 0.5, 0.25, then stops because 0.25 is not greater than 0.25.
            if (e.Delta > 0)
            {
                ((PrintPreviewDialog)sender).PrintPreviewControl.Zoom = ((PrintPreviewDialog)sender).PrintPreviewControl.Zoom + 0.25;
            }
            else
            {
                if (((PrintPreviewDialog)sender).PrintPreviewControl.Zoom > 0.25)
                {
                    ((PrintPreviewDialog)sender).PrintPreviewControl.Zoom = ((PrintPreviewDialog)sender).PrintPreviewControl.Zoom - 0.25;
                }
            }
        }







        /// <summary>
        /// 删除当前dgv保存的布局设置
        /// </summary>
        private bool deleteSettingByGroupName(System.Windows.Forms.DataGridView dgv_Using, string strTag)
        {
            if (dgv_Using == null)
            {
                return false;
            }

            // Uses the same key as SaveSetting and ReadSetting, so deleting this group removes the
            // visibility, width, order and sort values together.
            string regtab = this.FindForm().GetType().FullName + "/" + dgv_Using.Name + strTag;

            //删除dgv列配置
            if (!CommonX.deleteRegBy节点名称(regtab)) return false;

            return true;
        }

        private void MyPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // PrintDocument raises BeginPrint at the start of each run, both preview rendering and
            // real printing, before any PrintPage.
            MyDataGridViewPrinter.Initialize_PageNumber();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip MenuMain;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ToExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Print;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_PrintSet;
        private System.Windows.Forms.SaveFileDialog dialog_SaveExcel;
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
        /// <summary>
        /// These two items are public, so host forms can reach them directly, unlike the other menu
        /// items.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem MenuItem_HideCol;
        public System.Windows.Forms.ToolStripMenuItem MenuItem_Save;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_统计;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Cancel;

        /// <summary>
        /// Sets the menu's item order, the .xls save filter and the print-event hooks. It also
        /// anchors the button to the bottom-right and wires Click to open the menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_HideCol = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_统计 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_ToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_PrintSet = new System.Windows.Forms.ToolStripMenuItem();
            this.dialog_SaveExcel = new System.Windows.Forms.SaveFileDialog();
            this.MyPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.MenuItem_Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuMain
            // 
            this.MenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Save,
            this.MenuItem_Cancel,
            this.MenuItem_HideCol,
            this.MenuItem_统计,
            this.toolStripSeparator1,
            this.MenuItem_ToExcel,
            this.MenuItem_Print,
            this.MenuItem_PrintSet});
            this.MenuMain.Name = "MenuMain";
            this.MenuMain.Size = new System.Drawing.Size(167, 164);
            this.MenuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuMain_ItemClicked);
            // 
            // MenuItem_Save
            // 
            this.MenuItem_Save.Name = "MenuItem_Save";
            this.MenuItem_Save.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_Save.Text = "保存表格布局";
            // 
            // MenuItem_HideCol
            // 
            this.MenuItem_HideCol.Name = "MenuItem_HideCol";
            this.MenuItem_HideCol.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_HideCol.Text = "显示/隐藏列";
            // 
            // MenuItem_统计
            // 
            this.MenuItem_统计.Name = "MenuItem_统计";
            this.MenuItem_统计.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_统计.Text = "统计";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // MenuItem_ToExcel
            // 
            this.MenuItem_ToExcel.Name = "MenuItem_ToExcel";
            this.MenuItem_ToExcel.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_ToExcel.Text = "导出到Excel";
            // 
            // MenuItem_Print
            // 
            this.MenuItem_Print.Name = "MenuItem_Print";
            this.MenuItem_Print.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_Print.Text = "打印";
            // 
            // MenuItem_PrintSet
            // 
            this.MenuItem_PrintSet.Name = "MenuItem_PrintSet";
            this.MenuItem_PrintSet.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_PrintSet.Text = "打印设置";
            // 
            // dialog_SaveExcel
            // 
            this.dialog_SaveExcel.DefaultExt = "xls";
            this.dialog_SaveExcel.Filter = "Excel文件|*.xls";
            this.dialog_SaveExcel.Title = "导出到Excel";
            // 
            // MyPrintDocument
            // 
            this.MyPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.MyPrintDocument_BeginPrint);
            this.MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.MyPrintDocument_PrintPage);
            // 
            // MenuItem_Cancel
            // 
            this.MenuItem_Cancel.Name = "MenuItem_Cancel";
            this.MenuItem_Cancel.Size = new System.Drawing.Size(166, 22);
            this.MenuItem_Cancel.Text = "清除表格布局";
            // 
            // dgvToolButton
            // 
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Text = "表格工具";
            this.Click += new System.EventHandler(this.dgvToolButton_Click);
            this.MenuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }



}
