/*
 * Shows a borderless, always-on-top progress bar; the caller sets _str_标题, which Load reads, then
 * calls AddValue repeatedly to move the bar.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Frame
{
    public partial class Frm_进度条 : FrmBaseFrame
    {
        public string _str_标题;
        public Frm_进度条()
        {

            InitializeComponent();

        }

        private void Frm_进度条_Load(object sender, EventArgs e)
        {
            // A blank or whitespace-only title keeps the caption empty.
            if (_str_标题.Trim() != "")
            {
                lb_Caption.Text = _str_标题;
            }
        }
        public void AddValue(int MaxValue,int myValue)
        {
           
                int _gewei = 0;
                progressBarX1.Maximum = MaxValue;
                progressBarX1.Value = myValue;

                // 这样就可以避免刷新得太频繁
                _gewei = myValue % 10;
                // Repaints immediately only when the value is a multiple of ten, such as 20 or 30
                // but not 25.
                if (_gewei ==0)
                {
                    this.Refresh();
                }
         
      
        }
    }
}
