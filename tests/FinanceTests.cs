// Finance.dll's jobs through its own windows, opened the way the program opens them (CommandGenerator: dll + class),
// on a fresh account-set database of the SQL Server stand-in. The modal dialogs the windows open are filled and
// confirmed by a timer, as a user would; message boxes are recorded and answered OK.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;
using Xunit;

namespace Tests
{
    /// <summary>
    /// All tests here share the database named in the static constructor; messages, dialogs and
    /// seen belong to the instance xUnit builds per test, so they start empty for each test.
    /// </summary>
    public class FinanceTests
    {
        /// <summary>
        /// Every message box text Run sees, plus a "still open" mark for each dialog its handler
        /// left open; it grows over all Run calls of a test, so an assertion also finds a box
        /// raised by an earlier payment.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Keyed by the dialog's short type name; a handler stays until replaced, so each pay call
        /// overwrites it with that call's amounts.
        /// </summary>
        readonly Dictionary<string, Action<Form>> dialogs = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Forms already handled, so later ticks neither record a box twice nor fill a dialog again
        /// while it closes.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();

        /// <summary>
        /// Runs once per process for this class: the tick count in the database name gives each run
        /// fresh tables, and admin with an empty rights list is the operator the windows see.
        /// </summary>
        static FinanceTests()
        {
            StandIn.Share("p003_" + DateTime.Now.Ticks);
            global_Set.sNowOperatorName = "admin";
            global_Set.sNowOperatorID = "1";
            global_Set.MainFormContent = new System.Drawing.Rectangle(0, 0, 1100, 700);
            biz_Right.os_NowOperatorRights = new os_Right();
        }

        /// <summary>
        /// cls is the bare class name; the Finance. prefix and Finance.dll are added here.
        /// </summary>
        static Form Open(string cls)
        {
            StandIn.StartPath(typeof(Finance.FrmD_PiaoDetail));
            return (Form)CommandGenerator.GetCommand("Finance." + cls, "Finance.dll");
        }

