using System.Drawing;
using System.IO;

namespace RightManage
{
    /// <summary>
    /// Images FrmQ_Operator loads by resource name. The art is not shipped, so a name with no
    /// embedded resource gives a blank placeholder.
    /// </summary>
    internal static class globalData
    {
        public static Image GetImageFromResource(string name)
        {
            Stream stream = typeof(globalData).Assembly.GetManifestResourceStream(name);
            return stream != null ? Image.FromStream(stream) : new Bitmap(48, 48);
        }
    }
}
