// Names the assets window uses that no part defines: the operation names Common's asset dialog reads
// (FrmD_InputZiChan: "新增" / "修改"), the fixed-asset category (the window also compares with "固定资产"), and
// its message texts, which were not shipped (each text is its own name, as ItemsSetting's resources are).
namespace ItemsSetting
{
    internal static class Enums
    {
        public const string _TypeOfAdd = "新增";
        public const string _TypeOfModification = "修改";
        public const string _TypeOfFinance_ZiChan_资产类别_固定 = "固定资产";
    }

    internal static class CommonUI
    {
        public const string MESSAGE_INFO_财务管理_财务资产 = "MESSAGE_INFO_财务管理_财务资产";
        public const string MESSAGE_INFO_CANNOT_MODIFICATION_固定资产_1 = "MESSAGE_INFO_CANNOT_MODIFICATION_固定资产_1";
        public const string MESSAGE_INFO_MSG_tj = "MESSAGE_INFO_MSG_tj";
        public const string MESSAGE_INFO_MSG_a6 = "MESSAGE_INFO_MSG_a6";
        public const string MESSAGE_INFO_TITLE_TSB = "MESSAGE_INFO_TITLE_TSB";
    }
}
