// Common's resources. The art was not shipped: every image is a blank placeholder (a small empty Bitmap) and the one
// text resource is its own name.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Common.Properties
{
    /// <summary>
    /// Each image property fetches its bitmap by name through ResourceManager; 动作窗体 fetches a
    /// string the same way.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Overrides the lookups so no resource file is read: any name, known or not, yields a
        /// value, and the culture argument is ignored.
        /// </summary>
        class PlaceholderResources : ResourceManager
        {
            /// <summary>
            /// Makes a new 16×16 bitmap on every call, so each caller owns its own instance and can
            /// dispose it without affecting others.
            /// </summary>
            public override object GetObject(string name) => new Bitmap(16, 16);
            public override object GetObject(string name, CultureInfo culture) => new Bitmap(16, 16);
            /// <summary>
            /// Returns the name itself, so 动作窗体 reads as "动作窗体".
            /// </summary>
            public override string GetString(string name) => name;
            public override string GetString(string name, CultureInfo culture) => name;
        }

        static ResourceManager resourceMan;

        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new PlaceholderResources());

        /// <summary>
        /// The cast cannot fail, since every GetObject here returns a Bitmap.
        /// </summary>
        static Bitmap Image(string name) => (Bitmap)ResourceManager.GetObject(name);

        /// <summary>
        /// Every read of one of these properties calls Image again and returns a new bitmap, so
        /// reading the same property twice gives two distinct objects.
        /// </summary>
        internal static Bitmap 仓库图片1 => Image("仓库图片1");
        internal static Bitmap 仓库图片2 => Image("仓库图片2");
        internal static Bitmap 仓库图片3 => Image("仓库图片3");
        internal static Bitmap 仓库图片4 => Image("仓库图片4");
        internal static Bitmap 仓库图片5 => Image("仓库图片5");
        internal static Bitmap 仓库图片6 => Image("仓库图片6");
        internal static Bitmap 工行 => Image("工行");
        internal static Bitmap 建行 => Image("建行");
        internal static Bitmap 农行 => Image("农行");
        internal static Bitmap 中行 => Image("中行");
        internal static Bitmap 银行_光大 => Image("银行_光大");
        internal static Bitmap 银行_广发 => Image("银行_广发");
        internal static Bitmap 银行_华夏 => Image("银行_华夏");
        internal static Bitmap 银行_交通 => Image("银行_交通");
        internal static Bitmap 银行_民生 => Image("银行_民生");
        internal static Bitmap 银行_浦发 => Image("银行_浦发");
        internal static Bitmap 银行_深发 => Image("银行_深发");
        internal static Bitmap 银行_信合 => Image("银行_信合");
        internal static Bitmap 银行_兴业 => Image("银行_兴业");
        internal static Bitmap 银行_邮政 => Image("银行_邮政");
        internal static Bitmap 银行_招商 => Image("银行_招商");
        internal static Bitmap 银行_中信 => Image("银行_中信");
        internal static Bitmap 银行_平安 => Image("银行_平安");
        internal static Bitmap 银行_支付宝 => Image("银行_支付宝");
        internal static Bitmap 银行_支票 => Image("银行_支票");
        internal static Bitmap 其它 => Image("其它");
        internal static Bitmap 库存增加 => Image("库存增加");
        internal static string 动作窗体 => ResourceManager.GetString("动作窗体");
    }
}
