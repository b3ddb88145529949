// How the goods picker searches (Common.FrmD_设置查询方式, opened by its 设置 button; nothing defined it): list as
// the code is typed (0) or only when Enter is pressed, a second Enter taking the goods (1). The choice is kept in
// the settings table under "out_查询方式", where the picker reads it when it opens.
using System;
using System.Windows.Forms;

namespace Common
{
    public class FrmD_设置查询方式 : Frame.FrmBaseDialog
    {
        public int _queryStyle;
        /// <summary>Caption for the picker's code-search option.</summary>
        public string _str_查询模式 = "按编码";

        private System.ComponentModel.IContainer components = null;
        private RadioButton rb_输入即查询;
        private RadioButton rb_回车查询;

        public FrmD_设置查询方式()
        {
            InitializeComponent();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            _queryStyle = rb_回车查询.Checked ? 1 : 0;
            Frame.IniSetting.SaveGlobalSet("out_查询方式", "", _queryStyle);
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rb_输入即查询 = new RadioButton();
            this.rb_回车查询 = new RadioButton();
            this.SuspendLayout();
            this.lb_Caption.Text = "设置查询方式";
            this.ClientSize = new System.Drawing.Size(360, 180);
            LayoutHelper.Add(this.panel_Main, this.rb_输入即查询, "rb_输入即查询", 40, 20, 260).Text = "输入编码即查询";
            LayoutHelper.Add(this.panel_Main, this.rb_回车查询, "rb_回车查询", 40, 50, 260).Text = "回车查询，再按回车选取商品";
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.Load += delegate
            {
                _queryStyle = (int)Frame.IniSetting.LoadGlobalSet("out_查询方式", "", 0m);
                rb_回车查询.Checked = _queryStyle == 1;
                rb_输入即查询.Checked = _queryStyle != 1;
            };
            this.Name = "FrmD_设置查询方式";
            this.ResumeLayout(false);
        }
    }
}
