// Members the employee window's pieces use that no file declares (its designer part is lost): the view names it
// stores as its setting and uses as image keys, the operation name it hands the input dialog, its message caption,
// a blank placeholder for the missing view icons, and the program's settings store (Frame.IniSetting) under the
// names the pieces call (group = window, name = key; the application name is not needed there).
using System.Drawing;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class FrmI_员工管理
    {
        private string pressedRows = "pressedRows";
        private string noPressedRows = "noPressedRows";
        private string add = "add";
        private string modifiedRows = "修改";
        private string name_name = "员工";

        private static object BmpLoad(string name)
        {
            return new Bitmap(16, 16);
        }

        private void ShowSelectedMessage()
        {
            MessageBox.Show("未找到该员工信息");
        }

        private static object GetSetting(string appName, string section, string key, string defaultValue)
        {
            return Frame.IniSetting.LoadGlobalSet(section, key, defaultValue);
        }

        private static void SaveSetting(string appName, string section, string key, string value)
        {
            Frame.IniSetting.SaveGlobalSet(section, key, value);
        }
    }
}
