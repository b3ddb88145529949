/*
 * Moves an import wizard back one tab, resets its buttons, and discards any loaded Excel table so
 * the file must be picked again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        private void btn_上一步_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTabIndex > 0)
            {
                tabControl1.SelectedTabIndex = tabControl1.SelectedTabIndex - 1;
            }
            else
            {
                btn_上一步.Enabled = false;
            }
            btn_下一步.Enabled = true;
            // Also disables back after stepping down onto the first tab.
            if (tabControl1.SelectedTabIndex == 0)
            {
                btn_上一步.Enabled = false;
            }
            btn_导入数据.Enabled = btn_全不选.Visible = btn_全选.Visible = false;
            lb_合计.Visible = txt_合计.Visible = false;
            // Always false here, since the import button was just hidden.
            btn_选择分类.Visible = btn_导入数据.Visible;
            lb_商品分类提示.Text = "";
            // Clearing the sheet list, path and table together avoids a stale sheet list.
            if (_dt_XmlDataTable != null)
            {
                cb_ExcelWorkSheet.DataSource = null;
                cb_ExcelWorkSheet.Items.Clear();
                txt_Excel文件路径.Text = "";
                _dt_XmlDataTable = null;
            }
        }
    }
}
