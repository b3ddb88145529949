namespace Stock.OutLib
{
    /// <summary>Window-wide settings of Frm_OutLib_EditX (written from the window's call ev_显示按钮): the grid is read-only once audited.</summary>
    public class Mod_系统
    {
        public void ev_显示按钮(Frm_OutLib_EditX frm)
        {
            frm.ev_进入只读状态 += delegate (Frm_OutLib_EditX f, string e) { f.dgv_Main.ReadOnly = true; };
        }
    }
}
