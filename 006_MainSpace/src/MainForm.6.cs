/*
 * Gives the main form its action indicator, goods picker access, contact link and keyboard
 * shortcuts. ShowAction, called through Frame.IInterAction, changes the symbol of one of four
 * buttons chosen by action name, then sets _play and enables tim_Action. The next tick resets all
 * four buttons and clears both. One FrmD_SelectGoodsX instance is created on first request and
 * reused afterwards. KeyDown maps function keys and key chords to windows, dialogs and a two-step
 * global flag.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace MainSpace
{
    public partial class MainForm : Office2007Form, Frame.IInterAction
    {
        /// <summary>
        /// Resets all four buttons, not only the one ShowAction changed, so if ShowAction ran for
        /// several action types before one tick, all of them are cleared together.
        /// </summary>
        private void tim_Action_Tick(object sender, EventArgs e)
        {
            if ((_play))
            {
                btn_库存.SymbolColor = ColorTranslator.FromHtml("");
                btn_库存.Symbol = "";
                btn_资金.SymbolColor = ColorTranslator.FromHtml("");
                btn_资金.Symbol = "";
                btn_应收.SymbolColor = ColorTranslator.FromHtml("");
                btn_应收.Symbol = "";
                btn_应付.SymbolColor = ColorTranslator.FromHtml("");
                btn_应付.Symbol = "";
                // Clearing _play and disabling the timer makes the reset run once per ShowAction
                // call rather than on every interval.
                _play = false;
                tim_Action.Enabled = false;
            }
        }
        void Frame.IInterAction.ShowAction(string ActionType)
        {
            // Several names share a button; for example Action9 goes to btn_库存 along with Action1
            // and Action2. A name not listed here, such as Action10, changes no button and starts
            // no timer.
            switch ((ActionType))
            {
                case "Action1":
                case "Action2":
                case "Action9":
                    {
                        btn_库存.SymbolColor = ColorTranslator.FromHtml("");
                        btn_库存.Symbol = "";
                        // Setting _play before enabling the timer is what lets tim_Action_Tick
                        // undo this change on its next tick.
                        _play = true;
                        tim_Action.Enabled = true;
                        break;
                    }

                case "Action3":
                case "Action4":
                    {
                        btn_资金.SymbolColor = ColorTranslator.FromHtml("");
                        btn_资金.Symbol = "";
                        _play = true;
                        tim_Action.Enabled = true;
                        break;
                    }

                case "Action5":
                case "Action6":
                    {
                        btn_应收.SymbolColor = ColorTranslator.FromHtml("");
                        btn_应收.Symbol = "";
                        _play = true;
                        tim_Action.Enabled = true;
                        break;
                    }

                case "Action7":
                case "Action8":
                    {
                        btn_应付.SymbolColor = ColorTranslator.FromHtml("");
                        btn_应付.Symbol = "";
                        _play = true;
                        tim_Action.Enabled = true;
                        break;
                    }
            }
        }
        object Frame.IInterAction.GetWindows_SelectGoods()
        {
            // Creates the window only on the first call and keeps it in _frmD_SelectGoodsX. The
            // goods tree is refreshed on every call, so a reused window is refreshed too.
            if ((_frmD_SelectGoodsX is null))
                _frmD_SelectGoodsX = new Common.FrmD_SelectGoodsX();
            _frmD_SelectGoodsX._Refresh_商品树();
            return _frmD_SelectGoodsX;
        }
        void Frame.IInterAction.RefreshTree_SelectGoods()
        {
            // Uses the same lazy creation as GetWindows_SelectGoods, so a refresh before the
            // window was ever requested creates it rather than reaching a null field.
            if ((_frmD_SelectGoodsX is null))
                _frmD_SelectGoodsX = new Common.FrmD_SelectGoodsX();
            _frmD_SelectGoodsX._Refresh_商品树();
        }
        private void labelItem_公司_Click(object sender, EventArgs e)
        {
            // When the helper returns true, the fallback address below is not opened.
            if ((do_跳转到baizhu营销联系方式()))
            {
                return;
            }
            try
            {
                Process.Start("http://norvalor168.taobao.com");
            }
            catch (Exception)
            {
                // The address is passed as the caption argument of MessageBox.Show, so it appears
                // in the title bar rather than after the message text.
                MessageBox.Show("浏览器打开指定网址出错，网址为:   ", "http://norvalor168.taobao.com");
            }
        }
        /// <summary>
        /// <para>跳转到官方联系方式</para>
        /// <para>返回是否完成</para>
        /// </summary>
        public static bool do_跳转到baizhu营销联系方式()
        {
            // Returns false without opening anything unless SRes.IsSoftAtChina is set, which lets
            // the caller open its own address instead.
            if ((!Frame.global_Set.SRes.IsSoftAtChina))
            {
                return false;
            }
            string V_0 = "http://b.chengyi.taobao.com/index.htm";
            try
            {
                Process.Start(V_0);
            }
            catch (Exception)
            {
                MessageBox.Show("浏览器打开指定网址出错，网址为:   ", V_0);
            }
            // Returns true whether or not the browser opened; a failure only shows a message.
            return true;
        }
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F2))
            {
                var frmReg = new Frm_屏幕锁定();
                frmReg.ShowDialog();
            }
            if ((e.KeyCode == Keys.F4))
            {
                // Control chooses between two windows for each of F4, F5 and F6. For example,
                // Ctrl+F4 opens Window1 and F4 alone opens Window2.
                if (e.Control)
                    open指定窗口("Window1");
                else
                    open指定窗口("Window2");
            }
            if ((e.KeyCode == Keys.F5))
            {
                if (e.Control)
                    open指定窗口("Window3");
                else
                    open指定窗口("Window4");
            }
            if ((e.KeyCode == Keys.F6))
            {
                if (e.Control)
                    open指定窗口("Window5");
                else
                    open指定窗口("Window6");
            }
            if ((e.KeyCode == Keys.F8))
            {
                open指定窗口("Window7");
            }
            if ((e.KeyCode == Keys.F12))
            {
                // Alt+F12 opens the test window only while btn_在线客服 is visible. Otherwise,
                // including plain F12, the calculator button's click is raised.
                if ((e.Alt && FrmButtons.btn_在线客服.Visible))
                {
                    // The form is created from ItemsSetting.dll by type name through
                    // CommandBase.GetCalss and shown modally.
                    var withBlock = (Form)Frame.CommandBase.GetCalss("ItemsSetting.dll", "ItemsSetting.Frm_TestAction");
                    withBlock.ShowDialog();
                }
                else
                {
                    FrmButtons.btn_计算器.PerformClick();
                }
            }
            if ((e.KeyCode == Keys.X && e.Control && e.Shift))
            {
                // int_SQL执行标记 advances only in order: Ctrl+Shift+X moves it from 0 to 1, then
                // Ctrl+Shift+H moves it from 1 to 2. Pressing H first, or pressing X when the
                // value is already 1 or 2, leaves it unchanged.
                if (Frame.global_Set.int_SQL执行标记 == 0)
                    Frame.global_Set.int_SQL执行标记 = 1;
            }
            if ((e.KeyCode == Keys.H && e.Control && e.Shift))
            {
                if (Frame.global_Set.int_SQL执行标记 == 1)
                    Frame.global_Set.int_SQL执行标记 = 2;
            }
        }
    }
}
