namespace Stock.OutLib
{
    /// <summary>The buttons of Frm_OutLib_EditX by the slip's state (written from the window's call ev_showButton).</summary>
    public class Mod_按钮菜单
    {
        public void ev_showButton(Frm_OutLib_EditX frm)
        {
            frm.ev_从数据层显示数据 += delegate (Frm_OutLib_EditX f, string e) { do_按状态显示按钮(f); };
            frm.ev_初始化_窗口恢复默认状态 += delegate (Frm_OutLib_EditX f, string e) { do_按状态显示按钮(f); };
        }

        private void do_按状态显示按钮(Frm_OutLib_EditX f)
        {
            bool 可编辑 = f._state.State != Enum_State.已审核;
            f.btn_销售收款.Enabled = 可编辑;
            f.btn_删除单据.Enabled = 可编辑 && f._state.PiaoID > 0;
            f.btn_选择商品.Enabled = 可编辑;
        }
    }
}
