// Printing: a stock document printed from its window's own print button goes through Common.Frm_PrintBase to the
// Grid++Report stand-in, which writes it as text under <test folder>/print (the query windows print through the same
// report window); the grid print settings (Frame.FrmD_打印设置) reach the grid printer. Database: the SQL Server
// stand-in.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;
using Xunit;
using static Tests.StandIn;

namespace Tests
{
    /// <summary>
    /// Each test drives a real window and checks what comes out of it. The first test works on a
    /// database of its own and reads the printed text back from disk. The second needs no database
    /// and reads the grid printer's private fields after the settings dialog is saved.
    /// </summary>
    public class PrintTests
    {
        // closes the modal windows a handler opens, after doing what `onModal` asks of them
        static void Closing(Action handler, Func<Form, bool> onModal = null)
        {
            // The lambda takes the last modal form among Application.OpenForms. It closes that
            // form when there is no onModal, or when onModal returns false, so a callback returns
            // true only for a dialog it has finished with itself (for example by clicking its Ok).
            // The lambda is handed to Ticking together with the handler.
            Ticking(300, () => { Form m = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal); if (m != null && (onModal == null || !onModal(m))) m.Close(); }, handler);
        }

        [Fact]
        public void PurchaseOrder_PrintButton_WritesTheOrdersHeaderAndLines()
        {
            // The database name carries DateTime.Now.Ticks, so each run gets a name of its own and
            // earlier runs' orders can't match the file search below.
            DBConnect c = Share("pprint_" + DateTime.Now.Ticks);
            global_Set.sNowOperatorName = "admin";
            global_Set.MainFormContent = new System.Drawing.Rectangle(0, 0, 1000, 700);
            int lib = 0, supplier = 0, pen = 0, ink = 0;
            Assert.True(biz_Lib.Add(new o_Lib { 仓库名称 = "主仓库" }, ref lib));
            // The cached warehouse list is refreshed only after this update, so the refresh reads
            // the rows with Card_Print already set.
            c.ExecuteSQL("update tb_Lib set Card_Print=1");
            Common.ComRefresh_小资料仓库.Refresh_小资料仓库员工("仓库");
            // The string 保存供应商 returns is not checked here; the supplier ID comes back through
            // ref.
            biz_Supplier.保存供应商(new o_Supplier { 名称 = "甲供应商", 采购折扣 = 1 }, ref supplier);
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = "钢笔", 单位 = "支", 条码 = "6901", 默认进价 = 3 }, ref pen));
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = "墨水", 单位 = "瓶", 条码 = "6902", 默认进价 = 5 }, ref ink));

            var ed = new Stock.Frm_InOrder_Edit { _WindowState = "新增" };
            ed.Show();
            // The private _oSupplier is set by reflection, standing in for picking a supplier in
            // the window.
            ed.GetType().GetField("_oSupplier", Any).SetValue(ed, biz_Supplier.Query_oByID(supplier.ToString()));
            Field<ComboBox>(ed, "cb_仓库").SelectedValue = lib;
            DataGridView dgv = Field<DataGridView>(ed, "dgv_Main");
            foreach (var (g, q) in new[] { (pen, 10m), (ink, 4m) })
            {
                // The current cell is moved to the grid's last row before each Add_一行商品, and the
                // quantity is then written to CurrentRow. This gives one line of 10 pens and one
                // of 4 ink bottles.
                dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["商家编码"];
                ed.Add_一行商品(biz_Goods.Query_oByID(g.ToString()), 0);
                dgv.CurrentRow.Cells["数量"].Value = q;
            }
            // Taken one second back, so a file written within the same second still passes the
            // LastWriteTime filter below.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Closing(() => Field<Button>(ed, "btn_打印入库单").PerformClick()); // saves the new order, then prints it
            // The number is read after the click, because the save inside it is what gives the
            // order its 票号.
            string 票号 = ed._oPiaoInOrderA.票号;
            ed.Close();

            // Of the order files written since start, the one written last is taken.
            FileInfo file = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print")).GetFiles("采购订单-*.txt")
                .Where(f => f.LastWriteTime >= start).OrderBy(f => f.LastWriteTime).Last();
            string[] text = File.ReadAllLines(file.FullName);
            Assert.NotEqual("", 票号);
            Assert.Contains("票号: " + 票号, text);
            // The line after "[Detail]" holds the tab-separated column names. Fields are found by
            // name, so the column order in the output doesn't matter.
            string[] cols = text[Array.IndexOf(text, "[Detail]") + 1].Split('\t');
            // Detail rows are the lines holding the 票号 as a whole tab-bounded field; there must be
            // exactly two.
            var lines = text.Where(l => l.Contains("\t" + 票号 + "\t")).Select(l => l.Split('\t')).ToList();
            Assert.Equal(2, lines.Count);
            foreach (string[] l in lines)
            {
                Assert.Equal("甲供应商", l[Array.IndexOf(cols, "供应商")]);
                Assert.Equal("主仓库", l[Array.IndexOf(cols, "仓库")]);
            }
            // Quantities and prices come out with four decimals, for example 10 as "10.0000".
            Assert.Equal(new[] { "钢笔 10.0000 3.0000", "墨水 4.0000 5.0000" },
                lines.Select(l => l[Array.IndexOf(cols, "品名")] + " " + l[Array.IndexOf(cols, "数量")] + " " + l[Array.IndexOf(cols, "进价")]));
        }

        [Fact]
        public void GridPrintSettings_SavedByTheDialog_ReachTheGridPrinter()
        {
            Form f = new Form { Text = "窗口" };
            DataGridView dgv = new DataGridView();
            dgv.Columns.Add("a", "甲");
            var tool = new Frame.MyControls.dgvToolButton { dgv_Using = dgv };
            f.Controls.Add(dgv);
            f.Controls.Add(tool);
            f.Show();
            // The private click handler is called as if the print-settings menu item were clicked.
            // The callback fills only FrmD_打印设置 and confirms it with Ok; any other modal form gets
            // false and is closed.
            Closing(() => Call(tool, "MenuMain_ItemClicked", null, new ToolStripItemClickedEventArgs(Field<ToolStripMenuItem>(tool, "MenuItem_PrintSet"))), m =>
            {
                if (!(m is FrmD_打印设置 d)) return false;
                Field<TextBox>(d, "txt_窗口标题").Text = "月报";
                Field<TextBox>(d, "txt_表格前文字").Text = "表前";
                Field<TextBox>(d, "txt_表格后文字").Text = "表后";
                Field<TextBox>(d, "txt_标题字号").Text = "20";
                Field<Button>(d, "btn_Ok").PerformClick();
                return true;
            });
            // SetupThePrinting must return true; the printer it leaves in MyDataGridViewPrinter is
            // then read by its private field names.
            Assert.True((bool)Call(tool, "SetupThePrinting"));
            object printer = Field<object>(tool, "MyDataGridViewPrinter");
            Assert.Equal(new[] { "月报", "表前", "表后" }, new[] { "titleText", "headerText", "endText" }.Select(n => Field<string>(printer, n)));
            // The "20" typed as the title size arrives as a 20-point title font.
            Assert.Equal(20f, Field<System.Drawing.Font>(printer, "titleFont").Size);
            f.Close();
        }
    }
}
