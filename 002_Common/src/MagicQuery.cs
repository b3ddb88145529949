/*
 * MagicQuery is a WinForms user control that lets the user stack query conditions against an
 * attached DataGridView and turns them into a SQL WHERE or HAVING fragment. Conditions come from
 * two menus: the add-condition button's menu, which refresh_Dgv所有列 fills with one item per column,
 * and the grid's right-click menu, which prefills the dialog with the clicked cell's value. Both
 * paths end in Add_新条件, which docks a MagicCond into Panel_Conds, grows the control and raises
 * MagicQuery查询事件. getWhere and getHaving later read those MagicCond children back in the order
 * they were added. One shared dialog, _Frm_新条件, serves both paths and also carries the clicked row
 * and column from the mouse-down handler to the menu click handler.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using System.ComponentModel;
using Frame;
using System.Collections;
using System.Data;

namespace Common
{
    public class MagicQuery : UserControl
    {
        /// <summary>
        /// The grid being filtered. It is null until dgv_Using is assigned, and every handler here
        /// that reads it returns early while it is null.
        /// </summary>
        DataGridView _dgv_Using;
        /// <summary>
        /// Created once in the constructor and reused for every condition. Add_新条件 copies its
        /// symbol, value and label text after it closes with OK.
        /// </summary>
        Frm_添加条件 _Frm_新条件;
        public DataGridView dgv_Using { get { return _dgv_Using; } 
                                        // Attaching a grid gives it this control's context menu
                                        // and subscribes dgv_CellMouseDown. Each assignment adds
                                        // another subscription, and nothing here removes one.
                                        set
                                        {
                                            _dgv_Using = value;
                                            if (_dgv_Using == null)
                                                return;
                                            _dgv_Using.ContextMenuStrip = menu_Dgv右键菜单;
                                            _dgv_Using.ShowCellToolTips = false;

                                            _dgv_Using.CellMouseDown += new DataGridViewCellMouseEventHandler(dgv_CellMouseDown);
                                      } 
        }
        /// <summary>
        /// When _is横向 is true, conditions dock Left and the buttons sit in panel_Right. When it is
        /// false, conditions dock Top and the buttons sit in panel_Bottom.
        /// </summary>
        bool _is横向 =false, _is显示查询按钮=true;
        string _NoShowColumns;
        bool _is显示鼠标右键菜单;
        [Category("自定义属性"), Description("是否显示查询按钮"), DefaultValue(true)]
        public bool is显示查询按钮
        {
            get { return _is显示查询按钮; }
            set { _is显示查询按钮 = value;
            btn_查询.Visible = _is显示查询按钮;
            // A width of 170 fits both buttons (btn_查询 at Left 67 plus width 95 ends at 162). A
            // width of 63 fits only the add-condition button (Left 5 plus width 56 ends at 61).
            panel_Right.Width = _is显示查询按钮 ? 170 : 63;
            }
        }
        [Category("自定义属性"),Description("显示效果是否横向"),DefaultValue((string)null)] 
        public bool is横向
        {
            get { return _is横向; }
            set 
            {
                // 24 is the designer height of panel_Bottom and btn_查询. In horizontal mode the
                // whole control shrinks to one 24-pixel row.
                int change = 24;
                _is横向 = value;
                if (_is横向)
                {
                    panel_Bottom.Height = 0;
                    panel_Right.Width = _is显示查询按钮 ? 170 : 63;
                    btn_添加条件.Parent =
                    btn_查询.Parent = panel_Right;
                    this.Height = change;
                    btn_查询.Left = 67;
                    return;
                }
                // In vertical mode panel_Right collapses to 0 and the button is centred in the
                // bottom strip. For example, (269 - 95) / 2 gives 87, the designer's Left value.
                panel_Right.Width = 0;
                panel_Bottom.Height = change;
                btn_添加条件.Parent =
                btn_查询.Parent = panel_Bottom;
                btn_查询.Left = (this.Width - btn_查询.Width) / 2;
            }
        }

        /// <summary>
        /// 设置这个属性用来指定哪些列不出现在隐藏列的列表中
        /// </summary>
        [Category("自定义属性"), Description("用来指定哪些列不出现在隐藏列的列表中,以“ ,”号进行分割"), DefaultValue((string)null)]
        public string NoShowColumns
        {
            // The value is compared against column Name, not header text, and each entry must
            // match exactly. A space after a comma therefore stops that entry from matching.
            get { return _NoShowColumns; }
            set { _NoShowColumns = value; }
        }
        [Category("自定义属性"),Description("显示鼠标右键菜单"),DefaultValue(true)]
        public bool is显示鼠标右键菜单
        {
            get { return _is显示鼠标右键菜单; }
            set 
            { 
                _is显示鼠标右键菜单 = value;
                if (_dgv_Using != null)
                {
                    _dgv_Using.ContextMenuStrip = _is显示鼠标右键菜单 ? menu_Dgv右键菜单 : null;
                }
            }
        }

        /// <summary>
        /// Raised after a condition is added or removed, on Enter in a condition's value box, and
        /// by the query button. Adding an OR marker does not raise it.
        /// </summary>
        private void NewCondQuery_Active()
        {
            if (NewCondQueryHanler != null)
                NewCondQueryHanler();

        }
        public delegate void NewCondQueryHanlder();
        private NewCondQueryHanlder NewCondQueryHanler;
        
        /// <summary>
        /// 用户更改查询条件会产生这个事件
        /// </summary>
        [Category("行为"), Description("用户更改查询条件产生的事件"), DefaultValue((string)null)]
        public event NewCondQueryHanlder MagicQuery查询事件
        {
            // The subscription update is lock-free. It reads the current delegate, combines in the
            // new handler and stores the result only if the field is unchanged; otherwise it
            // retries.
            add
            {
                NewCondQueryHanlder preHandler;
                NewCondQueryHanlder newHandler;
                do
                {
                    preHandler = this.NewCondQueryHanler;
                    newHandler = (NewCondQueryHanlder)
                    System.Delegate.Combine(preHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange
                (ref NewCondQueryHanler, newHandler, preHandler) != preHandler);
            }
            // Uses the same compare-and-retry loop. Delegate.Remove leaves the list as it was when
            // the handler is not subscribed.
            remove
            {
                NewCondQueryHanlder preHandler;
                NewCondQueryHanlder newHandler;
                do
                {
                    preHandler = this.NewCondQueryHanler;
                    newHandler = (NewCondQueryHanlder)
                    System.Delegate.Remove(preHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange
                (ref NewCondQueryHanler, newHandler, preHandler) != preHandler);

            }
        }
        #region 构造 和 Where语句组装

        /// <summary>
        /// The is横向 setter moves panels and buttons, so it can only run after InitializeComponent
        /// has created them.
        /// </summary>
        public MagicQuery()
        {
            _is显示查询按钮=true;
            _NoShowColumns = "";
            _is显示鼠标右键菜单 = true;
            _ColumnValChange = new ArrayList();
            InitializeComponent();

            is横向 = false;
            _Frm_新条件 = new Frm_添加条件();
        }
        /// <summary>
        /// getWhere returns only conditions whose column is not flagged for HAVING, and getHaving
        /// only flagged ones. OR markers go into both.
        /// </summary>
        public string getWhere()
        {
            return getWhereOrHaving(false);
        }
        public string getHaving()
        {
            return getWhereOrHaving(true);
        }
        /// <summary>
        /// The result always starts from "1=1" and is wrapped as " (...)", so with no conditions it
        /// is " (1=1)". Add_新条件 calls BringToFront, which puts each new condition at index 0.
        /// Walking from Count-1 down therefore visits conditions in the order they were added.
        /// Example: qty = 5, an OR marker, then name 包含 x gives " (1=1 and qty = 5 or name LIKE
        /// '%x%')". Because SQL's AND binds tighter than OR, each run of conditions between markers
        /// forms one group.
        /// </summary>
        private string getWhereOrHaving(bool isHaving)
        {
            string sql_where = "1=1";
            string quote = "";
            string other_name = "";
            string db_name = "";

            for (int i = this.Panel_Conds.Controls.Count - 1; i >= 0; i--)
            {
                #region 单条条件值
                MagicCond tempCond = (MagicCond)this.Panel_Conds.Controls[i];
                if (tempCond.is_OR)
                {
                    // Consecutive OR markers collapse into a single " or ".
                    if (!sql_where.EndsWith(" or "))
                        sql_where = sql_where + " or ";
                    continue;
                }
                columnMsg colMsg = tempCond.columnMsg;
                if (isHaving != colMsg.is_HavingSql)
                    continue;
                // A value that fails validation is blanked in its MagicCond and left out of the
                // SQL.
                if (!get验证数据结果(colMsg.data_Type, tempCond.txt_条件值.Text, colMsg.format))
                {
                    tempCond.txt_条件值.Text = "";
                    continue;
                }
                quote = "";
                // Only string and DateTime values get quotes. The LIKE and 不等于 branches below
                // quote regardless of type.
                if (colMsg.data_Type == typeof(string) || colMsg.data_Type == typeof(System.DateTime))
                    quote = "'";
                other_name = colMsg.other_name;
                // If ToolTipText starts with the HAVING prefix, the prefix is stripped. Whatever
                // text remains, or the whole ToolTipText otherwise, replaces DataPropertyName as
                // the SQL column expression. An empty string falls back to db_name.
                if (other_name.StartsWith("添加到Having语句"))
                    other_name = other_name.Substring("添加到Having语句".Length);
                db_name = other_name == "" ? colMsg.db_name : other_name;
                // " and " is skipped directly after an OR marker, so markers join neighbouring
                // conditions with OR.
                if (!sql_where.EndsWith(" or "))
                    sql_where = sql_where + " and ";
                #region 检查任何列转换表
                // The value mapping runs on the raw text before single quotes are doubled for the
                // SQL literal.
                string value = fun_检查值转换表(db_name, tempCond.txt_条件值.Text).Replace("'", "''");
                #endregion
                #region 下边符号的特殊语句
                // Four symbols become LIKE patterns or <>. Any other symbol text (=, >, >=, <, <=,
                // <>) is inserted verbatim. For example, symbol 开头 with value ab gives "col LIKE
                // 'ab%'".
                if (tempCond.cb_符号.Text == "开头")
                    sql_where = sql_where + db_name + " LIKE '" + value + "%'";
                else if (tempCond.cb_符号.Text == "包含")
                    sql_where = sql_where + db_name + " LIKE '%" + value + "%'";
                else if (tempCond.cb_符号.Text == "结尾")
                    sql_where = sql_where + db_name + " LIKE '%" + value + "'";
                else if (tempCond.cb_符号.Text == "不等于")
                    sql_where = sql_where + db_name + " <> '" + value + "'";
                else
                    sql_where = sql_where + db_name + " " + tempCond.cb_符号.Text + " " + quote + value + quote;
                #endregion
                #endregion
            }
            // A trailing marker leaves " or ", which is 4 characters long, so those are cut off.
            if (sql_where.EndsWith(" or "))
                sql_where = sql_where.Substring(0, sql_where.Length - 4);
            return " (" + sql_where + ")";
        }
        /// <summary>
        /// decimal and int values must parse as decimal, so an empty value fails. Other
        /// non-DateTime types, including string, pass even when empty. DateTime values must first
        /// match a character pattern and then parse.
        /// </summary>
        private bool get验证数据结果(Type dataType, string value,string format)
        {
            try
            {
                if (dataType == typeof(decimal) || dataType == typeof(int))
                    decimal.Parse(value);
            }
            catch
            {
                return false;
            }
            if (dataType != typeof(System.DateTime))
                return true;
            try
            {
                // These three formats all require the dashed form: four digits, then one or two,
                // then one or two. This includes "yyyyMMdd". Other formats only allow word
                // characters, digits, whitespace, colons and dashes.
                if (format == "日期" || format == "yyyy-MM-dd" || format == "yyyyMMdd")
                {
                    if (!Regex.IsMatch(value, @"^\d{4}-\d{1,2}-\d{1,2}$"))
                        return false;
                }
                else if (!Regex.IsMatch(value, @"^[\w\d\s:-]+$"))
                {
                    return false;
                }
                DateTime.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Dgv右键菜单
        #region 初始化 右键菜单
        /// <summary>
        /// 初始化Dgv右键菜单
        /// </summary>
        public void refresh_Dgv所有列()
        {
            if (_dgv_Using == null)
                return;
            this.btn_查询.SubItems.Clear();
            // Only visible columns are offered. Columns listed in NoShowColumns or whose
            // ToolTipText contains "不可查询" are skipped.
            for (int i = 0; i < _dgv_Using.ColumnCount; i++)
            {
                DataGridViewColumn column = _dgv_Using.Columns[i];
                if (!IsCanEditColumn(column.Name))
                    continue;
                if (!column.Visible)
                    continue;
                columnMsg colMsg = getColumnMsg(column);
                if (column.ToolTipText.Contains("不可查询"))
                    continue;
                // A column with no ValueType gets its type from its display format. Any of yy, MM,
                // dd or 日期 gives DateTime, for example "yyyy-MM-dd". Any other non-empty format
                // gives decimal, for example "N2". An empty format gives string.
                if (colMsg.data_Type == null)
                {
                    DataGridViewCellStyle style = column.DefaultCellStyle;
                    if (style != null)
                    {
                        if (style.Format.Contains("yy") || style.Format.Contains("MM") || style.Format.Contains("dd") || style.Format.Contains("日期"))
                            colMsg.data_Type = typeof(DateTime);
                        else if (style.Format.Length > 0)
                            colMsg.data_Type = typeof(decimal);
                        else
                            colMsg.data_Type = typeof(string);
                    }
                }
                ToolStripMenuItem addItem = new ToolStripMenuItem();
                addItem.Name = "menu_列" + i.ToString();
                // menu_添加动态条件_Click recovers the header by taking the text after the first space.
                // A header that contains spaces still comes back whole.
                addItem.Text = "条件 " + column.HeaderText;
                addItem.Click += new EventHandler(menu_添加动态条件_Click);
                addItem.Tag = colMsg;
                this.menu_增加条件.Items.Add(addItem);
            }
            ToolStripSeparator tool_Sep = new ToolStripSeparator();
            this.menu_增加条件.Items.Add(tool_Sep);
            // The menu ends with an item that inserts an OR marker.
            ToolStripMenuItem temp_Item = new ToolStripMenuItem();
            temp_Item.Name = "加入条件或";
            temp_Item.Text = "添加条件或";
            temp_Item.Click += new EventHandler(menu_添加分隔_或_Click);
            this.menu_增加条件.Items.Add(temp_Item);
        }
        #endregion
        #region 验证列允许修改
        bool IsCanEditColumn(string columnName)
        {
            // The list is split on every call. NoShowColumns must not be null here. With the
            // default "", only a column whose Name is empty would be excluded.
            string[] cols = _NoShowColumns.Split(',');
            foreach (string col in cols)
            {
                if (columnName == col)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Each entry is stored as "column|old|new". A '|' inside any part shifts the fields when
        /// fun_检查值转换表 splits it.
        /// </summary>
        ArrayList _ColumnValChange;
		
        /// <summary>
        /// Registers a value substitution that getWhereOrHaving applies before building SQL. For
        /// example, ("status", "Open", "1") turns status = Open into status = '1' for a string
        /// column.
        /// </summary>
        public void Add_列值转换(string str_列名, string str_旧值, string str_新值)
        {
            _ColumnValChange.Add(str_列名 +"|"+str_旧值 + "|" + str_新值);
        }
        /// <summary>
        /// 检查是否需要替换列名所判定的值，如果是进行替换值管理
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="oldVal"></param>
        /// <returns></returns>
        private string fun_检查值转换表(string columnName, string oldVal)
        {
            // The column is matched against db_name, which is the SQL expression after any
            // ToolTipText override, not the grid column name. The first entry whose column and old
            // value both match exactly wins; otherwise the text is returned unchanged.
            string newval= "";
            string val = "";
            string str_columnName = "";
            if (_ColumnValChange.Count < 1)
                return oldVal;
            foreach (string str_colSetting in _ColumnValChange)
            {
                str_columnName = str_colSetting.Split('|')[0];
                val = str_colSetting.Split('|')[1];
                newval = str_colSetting.Split('|')[2];
                if (columnName == str_columnName)
                {
                    if (oldVal == val)
                    {
                        return newval;
                    }
                }
            }
            return oldVal;
        }
        #region 添加动态条件
        private void menu_添加动态条件_Click(object sender, EventArgs e)
        {
            // The dialog is reset each time: type and format come from the item's columnMsg, the
            // symbol starts at "=", and the value is cleared.
            ToolStripMenuItem curMenuItem = (ToolStripMenuItem)sender;

            //赋予现在的要查询的列的属性
            _Frm_新条件.DataType = ((columnMsg)curMenuItem.Tag).data_Type;
            _Frm_新条件.lb_列名.Text = curMenuItem.Text.Substring(curMenuItem.Text.IndexOf(" ") + 1);
            _Frm_新条件.cb_符号.Text = "=";
            _Frm_新条件.txt_条件值.Text = "";//清空条件值
            _Frm_新条件.txt_条件值.Select();
            _Frm_新条件.format = ((columnMsg)curMenuItem.Tag).format;
            if (_Frm_新条件.ShowDialog() != DialogResult.OK)
                return;

            //读取新的条件
            this.Add_新条件((columnMsg)curMenuItem.Tag);
        }
        #endregion
        #region 添加分隔符
        private void menu_添加分隔_或_Click(object sender, EventArgs e)
        {
            #region 程序代码
            // An OR marker is a MagicCond with an empty columnMsg and is_OR set. getWhereOrHaving
            // reads only is_OR from it.
            MagicCond cond_dividing = new MagicCond();
            int width = cond_dividing.lb_列名.Width;
            cond_dividing.columnMsg = new columnMsg();
            cond_dividing.Dock = _is横向 ? DockStyle.Left : DockStyle.Top;
            cond_dividing.is_OR = true;
            // In vertical mode the label keeps its width. In horizontal mode the whole marker
            // shrinks to the label's width so it takes little space in the row.
            if (!_is横向)
                cond_dividing.lb_列名.Width = width;
            else
                cond_dividing.Width = width;
            Panel_Conds.Controls.Add(cond_dividing);
            cond_dividing.BringToFront();
            // If the new control overflows Panel_Conds, the control is enlarged. panel_Right's
            // width or panel_Bottom's height is added because Panel_Conds only fills what the
            // docked side panels leave, plus a 4-pixel margin.
            if (_is横向)
            {
                if (cond_dividing.Left + cond_dividing.Width <= this.Panel_Conds.Width)
                    return;
                this.Width = cond_dividing.Left + cond_dividing.Width + panel_Right.Width + 4;
                return;
            }
            if (cond_dividing.Top + cond_dividing.Height <= this.Panel_Conds.Height)
                return;
            this.Height = cond_dividing.Top + cond_dividing.Height + panel_Bottom.Height + 4;
            #endregion
        }
        #endregion
        #region 右键单击DataGrivView中的单元格,弹出一个菜单包含这一列的相应的条件符号
        /// <summary>
        /// Runs for every mouse button. It re-attaches the menu on each press, or detaches it while
        /// this control is hidden. When is显示鼠标右键菜单 is false it returns without touching the menu.
        /// </summary>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_dgv_Using == null) return;
            if (_dgv_Using.CurrentCell == null) return;
            if (this.is显示鼠标右键菜单 == false)
                return;
            if (this.Visible == false)
            {
                _dgv_Using.ContextMenuStrip = null;
                return;
            }
            _dgv_Using.ContextMenuStrip = menu_Dgv右键菜单;
            if (e.Button != MouseButtons.Right) return;
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            // The clicked row and column are saved on the dialog. 本列查询等于_Click reads them instead
            // of CurrentCell.
            _dgv_Using.Rows[e.RowIndex].Selected = true;
            _dgv_Using.CurrentCell = _dgv_Using.Rows[e.RowIndex].Cells[e.ColumnIndex];
            _Frm_新条件._iDgv当前行 = e.RowIndex;
            _Frm_新条件._iDgv当前列 = e.ColumnIndex;

            // String columns show =, 不等于, 开头 and 包含. Every other type, including a null ValueType,
            // shows >, >=, <, <=, the numeric = and <>.
            bool is字符 = _dgv_Using.Columns[e.ColumnIndex].ValueType == typeof(string);
            #region 显示菜单栏
            this.本列查询大于.Visible =
            this.本列查询大于等于.Visible =
            this.本列查询小于.Visible =
            this.本列查询小于等于.Visible = !is字符;

            this.本列查询开头.Visible =
                this.本列查询包含.Visible = is字符;

            this.toolStripSeparator2.Visible =
            this.本列查询不等于_数值.Visible =
            this.本列查询等于_数值.Visible = !is字符;

            this.本列查询等于.Visible = is字符;
            this.本列查询不等于.Visible = is字符;
            #endregion
        }

        /// <summary>
        /// All grid-menu items share this handler. The operator is the menu text after the first
        /// space: "本列查询 &gt;=" gives "&gt;=", and "本列查询 包含" gives 包含, which getWhereOrHaving turns
        /// into LIKE '%v%'.
        /// </summary>
        private void 本列查询等于_Click(object sender, EventArgs e)
        {
            #region 查询约束值
            if (_dgv_Using == null)
                return;
            if (_dgv_Using.CurrentCell == null)
                return;
            string menuText = ((ToolStripMenuItem)sender).Text;
            int i_Row = _Frm_新条件._iDgv当前行;
            int i_Col =_Frm_新条件._iDgv当前列;
            DataGridViewColumn column = _dgv_Using.Columns[i_Col];
            if (column.ToolTipText.Contains("不可查询"))
            {
                string headerText = column.HeaderText == "" ? "本列" : column.HeaderText;
                MessageBox.Show(headerText + "不可查询!");
                return;
            }
            DataGridViewCell row_col = _dgv_Using.Rows[i_Row].Cells[i_Col];
            // Clicking a cell whose Value is null opens no dialog.
            if (row_col.Value == null)
                return;
            #endregion
            _Frm_新条件.DataType = column.ValueType;
            _Frm_新条件.cb_符号.Text = menuText.Substring(menuText.IndexOf(" ") + 1);
            _Frm_新条件.lb_列名.Text = column.HeaderText;
            _Frm_新条件.txt_dgv列名.Text = column.Name;
            _Frm_新条件.format = column.DefaultCellStyle.Format;
            string 约束值 = row_col.Value.ToString();
            // A formatted decimal is re-rendered with the column's format so the dialog shows the
            // value as the grid displays it.
            if (_Frm_新条件.DataType == typeof(decimal) && _Frm_新条件.format != "")
            {
                decimal 数值 = Frame.DataType.decimal_from_obj(约束值);
                约束值 = 数值.ToString(_Frm_新条件.format);
            }
            _Frm_新条件.txt_条件值.Text = 约束值;
            // With no format, or exactly "yyyy-MM-dd HH:mm", the value is shown to the minute; any
            // other format shows only the date. If the cast fails, the raw ToString text is kept.
            if (_Frm_新条件.DataType == typeof(DateTime))
            {
                try
                {
                    string fmt = "yyyy-MM-dd HH:mm";
                    if (_Frm_新条件.format != "" && _Frm_新条件.format != fmt)
                    {
                        fmt = "yyyy-MM-dd";
                    }
                    _Frm_新条件.txt_条件值.Text = ((DateTime)row_col.Value).ToString(fmt);
                }
                catch { }
            }
            _Frm_新条件.txt_条件值.SelectAll();
            _Frm_新条件.txt_条件值.Select();
            if (_Frm_新条件.ShowDialog() != DialogResult.OK)
                return;
            // getColumnMsg is used here, so ToolTipText overrides and the HAVING flag apply
            // exactly as on the menu path.
            this.Add_新条件(getColumnMsg(column));
        }
        #endregion
        #endregion
        #region 添加新条件
        private void btn_添加条件_Click(object sender, EventArgs e)
        {
            // Opens the column menu to the right of the button.
            this.menu_增加条件.Show(((ButtonX)sender), this.btn_添加条件.Width, 0);
        }
        private void Add_新条件(columnMsg myCol)
        {
            #region 程序代码
            MagicCond tempCond = new MagicCond();
            tempCond.columnMsg = myCol;
            tempCond.cb_符号.Text = _Frm_新条件.cb_符号.Text;
            tempCond.txt_条件值.Text = _Frm_新条件.txt_条件值.Text;
            tempCond.lb_列名.Text = _Frm_新条件.lb_列名.Text;
            tempCond.Dock = this._is横向 ? DockStyle.Left : DockStyle.Top;
            // Pressing Enter in this condition's value box raises the query event.
            tempCond.txt_条件值.KeyPress += new KeyPressEventHandler(magicCond_KeyPress);
            Panel_Conds.Controls.Add(tempCond);
            // BringToFront moves the control to index 0. It then docks after earlier conditions,
            // and getWhereOrHaving's reverse walk relies on this order.
            tempCond.BringToFront();
            if (_is横向)
            {
                if (tempCond.Left + tempCond.Width > this.Panel_Conds.Width)
                    this.Width = tempCond.Left + tempCond.Width + panel_Right.Width + 4;
            }
            else if (tempCond.Top + tempCond.Height > this.Panel_Conds.Height)
            {
                this.Height = tempCond.Top + tempCond.Height + panel_Bottom.Height + 4;
            }
            NewCondQuery_Active();
            #endregion
        }
        #endregion
        #region 删除条件时的事件
        /// <summary>
        /// Shrinks the control by the removed child's width or height and raises the event so
        /// listeners can re-query.
        /// </summary>
        private void Panel_Conds_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (_is横向)
                this.Width -= e.Control.Width;
            else
                this.Height -= e.Control.Height;
            NewCondQuery_Active();
        }
        #endregion
        #region 按回车预览结果
        /// <summary>
        /// 按回车的时候同样可以预览数据
        /// </summary>
        private void magicCond_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress reports the Enter key as '\r'.
            if (e.KeyChar == '\r')
                NewCondQuery_Active();
        }
        #endregion
        #region 点击专门的查询按钮产生查询产生事件

        private void btn_查询_Click(object sender, EventArgs e)
        {
            NewCondQuery_Active();
        }

        /// <summary>
        /// ToolTipText serves both as an optional SQL expression override and as the HAVING flag.
        /// data_Type stays null when the grid column has no ValueType.
        /// </summary>
        private columnMsg getColumnMsg(DataGridViewColumn dgvCol)
        {
            columnMsg myCol = new columnMsg();
            myCol.db_name = (string)dgvCol.DataPropertyName;
            myCol.show_name = (string)dgvCol.HeaderText;
            myCol.other_name = dgvCol.ToolTipText;
            myCol.is_HavingSql = dgvCol.ToolTipText.StartsWith("添加到Having语句");
            myCol.data_Type = dgvCol.ValueType;
            myCol.format = (string)dgvCol.DefaultCellStyle.Format;
            return myCol;
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip menu_增加条件;
        private ContextMenuStrip menu_Dgv右键菜单;
        private ToolStripMenuItem 本列查询等于;
        private ToolStripMenuItem 本列查询大于;
        private ToolStripMenuItem 本列查询小于;
        private ToolStripMenuItem 本列查询大于等于;
        private ToolStripMenuItem 本列查询小于等于;
        private ToolStripMenuItem 本列查询不等于;
        private ToolStripMenuItem 本列查询包含;
        private ToolStripMenuItem 本列查询开头;
        private ToolStripSeparator toolStripSeparator1;
        public Panel Panel_Conds;
        public Panel panel_Bottom;
        public ButtonX btn_查询;
        public ButtonX btn_添加条件;
        public Panel panel_Right;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 加入条件或;
        private ToolStripMenuItem 本列查询等于_数值;
        private ToolStripMenuItem 本列查询不等于_数值;

        /// <summary>
        /// Disposes the container that owns both context menus.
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
        /// Every grid-menu item except 加入条件或 is wired to 本列查询等于_Click. Panel_Conds is added first,
        /// so panel_Bottom and panel_Right, which are added later, dock before it and Panel_Conds
        /// fills the rest. menu_增加条件 starts empty until refresh_Dgv所有列 fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_Conds = new System.Windows.Forms.Panel();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.btn_添加条件 = new DevComponents.DotNetBar.ButtonX();
            this.btn_查询 = new DevComponents.DotNetBar.ButtonX();
            this.menu_增加条件 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_Dgv右键菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.本列查询包含 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询等于 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询开头 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询不等于 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.本列查询大于 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询大于等于 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询小于 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询小于等于 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.加入条件或 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.本列查询等于_数值 = new System.Windows.Forms.ToolStripMenuItem();
            this.本列查询不等于_数值 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Bottom.SuspendLayout();
            this.menu_Dgv右键菜单.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Conds
            // 
            this.Panel_Conds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Conds.Location = new System.Drawing.Point(0, 0);
            this.Panel_Conds.Name = "Panel_Conds";
            this.Panel_Conds.Size = new System.Drawing.Size(216, 87);
            this.Panel_Conds.TabIndex = 1;
            this.Panel_Conds.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Panel_Conds_ControlRemoved);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BackColor = System.Drawing.Color.Transparent;
            this.panel_Bottom.Controls.Add(this.btn_添加条件);
            this.panel_Bottom.Controls.Add(this.btn_查询);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 87);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(269, 24);
            this.panel_Bottom.TabIndex = 2;
            // 
            // btn_添加条件
            // 
            this.btn_添加条件.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_添加条件.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_添加条件.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_添加条件.Location = new System.Drawing.Point(5, 1);
            this.btn_添加条件.Name = "btn_添加条件";
            this.btn_添加条件.Size = new System.Drawing.Size(56, 20);
            this.btn_添加条件.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_添加条件.TabIndex = 1;
            this.btn_添加条件.Text = "添加条件";
            this.btn_添加条件.Click += new System.EventHandler(this.btn_添加条件_Click);
            // 
            // btn_查询
            // 
            this.btn_查询.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_查询.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_查询.Location = new System.Drawing.Point(87, 0);
            this.btn_查询.Name = "btn_查询";
            this.btn_查询.Size = new System.Drawing.Size(95, 24);
            this.btn_查询.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_查询.TabIndex = 0;
            this.btn_查询.Text = "查询";
            this.btn_查询.Click += new System.EventHandler(this.btn_查询_Click);
            // 
            // menu_增加条件
            // 
            this.menu_增加条件.Name = "menu_右键菜单";
            this.menu_增加条件.Size = new System.Drawing.Size(61, 4);
            // 
            // menu_Dgv右键菜单
            // 
            this.menu_Dgv右键菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.本列查询包含,
            this.本列查询等于,
            this.本列查询不等于,
            this.本列查询开头,
            this.本列查询等于_数值,
            this.本列查询不等于_数值,
            this.toolStripSeparator1,
            this.本列查询大于,
            this.本列查询大于等于,
            this.本列查询小于,
            this.本列查询小于等于,
            this.toolStripSeparator2,
            this.加入条件或});
            this.menu_Dgv右键菜单.Name = "menu_右键菜单";
            this.menu_Dgv右键菜单.Size = new System.Drawing.Size(171, 280);
            // 
            // 本列查询包含
            // 
            this.本列查询包含.Name = "本列查询包含";
            this.本列查询包含.Size = new System.Drawing.Size(170, 22);
            this.本列查询包含.Text = "本列查询 包含";
            this.本列查询包含.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询等于
            // 
            this.本列查询等于.Name = "本列查询等于";
            this.本列查询等于.Size = new System.Drawing.Size(170, 22);
            this.本列查询等于.Text = "本列查询 =";
            this.本列查询等于.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询开头
            // 
            this.本列查询开头.Name = "本列查询开头";
            this.本列查询开头.Size = new System.Drawing.Size(170, 22);
            this.本列查询开头.Text = "本列查询 开头";
            this.本列查询开头.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询不等于
            // 
            this.本列查询不等于.Name = "本列查询不等于";
            this.本列查询不等于.Size = new System.Drawing.Size(170, 22);
            this.本列查询不等于.Text = "本列查询 不等于";
            this.本列查询不等于.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // 本列查询大于
            // 
            this.本列查询大于.Name = "本列查询大于";
            this.本列查询大于.Size = new System.Drawing.Size(170, 22);
            this.本列查询大于.Text = "本列查询 >";
            this.本列查询大于.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询大于等于
            // 
            this.本列查询大于等于.Name = "本列查询大于等于";
            this.本列查询大于等于.Size = new System.Drawing.Size(170, 22);
            this.本列查询大于等于.Text = "本列查询 >=";
            this.本列查询大于等于.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询小于
            // 
            this.本列查询小于.Name = "本列查询小于";
            this.本列查询小于.Size = new System.Drawing.Size(170, 22);
            this.本列查询小于.Text = "本列查询 <";
            this.本列查询小于.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询小于等于
            // 
            this.本列查询小于等于.Name = "本列查询小于等于";
            this.本列查询小于等于.Size = new System.Drawing.Size(170, 22);
            this.本列查询小于等于.Text = "本列查询 <=";
            this.本列查询小于等于.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // 加入条件或
            // 
            this.加入条件或.Name = "加入条件或";
            this.加入条件或.Size = new System.Drawing.Size(170, 22);
            this.加入条件或.Text = "加入条件或";
            this.加入条件或.Click += new System.EventHandler(this.menu_添加分隔_或_Click);
            // 
            // panel_Right
            // 
            this.panel_Right.BackColor = System.Drawing.Color.Transparent;
            this.panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Right.Location = new System.Drawing.Point(216, 0);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(53, 87);
            this.panel_Right.TabIndex = 3;
            // 
            // 本列查询等于_数值
            // 
            this.本列查询等于_数值.Name = "本列查询等于_数值";
            this.本列查询等于_数值.Size = new System.Drawing.Size(170, 22);
            this.本列查询等于_数值.Text = "本列查询 =";
            this.本列查询等于_数值.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // 本列查询不等于_数值
            // 
            this.本列查询不等于_数值.Name = "本列查询不等于_数值";
            this.本列查询不等于_数值.Size = new System.Drawing.Size(170, 22);
            this.本列查询不等于_数值.Text = "本列查询 <>";
            this.本列查询不等于_数值.Click += new System.EventHandler(this.本列查询等于_Click);
            // 
            // MagicQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Panel_Conds);
            this.Controls.Add(this.panel_Right);
            this.Controls.Add(this.panel_Bottom);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MagicQuery";
            this.Size = new System.Drawing.Size(269, 111);
            this.panel_Bottom.ResumeLayout(false);
            this.menu_Dgv右键菜单.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
