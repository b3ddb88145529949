/*
 * Drives the ItemsSetting windows through reflection. Open executes a command loaded by name, and
 * Do invokes one of the window's handlers. Both go through Answering, which runs the call while
 * Ticking calls Answer. Answer accepts message boxes and hands modal dialogs to the current
 * onDialog answer. The fields messages, seen and pressed are shared between Answer and the tests,
 * and assertions read messages for box texts and refusals. Other helpers read and select grid
 * rows, type into cells, create goods through biz_Goods, and write .xlsx files for the import
 * windows. All tests of the class write into one database, so rows get tick-based names or tags
 * and reads are filtered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    /// <summary>
    /// ItemsSetting's windows, opened as the program opens them (CommandBase.GetCalss("ItemsSetting.dll", class),
    /// Execute), driven through their own handlers on a fresh database of the SQL Server stand-in. Dialogs the
    /// windows open are answered by a timer (fields filled, OK pressed; message boxes recorded and accepted).
    /// </summary>
    public class ItemsSettingTests
    {
        /// <summary>
        /// Static, so it is created once and every test of the class works in the same database.
        /// The tick count makes its name new on each run.
        /// </summary>
        static readonly DBConnect db = Connect("p005_" + DateTime.Now.Ticks);
        /// <summary>
        /// Holds the text of each message box Answer accepted, plus "refused: ..." entries for
        /// dialogs that stayed open. It is a new list per test because xUnit builds a new instance
        /// for each test.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// The answer for modal dialogs during the current Answering call. When it is null, modal
        /// dialogs are left alone, but message boxes are still accepted.
        /// </summary>
        Func<Form, bool> onDialog;
        /// <summary>
        /// Forms already handled, so a box or dialog that is still visible on later calls is not
        /// clicked twice.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Dialogs whose OK click was posted, with the time of posting, so Answer can later tell
        /// which of them stayed open.
        /// </summary>
        readonly Dictionary<Form, DateTime> pressed = new Dictionary<Form, DateTime>();

        /// <summary>
        /// Resets the program-wide state every test relies on: SQL Server rather than Access, the
        /// data layer pointed at db, fresh operator rights, and operator "1".
        /// </summary>
        public ItemsSettingTests()
        {
            global_Set.isAccessDatabase = false;
            base_db.dbFunction = db;
            StartPath(typeof(ItemsSettingTests));
            biz_Right.os_NowOperatorRights = new os_Right();
            global_Set.sNowOperatorID = "1";
            // Forms left open by an earlier test are disposed so Answer does not treat them as
            // this test's dialogs. ToList takes a copy because disposing changes
            // Application.OpenForms.
            foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
                left.Dispose();
        }

        // ---- driving the windows -------------------------------------------------------------------------

        Form Open(string cls)
        {
            // Loads the window the way the program does, by type name from ItemsSetting.dll. The
            // command object is itself the Form returned below.
            ICommand cmd = CommandBase.GetCalss("ItemsSetting.dll", "ItemsSetting." + cls);
            Assert.NotNull(cmd);
            // Execute shows the window. It runs under Answering because opening can already raise
            // a message box.
            Answering(() => { cmd.Execute(null, new ControlParameters()); return 0; });
            return (Form)cmd;
        }

        /// <summary>
        /// Five rounds of DoEvents with a 10 ms sleep, about 50 ms in all. This lets work posted
        /// with BeginInvoke, such as the OK clicks Answer queues, run before control returns.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Runs <paramref name="run"/>; the dialogs it opens are answered by <paramref name="dialog"/>.</summary>
        T Answering<T>(Func<T> run, Func<Form, bool> dialog = null)
        {
            // Stored in a field because Answer, not this method, reads it.
            onDialog = dialog;
            T result = default(T);
            // run's result is caught in the closure because Ticking takes an Action. Pump after
            // run lets queued clicks and closes finish within the answered span. Do's reflective
            // Invoke wraps exceptions, so the catch rethrows the inner one. That lets a test see,
            // for example, the ArgumentException asserted in the goods import.
            try { Ticking(100, Answer, () => { result = run(); Pump(); }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            return result;
        }

        /// <summary>Runs a handler (or a method without arguments) of the window, answering its dialogs.</summary>
        object Do(object form, string method, Func<Form, bool> dialog = null)
        {
            MethodInfo m = form.GetType().GetMethod(method, Any);
            // A method with no parameters is called bare. Any other method is given (null,
            // EventArgs.Empty) as the sender and arguments of an event handler, so only that
            // two-parameter shape fits. The return value is passed back, as with Check_ExcelFile's
            // bool.
            return Answering(() => m.Invoke(form, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty }), dialog);
        }

        /// <summary>
        /// Called repeatedly while Answering runs. Each call handles at most one new form, in
        /// OpenForms order, then returns, leaving the next form to a later call.
        /// </summary>
        void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f)) continue;
                // A non-null text marks the form as a message box. It is recorded and accepted,
                // never handed to onDialog.
                string box = BoxText(f);
                if (box != null)
                {
                    seen.Add(f);
                    messages.Add(box);
                    // The first Button in All's depth-first order is clicked. A box with no Button
                    // is closed instead.
                    Control first = All(f).OfType<Button>().FirstOrDefault();
                    if (first != null) ((Button)first).PerformClick(); else f.Close();
                    return;
                }
                // Only modal forms reach onDialog. If it returns false, the form is not marked
                // seen and is offered again on the next call, which the clear-database test
                // handles with its own flag.
                if (f.Modal && onDialog != null && onDialog(f))
                {
                    seen.Add(f);
                    pressed[f] = DateTime.Now;
                    Form dlg = f;
                    // The click is posted with BeginInvoke so it runs from the dialog's own
                    // message loop after Answer returns. dlg copies f for the closure.
                    dlg.BeginInvoke((Action)delegate { Field<Button>(dlg, "btn_Ok").PerformClick(); });
                    return;
                }
            }
            // a dialog that refused its input stays open: it is cancelled once no message box is up
            foreach (var kv in pressed.ToList())
                if (!kv.Key.Visible) pressed.Remove(kv.Key);
                else if ((DateTime.Now - kv.Value).TotalMilliseconds > 600
                         && !Application.OpenForms.Cast<Form>().Any(x => x.Visible && x.GetType().Name.Contains("MessageBox")))
                {
                    // The dialog's lb_Msg label supplies the reason. If the form has no such
                    // field, the entry is just "refused: ".
                    FieldInfo msg = kv.Key.GetType().GetField("lb_Msg", Any);
                    messages.Add("refused: " + (msg == null ? "" : ((Label)msg.GetValue(kv.Key)).Text));
                    pressed.Remove(kv.Key);
                    // Setting DialogResult on a modal form ends its ShowDialog, so the handler
                    // that opened it can return.
                    kv.Key.DialogResult = DialogResult.Cancel;
                }
        }

        /// <summary>
        /// Walks the control tree lazily and depth-first, yielding each control before its
        /// children.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>A dialog answer that types the given texts into the named fields.</summary>
        static Func<Form, bool> Fill(params string[] fieldAndText)
        {
            // Takes name/text pairs, so the arguments must come in an even count. The answer
            // always returns true, so Answer posts the btn_Ok click afterwards.
            return f =>
            {
                for (int i = 0; i < fieldAndText.Length; i += 2) Field<Control>(f, fieldAndText[i]).Text = fieldAndText[i + 1];
                return true;
            };
        }

        static Func<Form, bool> FillGoods(params string[] fieldAndText)
        {
            return f =>
            {
                // The goods dialog keeps its inputs in a dictionary field txt keyed by column
                // name, so keys such as "品名" or "条码" must exist there.
                var txt = Field<Dictionary<string, TextNumBox>>(f, "txt");
                for (int i = 0; i < fieldAndText.Length; i += 2) txt[fieldAndText[i]].Text = fieldAndText[i + 1];
                return true;
            };
        }

        static List<string> Column(object form, string grid, string column)
        {
            DataGridView g = Field<DataGridView>(form, grid);
            // Returns one string per grid row in display order. Convert.ToString turns a null cell
            // into "".
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        static void Select(object form, string grid, string column, string value)
        {
            DataGridView g = Field<DataGridView>(form, grid);
            // First throws if no row holds the value, so the test fails at the lookup.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value);
            g.ClearSelection();
            row.Selected = true;
            // The current cell moves to the row's first visible cell, since the grid refuses an
            // invisible current cell. This makes the row current as well as selected.
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>
        /// Edits a cell as a user would: begin the edit, set the editing control's text, end the
        /// edit. That way the grid's own commit and change events run. It runs under Answering in
        /// case committing raises a box. A read-only cell gives no EditingControl.
        /// </summary>
        void Type(object form, string grid, string column, int row, string text)
        {
            DataGridView g = Field<DataGridView>(form, grid);
            Answering(() =>
            {
                g.CurrentCell = g.Rows[row].Cells[column];
                g.BeginEdit(true);
                g.EditingControl.Text = text;
                return g.EndEdit();
            });
        }

        static int NewGoods(string name, decimal price)
        {
            int id = 0;
            // The barcode takes the tick count so repeated calls do not collide. Add fills id with
            // the new goods ID.
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = name, 零售价 = price, 单位 = "个", 条码 = "T" + DateTime.Now.Ticks }, ref id));
            return id;
        }

        /// <summary>A one-sheet .xlsx (header row first) as Frame's Excel reading takes it.</summary>
        static string Sheet(string name, params string[][] rows)
        {
            // The temp file name joins the sheet name and ticks, so each call writes a new file.
            string path = Path.Combine(Path.GetTempPath(), "p005_" + name + DateTime.Now.Ticks + ".xlsx");
            string ns = "http://schemas.openxmlformats.org/";
            // The five parts make a minimal package: content types, the root link to the workbook,
            // the workbook naming its one sheet, the workbook's link to sheet1.xml, and the sheet.
            // Cells are inline strings, so no shared-strings part is needed. An empty value writes
            // no cell at all. The column letter is 'A' plus the index, so the second value of the
            // second row gets reference B2 and a sheet stays within 26 columns.
            var parts = new Dictionary<string, string>
            {
                { "[Content_Types].xml", "<Types xmlns=\"" + ns + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
                { "_rels/.rels", "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
                { "xl/workbook.xml", "<workbook xmlns=\"" + ns + "spreadsheetml/2006/main\" xmlns:r=\"" + ns + "officeDocument/2006/relationships\"><sheets><sheet name=\"" + name + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
                { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                { "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + ns + "spreadsheetml/2006/main\"><sheetData>" + string.Concat(rows.Select((r, i) => "<row r=\"" + (i + 1) + "\">"
                    + string.Concat(r.Select((v, c) => v == "" ? "" : "<c r=\"" + (char)('A' + c) + (i + 1) + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape(v) + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>" },
            };
            // UTF8Encoding(false) writes no byte-order mark. Disposing the archive finishes the
            // zip and closes the file before the path is handed to a window.
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
                foreach (var p in parts)
                    using (var w = new StreamWriter(zip.CreateEntry(p.Key).Open(), new UTF8Encoding(false))) w.Write(p.Value);
            return path;
        }

        /// <summary>
        /// Opens an import window and prepares it as a user choosing a file would. The path box
        /// gets the file, and the sheet combo is bound to what the window's own LoadExcelTableName
        /// returns.
        /// </summary>
        Form Import(string cls, string file)
        {
            Form f = Open(cls);
            Field<Control>(f, "txt_Excel文件路径").Text = file;
            Field<ComboBox>(f, "cb_ExcelWorkSheet").DataSource = Call(f, "LoadExcelTableName");
            return f;
        }

        // ---- the jobs ---------------------------------------------------------------------------------------

        [Fact]
        public void Goods_AddChangeFindDelete_RefusesEmptyNameAndTakenBarcode()
        {
            // Four adds through the goods dialog: a full row, one without a price, an empty name,
            // and a name reusing barcode G9001. The last two must stay open and be recorded as
            // refused.
            Form f = Open("Frm_Goods");
            Do(f, "btn_新增_Click", FillGoods("品名", "铅笔", "条码", "G9001", "零售价", "1.5"));
            Do(f, "btn_新增_Click", FillGoods("品名", "橡皮", "条码", "G9002"));
            Do(f, "btn_新增_Click", FillGoods("品名", ""));
            Do(f, "btn_新增_Click", FillGoods("品名", "钢笔", "条码", "G9001"));
            // Intersect keeps the grid's order and drops goods added by other tests of the class,
            // so only these three names are compared.
            Assert.Equal(new[] { "铅笔", "橡皮" }, Column(f, "dgv_Main", "品名").Intersect(new[] { "铅笔", "橡皮", "钢笔" }));
            Assert.Contains("refused: 请输入品名", messages);
            Assert.Contains("refused: 条码已被商品“铅笔”使用", messages);

            Select(f, "dgv_Main", "品名", "橡皮");
            Do(f, "btn_修改_Click", FillGoods("品名", "橡皮擦", "零售价", "0.8"));
            // Setting the filter box narrows the grid without any handler being called directly.
            // The box is cleared afterwards so the later Select sees every row.
            Field<Control>(f, "txt_品名").Text = "橡";
            Assert.Equal(new[] { "橡皮擦" }, Column(f, "dgv_Main", "品名"));
            Assert.Equal(0.8m, Convert.ToDecimal(Column(f, "dgv_Main", "零售价")[0]));
            Field<Control>(f, "txt_品名").Text = "";

            Select(f, "dgv_Main", "品名", "铅笔");
            Do(f, "btn_删除_Click");
            Assert.Equal(new[] { "橡皮擦" }, Column(f, "dgv_Main", "品名").Intersect(new[] { "铅笔", "橡皮擦" }));
            f.Close();
        }

        /// <summary>Goods types: the window lists the stored types as a tree (adding/renaming/deleting a type stops
        /// on Parameters' db_GoodsType, whose table and columns are hidden strings).</summary>
        [Fact]
        public void GoodsTypes_TreeListsStoredTypes()
        {
            // Rows go in by SQL, since the window's own add stops on db_GoodsType. The tick suffix
            // keeps the top type unique in the shared database.
            string top = "文具" + DateTime.Now.Ticks;
            db.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) values (0, '" + top + "')");
            // The child row takes the new top row's ID as its Parent_ID through the select.
            db.ExecuteSQL("insert into T_商品分类 (Parent_ID, Name) select ID, '笔类' from T_商品分类 where Name = '" + top + "'");
            Form f = Open("Frm_SetGoodType");
            // Stored top types appear as children of the tree's first root node. Single requires
            // exactly one node with this name.
            TreeNode node = Field<TreeView>(f, "tv_商品分类").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == top);
            Assert.Equal(new[] { "笔类" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            f.Close();
        }

        [Fact]
        public void Customers_AddChangeDelete_RefusesEmptyName()
        {
            Form f = Open("Frm_Customer");
            Do(f, "btn_新增_Click", Fill("txt_顾客名称", "张三", "txt_联系电话", "13800001111"));
            Do(f, "btn_新增_Click", Fill("txt_顾客名称", "李四"));
            // The empty-name refusal here comes as a message box, so it lands in messages without
            // the "refused: " prefix.
            Do(f, "btn_新增_Click", Fill("txt_顾客名称", ""));
            Assert.Contains("请输入顾客名称", messages);
            Select(f, "dgv_Main", "顾客名称", "李四");
            Do(f, "btn_修改_Click", Fill("txt_顾客名称", "李四四"));
            Select(f, "dgv_Main", "顾客名称", "张三");
            Do(f, "btn_删除_Click");
            Assert.Contains("李四四", Column(f, "dgv_Main", "顾客名称"));
            Assert.DoesNotContain("张三", Column(f, "dgv_Main", "顾客名称"));
            // Of the names this test leaves, only 李四四 contains 四. The refresh method is called
            // directly, and the total box must then start with a count of 1.
            Field<Control>(f, "txt_顾客名称").Text = "四";
            Do(f, "refresh_列表和头像_并合计");
            Assert.StartsWith("记录数：1", Field<Control>(f, "txt_合计").Text);
            f.Close();
        }

        [Fact]
        public void Suppliers_AddChangeDelete_RefusesTakenName()
        {
            Form f = Open("Frm_Supplier");
            Do(f, "btn_新增_Click", Fill("txt_名称", "华联批发", "txt_联系人", "老李"));
            Do(f, "btn_新增_Click", Fill("txt_名称", "文具厂"));
            // The second 文具厂 is refused with a message containing the duplicate-name text.
            Do(f, "btn_新增_Click", Fill("txt_名称", "文具厂"));
            Assert.Contains(messages, m => m.Contains("该供应商名称已存在"));
            Select(f, "dgv_Main", "名称", "文具厂");
            Do(f, "btn_修改_Click", Fill("txt_名称", "文具一厂"));
            Select(f, "dgv_Main", "名称", "华联批发");
            Do(f, "btn_删除_Click");
            Assert.Contains("文具一厂", Column(f, "dgv_Main", "名称"));
            Assert.DoesNotContain("华联批发", Column(f, "dgv_Main", "名称"));
            f.Close();
        }

        [Fact]
        public void Warehouses_AddChangeDelete_RefusesEmptyName()
        {
            Form f = Open("Frm_Lib");
            Do(f, "btn_新增_Click", Fill("txt_仓库名称", "总仓"));
            Do(f, "btn_新增_Click", Fill("txt_仓库名称", "门店仓"));
            Do(f, "btn_新增_Click", Fill("txt_仓库名称", ""));
            Select(f, "dgv_Main", "仓库名称", "门店仓");
            Do(f, "btn_修改_Click", Fill("txt_仓库名称", "一号门店仓"));
            // Exact equality: the grid lists just these two warehouses, and the renamed one keeps
            // its place after 总仓.
            Assert.Equal(new[] { "总仓", "一号门店仓" }, Column(f, "dgv_Main", "仓库名称"));
            Select(f, "dgv_Main", "仓库名称", "总仓");
            Do(f, "btn_删除_Click");
            Assert.Equal(new[] { "一号门店仓" }, Column(f, "dgv_Main", "仓库名称"));
            f.Close();
        }

        [Fact]
        public void Employees_AddChangeDelete_RefusesTakenName()
        {
            Form f = Open("FrmI_员工管理");
            // The 表格 button is clicked first. The later grid reads and selections all use
            // dgv_Main.
            Do(f, "btn_表格_Click");
            Do(f, "bt_新增_Click", Fill("txt_姓名", "小王"));
            Do(f, "bt_新增_Click", Fill("txt_姓名", "小李"));
            Do(f, "bt_新增_Click", Fill("txt_姓名", "小王"));
            Assert.Contains("该员工姓名已存在，请重新输入！", messages);
            Select(f, "dgv_Main", "姓名", "小李");
            Do(f, "bt_修改_Click", Fill("txt_姓名", "李明"));
            Select(f, "dgv_Main", "姓名", "小王");
            Do(f, "bt_删除_Click");
            // Intersect filters out employees from other tests. 小王 was deleted, 小李 renamed, and
            // the duplicate 小王 never stored.
            Assert.Equal(new[] { "李明" }, Column(f, "dgv_Main", "姓名").Intersect(new[] { "小王", "小李", "李明" }));
            f.Close();
        }

        [Fact]
        public void Commission_SavesPerGoodsAndSalesmanRates()
        {
            // A new goods and a new salesman get tick-based names, so their rows can be found in
            // the grid and in the database.
            int pen = NewGoods("提成笔" + DateTime.Now.Ticks, 3m);
            string man = "业务" + DateTime.Now.Ticks;
            biz_Employee.Add(new o_Employee { 姓名 = man });
            Form f = Open("Frm_提成设置");
            // The row index comes from the GoodsID column, and both typed cells go to that row.
            int row = Column(f, "dgv_Main", "GoodsID").IndexOf(pen.ToString());
            Type(f, "dgv_Main", "百分批提成", row, "5");
            Type(f, "dgv_Main", "单品提成金额", row, "0.3");
            // One save writes both typed values, which are read back through biz_TiCheng_Setting
            // by goods ID.
            Do(f, "btn_保存_Click");
            o_TiCheng_Setting saved = biz_TiCheng_Setting.Query_oByID(pen.ToString());
            Assert.Equal(5m, saved.百分比提成);
            Assert.Equal(0.3m, saved.单品提成);

            Field<Control>(f, "txt_姓名").Text = man;
            Do(f, "btn_查询业务员_Click");
            // Querying by the salesman's exact name leaves him in row 0.
            Type(f, "dgv_业务员", "提成比例", 0, "0.02");
            Do(f, "btn_保存业务员提成_Click");
            Assert.Equal(0.02m, biz_Employee.Query_oByCond(" where 姓名='" + man + "'").提成比例);
            f.Close();
        }

        [Fact]
        public void Prices_SaveTickedRowsAndBatchChange_RefuseWithoutTick()
        {
            int id = NewGoods("订书机" + DateTime.Now.Ticks, 12m);
            Form f = Open("Frm_售价管理");
            // With nothing ticked, the batch change only shows "没有选择记录。".
            Do(f, "btn_批量调整价格_Click");
            Assert.Contains("没有选择记录。", messages);
            int row = Column(f, "dgv_售价", "商品ID").IndexOf(id.ToString());
            DataGridView g = Field<DataGridView>(f, "dgv_售价");
            g.Rows[row].Cells["选择"].Value = true;
            // A 浮动比例 of 150 scales the ticked price: 12 × 150 / 100 = 18, visible in the grid
            // before any save.
            Do(f, "btn_批量调整价格_Click", Fill("txt_浮动比例", "150"));
            Assert.Equal(18m, Convert.ToDecimal(g.Rows[row].Cells["售价"].Value));
            // Saving writes the grid's price back to the goods, so its 零售价 becomes 18.
            Do(f, "btn_保存售价_Click");
            Assert.Equal(18m, biz_Goods.Query_oByID(id.ToString()).零售价);
            f.Close();

            // The default purchase-price window uses the same grid and save handler names. Typing
            // 8 and saving sets 默认进价.
            Form d = Open("Frm_默认进价管理");
            row = Column(d, "dgv_售价", "商品ID").IndexOf(id.ToString());
            Type(d, "dgv_售价", "默认进价", row, "8");
            Do(d, "btn_保存售价_Click");
            Assert.Equal(8m, biz_Goods.Query_oByID(id.ToString()).默认进价);
            d.Close();
        }

        [Fact]
        public void ImportGoods_SavesRows_SkipsRowsSharingABarcode()
        {
            string tag = DateTime.Now.Ticks.ToString();
            // Four rows follow the header, and the last two share the barcode "S"+tag. Every
            // barcode ends in tag, so the query below finds just this import.
            Form f = Import("Frm_LoadExcel_商品资料", Sheet("商品", new[] { "品名", "单位", "售价", "条码" },
                new[] { "笔记本", "本", "4.5", "N" + tag }, new[] { "信封", "个", "0.5", "E" + tag },
                new[] { "便签", "本", "2", "S" + tag }, new[] { "便签纸", "本", "2", "S" + tag }));
            // "下一步" loads the sheet into the grid, then stops on its row checks (column names left blank in the code)
            Assert.ThrowsAny<ArgumentException>(() => Do(f, "btn_下一步_Click"));
            // This answer returns true for any modal dialog, so each one gets its OK clicked.
            Do(f, "btn_导入数据_Click", d => true);
            os_Goods stored = biz_Goods.Query_osByCond(" where 条码 like '%" + tag + "'");
            // Only the two rows with unique barcodes are stored, in sheet order. Both 便签 rows are
            // left out, and the message counts those 2.
            Assert.Equal(new[] { "笔记本", "信封" }, stored.objs.Select(o => o.品名));
            Assert.Equal(4.5m, stored.objs[0].零售价);
            Assert.Contains(messages, m => m.Contains("2 条条码相同的数据"));
        }

        [Fact]
        public void ImportCustomersAndSuppliers_SaveRows_RefuseMissingOrTakenName()
        {
            string tag = DateTime.Now.Ticks.ToString();
            // The sheet's single row has an empty 顾客名称, so Check_ExcelFile returns false and the
            // English message is recorded.
            Form bad = Import("Frm_LoadExcel_顾客资料", Sheet("顾客", new[] { "顾客名称", "联系电话" }, new[] { "", "139" }));
            Assert.False((bool)Do(bad, "Check_ExcelFile"));
            Assert.Contains(messages, m => m.Contains("Customer name can not be empty"));
            bad.Close();
            // Two valid rows: 期初应收额 100 becomes the customer's 应收额, and a row with a blank opening
            // amount still imports.
            Form c = Import("Frm_LoadExcel_顾客资料", Sheet("顾客", new[] { "顾客名称", "联系电话", "条码", "期初应收额" },
                new[] { "赵六", "13900001111", "C" + tag, "100" }, new[] { "钱七", "13900002222", "D" + tag, "" }));
            Assert.True((bool)Do(c, "Check_ExcelFile"));
            Do(c, "btn_导入数据_Click");
            Assert.Equal(100m, biz_Customer.Query_oByCond("条码='C" + tag + "'").应收额);
            Assert.NotNull(biz_Customer.Query_oByCond("条码='D" + tag + "'"));

            // Thirteen supplier columns, A to M in the sheet.
            string[] head = { "供应商分类", "名称", "拼音码", "地址", "联系人", "联系电话", "期初应付额", "期初预付额", "已停用", "供应商备注", "账号", "税号", "联系电话2" };
            // Empty strings write no cells, so only the filled values reach the sheet. 期初应付额 500
            // becomes the supplier's 应付额.
            Form s = Import("Frm_LoadExcel_供应商资料", Sheet("供应商", head, new[] { "文具", "晨光" + tag, "", "上海", "陈", "", "500", "", "", "", "", "", "" }));
            Do(s, "btn_下一步_Click");
            Do(s, "btn_导入数据_Click");
            Assert.Equal(500m, biz_Supplier.Query_oByCond("名称='晨光" + tag + "'").应付额);
            // A second import of the same name is refused with a message containing 已存在.
            Form again = Import("Frm_LoadExcel_供应商资料", Sheet("供应商", head, new[] { "文具", "晨光" + tag, "", "", "", "", "", "", "", "", "", "", "" }));
            Do(again, "btn_下一步_Click");
            Do(again, "btn_导入数据_Click");
            Assert.Contains(messages, m => m.Contains("已存在"));
            again.Close();
        }

        [Fact]
        public void Assets_AddChangeDelete_RefuseEmptyName()
        {
            Form f = Open("Frm_ZiChan");
            Do(f, "btn_新增_Click", Fill("txt_名称", "银行卡"));
            Do(f, "btn_新增_Click", Fill("txt_名称", "微信账户"));
            Do(f, "btn_新增_Click", Fill("txt_名称", ""));
            // An empty name is refused with a message starting with 保存失败.
            Assert.Contains(messages, m => m.StartsWith("保存失败"));
            Select(f, "dgv_Main", "名称", "银行卡");
            Do(f, "btn_修改_Click", Fill("txt_名称", "工商银行卡"));
            Select(f, "dgv_Main", "名称", "微信账户");
            Do(f, "btn_删除_Click");
            // The grid also lists 现金 and 预收款, which this test does not add. The renamed 银行卡 keeps
            // its place, and 微信账户 is gone.
            Assert.Equal(new[] { "现金", "预收款", "工商银行卡" }, Column(f, "dgv_Main", "名称"));
            f.Close();
        }

        [Fact]
        public void ClearDatabase_EmptiesTickedData_PointsResetZeroesTickedColumns()
        {
            // Goods, a supplier and a customer with points are made first. Only suppliers are
            // ticked, so the goods must survive the clearing.
            int goods = NewGoods("留下的笔" + DateTime.Now.Ticks, 1m);
            biz_Supplier.Add(new o_Supplier { 名称 = "清掉的厂" + DateTime.Now.Ticks });
            int cid = 0;
            biz_Customer.Add(new o_Customer { 顾客名称 = "积分客", 积分 = 50, 累计积分 = 80, 累计消费金额 = 900 }, ref cid);
            Form f = Open("FrmD_ClearDB");
            Field<CheckBox>(f, "chk_供应商").Checked = true;
            Do(f, "btn_Delete_Click");
            Assert.Contains("清除完毕！", messages);
            // Query_osByCond yields null once no supplier is left.
            Assert.Null(biz_Supplier.Query_osByCond("1=1"));
            Assert.NotNull(biz_Goods.Query_oByID(goods.ToString()));

            bool asked = false;
            // This answer never returns true, so Answer never posts btn_Ok. Instead it ticks 积分
            // and 累计消费额 and posts a click on the dialog's own btn_积分清零. Since the dialog is never
            // marked seen, the asked flag limits this to one run.
            Do(f, "btn_积分清零_Click", d =>
            {
                if (asked) return false;
                asked = true;
                Field<CheckBox>(d, "chk_积分").Checked = Field<CheckBox>(d, "chk_累计消费额").Checked = true;
                d.BeginInvoke((Action)delegate { Field<Button>(d, "btn_积分清零").PerformClick(); });
                return false;
            });
            o_Customer c = biz_Customer.Query_oByID(cid.ToString());
            // Ticked columns are zeroed and the others kept: 积分 goes from 50 to 0, 累计积分 stays 80,
            // and 累计消费金额 goes from 900 to 0.
            Assert.Equal(new[] { 0m, 80m, 0m }, new[] { c.积分, c.累计积分, c.累计消费金额 });
            f.Close();
        }

        [Fact]
        public void ActionLog_RunsTypedSql()
        {
            NewGoods("日志笔" + DateTime.Now.Ticks, 2m);
            Form f = Open("Frm_TestAction");
            // The typed SQL is run as written. A DataTable with rows bound to dgv_sql_result shows
            // it found the goods just added.
            Field<Control>(f, "txt_SQL").Text = "select 品名 from 商品档案 where 品名 like '日志笔%'";
            Do(f, "btn_执行SQL_Click");
            Assert.NotEmpty(((DataTable)Field<DataGridView>(f, "dgv_sql_result").DataSource).Rows);
            f.Close();
        }

        [Fact]
        public void DatabaseUpdate_RefusesADatabaseThatIsNotAccess()
        {
            Form f = Open("Frm_DatabaseUpdate");
            // With isAccessDatabase false, as set in the constructor, the window opens with
            // panel_Main disabled.
            Assert.False(Field<Control>(f, "panel_Main").Enabled);
            f.Close();
        }
    }
}
