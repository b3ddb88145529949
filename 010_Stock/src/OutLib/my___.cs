/*
 * Holds shared colours in static fields, set once by the static constructor before first use:
 * light grey, WhiteSmoke and the system control-text colour.
 */
using System.Drawing;

namespace Stock.OutLib
{
    /// <summary>
    /// 单据中所有输入框的背景颜色常量
    /// </summary>
    public static class my_常量
    {
        public static Color 只读的灰色;
        public static Color 可编辑的白色;
        public static Color 文字颜色;

        static my_常量()
        {
            只读的灰色 = Color.FromArgb(224,224,224);
            可编辑的白色 = Color.WhiteSmoke;
            文字颜色 = Color.FromKnownColor(KnownColor.ControlText);
        }

    }
}
