// Stock's own lookups of hidden strings by number (PLAN.md "Hidden strings"): each returns the number as text
// through Frame's StringTable; nothing is decoded.
namespace Stock
{
    /// <summary>The lookup class that Frm_分批盘点 calls as A.S(n).</summary>
    internal static class A
    {
        public static string S(int n) { return StringTable.Get(n); }
    }

    public partial class Frm_InLib_Edit
    {
        private static string GetString(int n) { return StringTable.Get(n); }
    }

    public partial class Frm_InLib_INI_B
    {
        private static string GetString(int n) { return StringTable.Get(n); }
    }

    public partial class FrmD_SetPos
    {
        private static string DecodeString(int n) { return StringTable.Get(n); }
    }

    public partial class Frm_OutLib_Edit
    {
        private static string DecryptString(int n) { return StringTable.Get(n); }
    }
}
