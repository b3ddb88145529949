/*
 * Edits the numeric server ID in global_Set.int_ServerRentID through a NumericUpDown. On confirm
 * it writes the value back and saves the local settings, and it closes with DialogResult.OK only
 * if the save succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace service_Manage
{
    /// <summary>Sets the rented server's number (global_Set.int_ServerRentID) and saves the settings.</summary>
    public class FrmD_服务器 : Form
    {
        private Label lb_服务器ID = new Label();
        private NumericUpDown num_服务器ID = new NumericUpDown();
        private Button btn_确定 = new Button();
        private Button btn_取消 = new Button();

        public FrmD_服务器()
        {
            this.Text = "服务器设置";
            this.ClientSize = new Size(340, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            lb_服务器ID.SetBounds(10, 22, 90, 20);
            lb_服务器ID.Text = "服务器ID";
            num_服务器ID.SetBounds(105, 20, 220, 23);
            // This must come before Value is set: the default Maximum is 100, so a stored ID of
            // 250 would make the assignment throw ArgumentOutOfRangeException. The default Minimum
            // of 0 still applies.
            num_服务器ID.Maximum = int.MaxValue;
            num_服务器ID.Value = global_Set.int_ServerRentID;
            btn_确定.SetBounds(150, 65, 80, 28);
            btn_确定.Text = "确  定";
            btn_取消.SetBounds(245, 65, 80, 28);
            btn_取消.Text = "取  消";
            btn_取消.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lb_服务器ID, num_服务器ID, btn_确定, btn_取消 });
            this.CancelButton = btn_取消;
            btn_确定.Click += new EventHandler(this.btn_确定_Click);
        }

        private void btn_确定_Click(object sender, EventArgs e)
        {
            // The upper limit of int.MaxValue and the default of zero decimal places keep this
            // cast in range.
            global_Set.int_ServerRentID = (int)num_服务器ID.Value;
            if (!global_Set.SaveAll_LocalSetting())
            {
                MessageBox.Show("保存设置失败！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
