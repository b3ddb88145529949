namespace RightManage
{
    /// <summary>
    /// Operation names Frm_Right hands Frm_RightManage in str_Operate.
    /// </summary>
    internal static class Constant
    {
        public const string 常_新建 = "新增";
        public const string 常_修改 = "修改";
        public const string 常_复制 = "复制";
    }
}