        /// <summary>
        /// Searches all descendants and takes the first control with that name; a missing name or
        /// another control type throws and fails the test.
        /// </summary>
        static T C<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
        static void Click(Control f, string button) { C<Button>(f, button).PerformClick(); }
        /// <summary>
        /// Rows are joined with ';' and columns with ','; decimals use 0.## so 100.0000 reads 100
        /// and 12.5000 reads 12.5, and a null data set gives an empty string. Example: rows
        /// (100,60,40) and (80,80,0) give 100,60,40;80,80,0.
        /// </summary>
        static string Q(string sql) { var ds = base_db.dbFunction.GetDataSet(sql); return ds == null ? "" : string.Join(";", ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : v.ToString())))); }

        /// <summary>Runs act; each modal dialog it opens goes once to dialogs[its type name] (then is cancelled if it
        /// stayed open), message boxes are recorded and answered OK.</summary>
        void Run(Action act)
        {
            StandIn.Ticking(200, delegate
            {
                // OpenForms is copied because answering a box or ending a dialog changes it during
                // the loop; hidden forms and those already in seen are skipped.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || seen.Contains(f)) continue;
                    string box = StandIn.BoxText(f);
                    if (box != null)
                    {
                        seen.Add(f);
                        messages.Add(box);
                        // Setting DialogResult on a modal form closes it, so the box returns OK to
                        // the code that raised it.
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (dialogs.ContainsKey(f.GetType().Name))
                    {
                        seen.Add(f);
                        Action<Form> fill = dialogs[f.GetType().Name];
                        // The fill is posted to the dialog's message loop rather than run inside
                        // the tick, so the tick returns at once and the fill runs while the dialog
                        // is processing messages.
                        f.BeginInvoke((Action)delegate
                        {
                            fill(f);
                            // If the handler's OK click was refused, the dialog would block act
                            // indefinitely; it is recorded and cancelled instead.
                            if (f.DialogResult == DialogResult.None) { messages.Add("still open"); f.DialogResult = DialogResult.Cancel; }
                        });
                    }
                }
            }, act);
        }

        static int Customer(string name, decimal owed)
        {
            int id = 0;
            // The tick count keeps names unique in the shared database; 应收额 is set directly, so
            // callers pass the total owed on the slips they add.
            Assert.True(biz_Customer.Add(new o_Customer { 顾客名称 = name + DateTime.Now.Ticks, 是否允许欠款 = 1, 应收额 = owed }, ref id));
            return id;
        }

        // an audited sales slip (state 销售出库) with part of it still owed
        static void SalesSlip(int customer, string no, decimal amount, decimal owed)
        {
            int id = 0;
            // 收款额 is what was already paid: for slip B, 80 sold with 50 owed, it is 30.
            Assert.True(biz_Piao_Out.Add(new o_Piao_Out { 顾客ID = customer, 票号 = no, 日期 = DateTime.Today, 时间 = DateTime.Now, 销售金额 = amount, 收款额 = amount - owed, 欠款额 = owed, 票状态 = "销售出库", 销售方式 = "销售出库", 操作员 = "admin" }, ref id));
        }

        [Fact]
        public void CustomerPayment_LowersWhatIsOwedOnEachSlip_RefusesOverpaymentAndEmptyAmount_LedgerListsIt()
        {
            int c = Customer("张三", 150);
            SalesSlip(c, "XS" + c + "A", 100, 100);
            SalesSlip(c, "XS" + c + "B", 80, 50);
            Form f = Open("Frm_CustomerPiaoPay");
            // The customer is set by reflection before Show, and the grid already lists both slips
            // right after Show.
            f.GetType().GetField("_oCustomer").SetValue(f, biz_Customer.Query_oByID(c.ToString()));
            f.Show();
            DataGridView slips = C<DataGridView>(f, "dgv_Main");
            Assert.Equal(2, slips.Rows.Count);

            // Each call ticks every listed slip and replaces the FrmD_CustomerPay handler;
            // amounts[i] goes to row i of the dialog's grid.
            Action<decimal[]> pay = amounts => Run(() =>
            {
                foreach (DataGridViewRow r in slips.Rows) r.Cells["选中"].Value = 1;
                dialogs["FrmD_CustomerPay"] = d =>
                {
                    DataGridView g = C<DataGridView>(d, "dgv_票");
                    for (int i = 0; i < amounts.Length; i++) g.Rows[i].Cells["收款额"].Value = amounts[i];
                    Click(d, "btn_Ok");
                };
                Click(f, "btn_付款");
            });
            // Slip A owed 100 and gets 60, leaving 40; slip B owed 50 and gets 50, so it is
            // settled; 应收额 goes 150 − 110 = 40 and only slip A stays listed.
            pay(new decimal[] { 60, 50 });
            Assert.Equal("100,60,40;80,80,0", Q("select 销售金额, 收款额, 欠款额 from Piao_Out where 顾客ID=" + c + " order by ID"));
            Assert.Equal("40", Q("select 应收额 from tb_Customer where 顾客ID=" + c));
            Assert.Equal(1, slips.Rows.Count);

            // 200 exceeds the 40 left and 0 pays nothing; both must raise a box and leave slip A
            // owing 40.
            pay(new decimal[] { 200 });
            Assert.Contains(messages, m => m.Contains("汇款过多"));
            pay(new decimal[] { 0 });
            Assert.Contains(messages, m => m.Contains("没有数据"));
            Assert.Equal("40", Q("select 欠款额 from Piao_Out where 顾客ID=" + c + " and 欠款额 > 0"));
            f.Close();

            Form l = Open("FrmQ_往来记录_应收");
            l.Show();
            l.GetType().GetMethod("RefreshAll").Invoke(l, new object[] { c });
            Assert.Equal(2, C<DataGridView>(l, "dgv_往来").Rows.Count);
            // 180 is 100 + 80 sold, 40 is still owed, and 110 is 60 + 50 paid here.
            Assert.Equal("共产生:  180.00    产生应收:  40.00    入账纪录:  110.00    优惠金额:  0.00", C<Control>(l, "txt_往来").Text);
            l.Close();
        }

        [Fact]
        public void SupplierPayment_LowersWhatIsOwed_RefusesOverpayment_PaysTheOpeningBalance_LedgerListsIt()
        {
            int s = 0;
            // 应付额 150 is the two slips, 70 + 50, plus the opening 30.
            Assert.True(biz_Supplier.Add(new o_Supplier { 名称 = "供货商" + DateTime.Now.Ticks, 应付额 = 150, 期初应付额 = 30, 期初欠款额 = 30 }, ref s));
            foreach (var slip in new[] { Tuple.Create("A", 70m), Tuple.Create("B", 50m) })
            {
                int id = 0;
                Assert.True(biz_Piao_In.Add(new o_Piao_In { 供应商ID = s, 票号 = "CG" + s + slip.Item1, 日期 = DateTime.Today, 时间 = DateTime.Now, 入库金额 = slip.Item2, 欠款额 = slip.Item2, 票状态 = "入库", 入库方式 = "采购入库" }, ref id));
            }
            Form f = Open("Frm_SuppliePiaoPay");
            f.GetType().GetField("_oSupplier").SetValue(f, biz_Supplier.Query_oByID(s.ToString()));
            f.Show();
            DataGridView slips = C<DataGridView>(f, "dgv_PayFor");
            Assert.Equal(2, slips.Rows.Count);

            Action<decimal[]> pay = amounts => Run(() =>
            {
                foreach (DataGridViewRow r in slips.Rows) r.Cells["选中"].Value = 1;
                dialogs["FrmD_SupplierPay"] = d =>
                {
                    DataGridView g = C<DataGridView>(d, "dgv_Main");
                    for (int i = 0; i < amounts.Length; i++) g.Rows[i].Cells["付款额"].Value = amounts[i];
                    C<ComboBox>(d, "cb_付款方式").Text = "现金";
                    Click(d, "btn_Ok");
                };
                Click(f, "btn_付款");
            });
            // Slip A, 70, gets 30 and owes 40; slip B, 50, is settled; 应付额 goes 150 − 80 = 70. The
            // next call's 100 is more than is owed and must be refused.
            pay(new decimal[] { 30, 50 });
            Assert.Equal("70,30,40;50,50,0", Q("select 入库金额, 付款额, 欠款额 from 入库票 where 供应商ID=" + s + " order by 入库票ID"));
            Assert.Equal("70", Q("select 应付额 from 供应商 where 供应商ID=" + s));
            pay(new decimal[] { 100 });
            Assert.Contains(messages, m => m.Contains("超出应付金额"));

            var tabs = StandIn.Field<DevComponents.DotNetBar.TabControl>(f, "tc_Pay");
            // The opening-balance payment is made from the tp_Init tab, so it is selected before
            // btn_对期初付款 is clicked; paying 20 of the opening 30 leaves 10.
            tabs.SelectedTab = StandIn.Field<DevComponents.DotNetBar.TabItem>(f, "tp_Init");
            Run(() =>
            {
                dialogs["FrmD_公共付款对话框"] = d => { C<Control>(d, "txt_实际收付金额").Text = "20"; Click(d, "btn_Ok"); };
                Click(f, "btn_对期初付款");
            });
            Assert.Equal("10,20", Q("select 期初欠款额, 期初已付额 from 供应商 where 供应商ID=" + s));
            Assert.Equal("10.00", C<Control>(f, "txt_期初欠款额").Text);
            f.Close();

            Form l = Open("FrmQ_往来记录_应付");
            l.Show();
            l.GetType().GetMethod("RefreshAll").Invoke(l, new object[] { s });
            Assert.Equal(3, C<DataGridView>(l, "dgv_往来").Rows.Count);
            // Three entries: two slip payments and the opening one; 120 is 70 + 50 bought, 40 is
            // owed, and 100 is 30 + 50 + 20 paid.
            Assert.Equal("采购金额：120.00  欠款额：40.00  付款额：100.00  优惠额：0.00 元", C<Control>(l, "txt_往来").Text);
            l.Close();
        }

        [Fact]
        public void IncomeAndExpense_AreSavedAndListed_AnEmptyAmountIsRefused()
        {
            string tag = DateTime.Now.Ticks.ToString();
            Assert.True(biz_Finance_JingYing.Add(new o_Finance_JingYing { 收入或支出 = "支出", 名称 = "房租" + tag, 已停用 = 0 }));
            Assert.True(biz_Finance_JingYing.Add(new o_Finance_JingYing { 收入或支出 = "收入", 名称 = "利息" + tag, 已停用 = 0 }));
            Form f = Open("Frm_FinanceRecord");
            f.Show();
            Action<string, string> enter = (item, amount) => Run(() =>
            {
                // Items starting with 房租 were added as 支出 above, others as 收入; kind picks both the
                // 记帐 button and the menu whose item is clicked.
                string kind = item.StartsWith("房租") ? "支出" : "收入";
                dialogs["FrmD_Finance_收入支出"] = d => { C<Control>(d, "txt_金额").Text = amount; C<Control>(d, "txt_经办人").Text = "王五"; Click(d, "btn_Ok"); };
                Click(f, "btn_记帐" + kind);
                var menu = StandIn.Field<ContextMenuStrip>(f, "Menu_" + kind);
                // The item is found by its text, the menu closed, and the form's click handler
                // called by name with that item as sender, as the menu would on a click.
                ToolStripItem it = menu.Items.Cast<ToolStripItem>().First(x => x.Text == item);
                menu.Close();
                StandIn.Call(f, "MenuItem_" + kind + "_Click", it, EventArgs.Empty);
            });
            enter("房租" + tag, "300");
            enter("利息" + tag, "12.5");
            // An empty amount must raise 请输入金额 and save nothing: only two rows are expected, with
            // the expense stored as −300.
            enter("房租" + tag, "");
            Assert.Contains(messages, m => m.Contains("请输入金额"));
            Assert.Equal("支出,-300;收入,12.5", Q("select 收入或支出, 金额 from 费用记录 where 经办人='王五' order by 费用记录ID"));

            var main = StandIn.Field<DevComponents.DotNetBar.TabControl>(f, "tabControl_Main");
            main.SelectedTab = StandIn.Field<DevComponents.DotNetBar.TabItem>(f, "tabItem_查账");
            C<RadioButton>(f, "rb_按收入支出").Checked = true;
            TreeView tree = C<TreeView>(f, "tree_经营");
            // The item's node is two levels under the first root and is found by its text;
            // selecting it fills dgv_经营 with the one 房租 record.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "房租" + tag);
            Assert.Equal(1, C<DataGridView>(f, "dgv_经营").Rows.Count);
            Assert.Equal("共计：1个 合计：-300.0000", C<Control>(f, "txt_经营合计").Text);
            f.Close();
        }
    }
}
