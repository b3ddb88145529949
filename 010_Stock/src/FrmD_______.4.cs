/*
 * Lets the user choose which of "备注1", "备注2" or "备注3" the goods duplicate check uses. Load
 * preselects the current global_Set value. OK checks a changed choice through db_Goods, then saves
 * the server settings and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Parameters;
using DevComponents.DotNetBar.Controls;
using Frame;
using Common;

namespace Stock
{
    public partial class FrmD_商品重复规则 : FrmBaseDialog
    {
        public FrmD_商品重复规则()
        {
            InitializeComponent();
            str_可填充商品 = "";
        }

        private void FrmD_商品重复规则_Load(object sender, EventArgs e)
        {
            // Index 0 ("备注1") is the fallback for any other stored value, including an empty one.
            cb_重复检测.SelectedIndex = 0;
            if (global_Set.str_商品重复检测 == "备注2")
                cb_重复检测.SelectedIndex = 1;
            else if (global_Set.str_商品重复检测 == "备注3") 
                cb_重复检测.SelectedIndex = 2;
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string str_text;
            
            // Only a changed choice is checked, and any non-empty message from the check blocks
            // the switch.
            if (cb_重复检测.Text != global_Set.str_商品重复检测)
            {
                str_text = new db_Goods().check_切换商品重复规则的下拉框(cb_重复检测.Text);
                if (str_text != "")
                {
                    MessageBox.Show(str_text);
                    return;
                }
            }
            global_Set.str_商品重复检测 = cb_重复检测.Text;
            // If saving fails, a message is shown and the dialog stays open.
            if (global_Set.SaveAll_ServerSetting())
            {
                this.DialogResult = DialogResult.OK;
                Close();   
            }
            else
                MessageBox.Show("保存失败");
        }

    }
}
