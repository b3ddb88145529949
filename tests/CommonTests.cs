/*
 * Drives Common's goods, customer and supplier dialogs and its category and price rules against a
 * database that StandIn.Share names once per test run. The dialog tests build a form, let
 * ShowAndOk type into it and press btn_Ok, then read back what was saved through the biz_ classes
 * or the form's result fields. Each test tags names, barcodes and codes with the current tick
 * count, so rows left by other tests in the shared database cannot match.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Common's shared dialogs and rules through the real classes, on a new database of the SQL Server stand-in.
    /// </summary>
    public class CommonTests
    {
        static readonly string Db = "common_" + DateTime.Now.Ticks;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test, always with
        /// the same static name.
        /// </summary>
        public CommonTests()
        {
            StandIn.Share(Db);
        }

        static void AddGoods(string name, string barcode, string code)
        {
            int id = 0;
            Assert.True(biz_Goods.Add(new o_Goods { 品名 = name, 条码 = barcode, 商家编码 = code, 单位 = "瓶" }, ref id));
        }

        /// <summary>
        /// Shows the dialog; once it is up, act runs and OK is pressed (message boxes it raises are closed).
        /// Returns the dialog's result.
        /// </summary>
        static DialogResult ShowAndOk(Form f, Action act)
        {
            // Shown fires once the dialog is on screen and its modal loop runs, so act and the
            // click reach a live form; if btn_Ok left it open, Close ends ShowDialog, which then
            // returns Cancel, not OK.
            f.Shown += delegate
            {
                act();
                ((Button)f.Controls.Find("btn_Ok", true)[0]).PerformClick();
                if (f.Visible)
                    f.Close();
            };
            DialogResult r = DialogResult.None;
            // While ShowDialog blocks, the ticking delegate closes any other open form that
            // StandIn.BoxText reads as a message box, so a box the dialog raises cannot stall the
            // test; OpenForms is copied first because closing a form changes it during the loop.
            StandIn.Ticking(300, delegate
            {
                foreach (Form o in new System.Collections.ArrayList(Application.OpenForms))
                    if (o != f && StandIn.BoxText(o) != null)
                        o.Close();
            }, () => r = f.ShowDialog());
            return r;
        }

        [Fact]
        public void GoodsPicker_FindsAGoodsRowByCodeBarcodeOrName()
        {
            string tag = DateTime.Now.Ticks.ToString();
            AddGoods("可乐" + tag, "690" + tag, "KL" + tag);
            AddGoods("雪碧" + tag, "691" + tag, "XB" + tag);
            // The one row must be found by barcode, by merchant code typed in lower case against
            // the stored KL, and by name, while the 雪碧 row with the neighbouring barcode must not
            // match.
            foreach (string code in new[] { "690" + tag, "kl" + tag, "可乐" + tag })
            {
                DataSet ds = new db_Goods().SelectTopLimit_ByCond(" where (已停用 is null or 已停用 = 0)" + CommonFunction.Get_商品查询条件(code, null), 100);
                Assert.Single(ds.Tables[0].Rows);
                Assert.Equal("可乐" + tag, ds.Tables[0].Rows[0]["品名"]);
            }
        }

        [Fact]
        public void CustomerEntry_SavesANewCustomerAndRefusesItsBarcodeTwice()
        {
            string tag = DateTime.Now.Ticks.ToString();
            FrmD_InputCustomer f = new FrmD_InputCustomer { _strOperatorType = "1" };
            Assert.Equal(DialogResult.OK, ShowAndOk(f, delegate
            {
                f.Controls.Find("txt_顾客名称", true)[0].Text = "张三" + tag;
                f.Controls.Find("txt_条码", true)[0].Text = "C" + tag;
            }));
            o_Customer c = biz_Customer.Query_oByCond("条码 = 'C" + tag + "'");
            Assert.Equal("张三" + tag, c.顾客名称);

            FrmD_InputCustomer again = new FrmD_InputCustomer { _strOperatorType = "1" };
            // Same barcode under another name: the dialog must not return OK, and the single-row
            // check shows nothing was added.
            Assert.NotEqual(DialogResult.OK, ShowAndOk(again, delegate
            {
                again.Controls.Find("txt_顾客名称", true)[0].Text = "李四" + tag;
                again.Controls.Find("txt_条码", true)[0].Text = "C" + tag;
            }));
            Assert.Single(biz_Customer.Query_osByCond("条码 = 'C" + tag + "'").objs);
        }

        [Fact]
        public void CustomerChooser_ReturnsTheCustomerFoundByItsPinyinCode()
        {
            string tag = DateTime.Now.Ticks.ToString();
            o_Customer c = new o_Customer { 顾客名称 = "王五" + tag, 拼音码 = "WW" + tag };
            Assert.True(biz_Customer.Add(c));
            // The pinyin code is given in lower case though stored in upper case; act is empty, so
            // pressing OK alone must pick the match into oCustomer.
            FrmD_ChooseCustomer f = new FrmD_ChooseCustomer { sPIM = "ww" + tag, _Allow_添加顾客 = false };
            Assert.Equal(DialogResult.OK, ShowAndOk(f, delegate { }));
            Assert.Equal("王五" + tag, f.oCustomer.顾客名称);
        }

        [Fact]
        public void SupplierChooser_ReturnsTheSupplierFoundByItsPinyinCode()
        {
            string tag = DateTime.Now.Ticks.ToString();
            Assert.True(biz_Supplier.Add(new o_Supplier { 名称 = "供方" + tag, 拼音码 = "GF" + tag }));
            FrmD_ChooseSupplier f = new FrmD_ChooseSupplier { sPIM = "gf" + tag, _Allow_添加供应商 = false };
            Assert.Equal(DialogResult.OK, ShowAndOk(f, delegate { }));
            Assert.Equal("供方" + tag, f.oSupplier.名称);
        }

        [Fact]
        public void PaymentCategory_IsTheCustomerOrSupplierRow()
        {
            Assert.Equal(biz_Finance_JingYing.Query_oByCond("名称 = '顾客'").经营分类ID, CommonBiz.get_经营分类ID(Type_JingYing.收入_销售收入));
            Assert.Equal(biz_Finance_JingYing.Query_oByCond("名称 = '供应商'").经营分类ID, CommonBiz.get_经营分类ID(Type_JingYing.支出_采购支出));
        }

        [Fact]
        public void SalePrice_IsRoundedToTheConfiguredUnit()
        {
            // With 四舍五入 and unit 角, 12.34 keeps one decimal, 12.3; with 分, 1.236 keeps two, 1.24;
            // with the unit 四舍 the test expects 123.4 to give 120.
            global_Set.str_售价进位规则 = "四舍五入";
            global_Set.str_售价取整单位 = "角";
            Assert.Equal(12.3m, CommonBiz.Deal_售价按规则四舍五入(12.34m));
            global_Set.str_售价取整单位 = "分";
            Assert.Equal(1.24m, CommonBiz.Deal_售价按规则四舍五入(1.236m));
            global_Set.str_售价取整单位 = "四舍";
            Assert.Equal(120m, CommonBiz.Deal_售价按规则四舍五入(123.4m));
        }
    }
}
