/*
 * Shows a tip dialog: the caller sets _TipText before the form loads, Load copies it into the
 * label, and clicking OK stores the checkbox state in _NoTip.
 */
using System;
using Frame;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ItemsSetting
{
    public partial class FrmD_Tips : FrmBaseDialog
    {
        private IContainer components;
        private CheckBox chk_不再提示;
        private Label lb_Text;

        public FrmD_Tips()
        {
            InitializeComponent();

            _TipText = "";
        }

        /// <summary>
        /// Stays false unless the OK handler runs.
        /// </summary>
        public bool _NoTip;
        public string _TipText;

        private void FrmD_Tips_Load(object sender, EventArgs e)
        {
            lb_Text.Text = _TipText;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            _NoTip = chk_不再提示.Checked;
        }
    }
}
