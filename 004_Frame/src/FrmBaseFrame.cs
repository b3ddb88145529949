/*
 * Serves as a base form for other windows. It shrinks its font once by the screen DPI and opens
 * itself from ControlParameters in Execute, either modal or maximized and optionally as an MDI
 * child. When NativeConfig.is_启用 is set, the constructor registers the Ctrl+O and Ctrl+E hotkeys,
 * and WndProc sends those messages to show_导航编辑 or set_当前控件. Shown fills the navigation menu for
 * this form and calls Native.startNewForm, and a menu click starts Native until finishCallBack
 * runs. FormClosed reports the focused control's form to Native.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace Frame
{
    public partial class FrmBaseFrame : System.Windows.Forms.Form, ICommand
    {
        protected String FunctionName;
        public ControlParameters InParameters;
        /// <summary>
        /// Shared by every form; -1 means the DPI has not been measured yet, so the first ZoomInit
        /// call measures it and later calls reuse it.
        /// </summary>
        private static float zoomProportion = -1;  
        /// <summary>
        /// Set by ZoomInit so a second call on the same FrmBaseFrame returns early instead of
        /// shrinking the font again.
        /// </summary>
        public bool hasZoom;
        #region 初始化界面与字体大小
        public FrmBaseFrame()
        {
            InitializeComponent();
            // Config loading and hotkey registration are skipped whenever DesignMode is true.
            if (!this.DesignMode)
            { 
                load_配置文件();  
            }
            FunctionName = "";
        }
        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad so Load handlers already see the adjusted font.
            ZoomInit(this);
            base.OnLoad(e);
        }
        /// <summary>
        /// Divides the font size by DPI/96. At 144 DPI the proportion is 1.5, so a 10.5pt font
        /// becomes 7pt, and at 96 DPI it stays the same. Only FrmBaseFrame instances are guarded by
        /// hasZoom; any other Form is shrunk again on every call.
        /// </summary>
        public static void ZoomInit(Form frm)
        {
            if (zoomProportion < 0)
            {
                // IntPtr.Zero gives a Graphics for the desktop, so the DPI comes from the screen
                // and not from a window.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    zoomProportion = g.DpiX / 96;
                }
            }
            if (frm is FrmBaseFrame)
            {
                FrmBaseFrame bwp = (FrmBaseFrame)frm;
                if (bwp.hasZoom)
                {
                    return;
                }
                bwp.hasZoom = true;
            }
            // Turns off WinForms auto scaling so the form is not scaled a second time on top of
            // the font change.
            frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            frm.Font = new Font(frm.Font.FontFamily, frm.Font.SizeInPoints / zoomProportion);
        }
        #endregion
          

        #region 接口成员方法
        /// <summary>
        /// Parameters must not be null. An empty Caption keeps the current Text. ShowDialog blocks
        /// until the form closes, while the non-modal path shows the form maximized and returns at
        /// once.
        /// </summary>
        public void Execute(Object obj_MainForm, ControlParameters Parameters)
        {
            this.InParameters = Parameters;
            if (Parameters.isMdiWindow)
            {
                this.MdiParent = (Form)obj_MainForm;
            }
			if(Parameters.Caption!="")
				this.Text =Parameters.Caption ;
            FunctionName = Parameters.FunctionName;
            if (Parameters.isModalWindow)
            {
                this.ShowDialog();
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.Show();
            }
        }
        #endregion
        #region  事件
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 载入后的处理
        /// <summary>
        /// Reads the non-public DoubleBuffered property through reflection and sets it on every
        /// descendant control. This method stores the PropertyInfo that SearchControl reuses, so it
        /// must run before SearchControl.
        /// </summary>
        protected void SetAll_双缓存()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer, true);
            _PropertyInfo = this.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (Control c in this.Controls)
            {
                _PropertyInfo.SetValue(c, true, null);
                if (c.HasChildren)
                {
                    SearchControl(c);
                }
            }
        }
        private PropertyInfo _PropertyInfo;
        /// <summary>
        /// Walks depth-first and sets each control's children before the control itself.
        /// </summary>
        private void SearchControl(Control Ctrl)
        { 
            foreach (Control c in Ctrl.Controls)
            {
                if (c.HasChildren)
                {
                    SearchControl(c);
                }
                _PropertyInfo.SetValue(c, true, null);
            }
        }
        #endregion
        /// <summary>
        /// A right-button double-click within the caption's top-left 10×10 pixels opens Frm_调试信息
        /// with this form's type name, but only while global_Set.int_SQL执行标记 equals 2.
        /// </summary>
        private void lb_Caption_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.X < 10 && (e.Button ==  MouseButtons.Right ) && e.Y < 10 &&global_Set.int_SQL执行标记 == 2)
            {
                Frm_调试信息 frm = new Frm_调试信息(this.GetType().FullName);
                frm.Show();
            }
        }
        /// <summary>
        /// Holds the Native instance whose callBack is set when a navigation menu item is clicked.
        /// </summary>
        private Native native;

        private void FrmBaseFrame_Shown(object sender, EventArgs e)
        {
            FrmBaseFrame_Shown_导航();
        }

        private void FrmBaseFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            FrmBaseFrame_FormClosed_导航();
        }

        #region 配置(获取当前控件)
        /// <summary>
        /// The button text works as a state: "导航" drops the menu below the button, and any other
        /// text ("停止") stops Native and sets the text back.
        /// </summary>
        private void btn_导航_Click(object sender, EventArgs e)
        {
            if (btn_导航.Text.Equals("导航"))
            {
                MenuMain_导航.Show(btn_导航, 0, btn_导航.Height);
                return; 
            }
            btn_导航.Text = "导航";
            Native.getInstance().stop();
        }
        private void set_当前控件()
        {
            if (NativeConfig.is_确定菜单)
            {
                FrmD_NativeBuilder.getInsance().setFoucus((Control)NativeConfig.GetFocusedControl());
            }
        }
        /// <summary>
        /// In 确定菜单 mode this reuses the form, type and title kept in NativeConfig. Otherwise it
        /// takes them from the focused control's form and saves them back for later calls. Any
        /// exception is shown in a message box.
        /// </summary>
        private void show_导航编辑()
         {
             try
             {
                 String moudle_name;
                 String type;
                 Control current = null;
                 if (NativeConfig.is_确定菜单)
                 {
                     current = NativeConfig.currentFormControl;
                     type = NativeConfig.moudle_type;
                     moudle_name = NativeConfig.moudle_formTitle;
                 }
                 else
                 {
                     Control focused = (Control)NativeConfig.GetFocusedControl();
                     if (focused == null)
                     {
                         MessageBox.Show("界面中的此控件还没有你定义导航菜单！");
                         return;
                     }
                     current = focused.FindForm();
                     type = current.GetType().ToString();
                     moudle_name = NativeConfig.getFormTitle(current);
                     NativeConfig.moudle_type = type;
                     NativeConfig.moudle_formTitle = moudle_name;
                     NativeConfig.currentFormControl = current;
                 }
                 FrmD_NativeBuilder form = FrmD_NativeBuilder.getInstance(moudle_name, type, current);
                 form.TopMost = true;
                 form.Show();
             }
             catch (Exception e1)
             {
                 MessageBox.Show(e1.Message.ToString());
             }
         }
         #endregion "配置(获取当前控件)"
         #region 打开导航页面
         private void load_配置文件()
         {
			if (!NativeConfig.is_启用)
			{
				return;
			}
			// KeyPreview is turned on only when a FrmD_NativeBuilder instance already exists.
			if (FrmD_NativeBuilder.getInsance() != null)
			{
				this.KeyPreview = true;
			}
            //注册导航菜单 快捷键
            //显示编辑页面
            HotKey.Do_设定热键(this.Handle, KeyModifiers.Control, Keys.O, 100);
            //保存当前控件
            HotKey.Do_设定热键(this.Handle, KeyModifiers.Control, Keys.E, 110);
			// Hotkey IDs 100 and 110 must match the checks in ProcessHotkey.
			NativeConfig.Load_配置文件();
         }  
         private void ProcessHotkey(Message m)
         {
             IntPtr hotID = m.WParam;
             int hkID;
             // WParam carries the hotkey ID set by Do_设定热键; the ID is turned into an int through
             // its string form.
             hkID = DataType.strToInt(hotID.ToString());
             if (hkID == 100)
             {
                 show_导航编辑();
                 return;
             } 
             if (hkID == 110)
             {
                 set_当前控件();
             }
         }
         protected override void WndProc(ref Message m)
         {
             // 786 is WM_HOTKEY and 17 is WM_QUERYENDSESSION; neither message reaches
             // base.WndProc.
             const int Command_HotKey = 786;
             const int Command_QueryEndSession = 17;

             if (m.Msg == Command_QueryEndSession)
             {
                 // A result of 1 lets the session end.
                 m.Result = (IntPtr)1;
				 return;
             } 
			if(m.Msg == Command_HotKey)
			{
                 ProcessHotkey(m); 
                 return;
			}
			base.WndProc(ref m);
         }

        #endregion
        #region 窗体关闭时
        private void FrmBaseFrame_FormClosed_导航()
        {
            if (NativeConfig.is_启用==false)
            {
                return;
            }
         // Only a form that has a focused control is reported to Native.
         Control control = (Control)NativeConfig.GetFocusedControl();
         if (control != null)
             Native.getInstance().set_突然关闭窗口(control.FindForm());
        }
        #endregion

        #region 动画导航
        private void FrmBaseFrame_Shown_导航()
        {
            List<String> items;
            String type;
            ToolStripMenuItem item;
            Control control;
            if (NativeConfig.is_启用 == false)
            {
                return;
            }
            // Navigation items appear only when NativeConfig has a menu for this form's key; each
            // item's text is later passed to Native.start as its name.
            control = (Control)NativeConfig.getCurrentForm(this.btn_Close);
            if (control != null)
            {
                type = (String)NativeConfig.getKey(control);
                if (NativeConfig.getInstance().isHaveMenu(type))
                {
                    btn_导航.Visible = true;
                    // Clears the menu first so items are not added twice when it is refilled.
                    MenuMain_导航.Items.Clear();
                    items = NativeConfig.getInstance().getMenutItems(type);
                    foreach (String s in items)
                    {
                        item = new ToolStripMenuItem();
                        item.Name = s;
                        item.Text = s;
                        MenuMain_导航.Items.Add(item);
                        item.Click += new EventHandler(toolStripMenuItem2_Click);
                    }
                }
            }
            // Runs whether or not a menu was found, and looks up the current form again from
            // btn_Close.
            Native.getInstance().startNewForm((String)NativeConfig.getKey((Control)NativeConfig.getCurrentForm(this.btn_Close)), NativeConfig.getFormTitle(this), (Control)NativeConfig.getCurrentForm(this.btn_Close));
            // Leaves out FrmD_NativeBuilder so the editor form does not open the editor when it is
            // itself shown.
            if (NativeConfig.is_确定菜单 && !this.GetType().FullName.Equals(typeof(FrmD_NativeBuilder).FullName))
            {
                show_导航编辑();
            }
        }
        void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item;
            item = (ToolStripMenuItem)sender;
            native = (Native)Native.getInstance();
            // The callback is set before start so finishCallBack can reset the button text when
            // Native finishes.
            native.callBack = new finishCallBack(this.finishCallBack);
            native.start((String)NativeConfig.getKey((Control)NativeConfig.getCurrentForm(btn_Close)), item.Text, (Control)NativeConfig.getCurrentForm(btn_Close));
            btn_导航.Text = "停止";
        }
        /// <summary>
        /// Called back by Native; sets the button back to "导航" so the next click opens the menu
        /// again.
        /// </summary>
        public void finishCallBack()
        {
            btn_导航.Text = "导航";
        }
        #endregion
    }
}
