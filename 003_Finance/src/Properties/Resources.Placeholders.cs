// Finance's image resources were not shipped (no .resx and no Resources class): Resources.Get_Main gives a blank
// placeholder (a small empty Bitmap) for every name the windows ask for.
using System.Drawing;

namespace Finance
{
    internal static class Resources
    {
        internal static object Get_Main(string name, int index = 0)
        {
            return new Bitmap(16, 16);
        }
    }
}
