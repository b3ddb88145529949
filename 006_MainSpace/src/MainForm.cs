using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;

using Frame;
using Common;
using Parameters;


namespace MainSpace
{
	public partial class MainForm : Office2007Form, Frame.IInterAction
	{
		public Frm_UseReg FrmReg;
		private Frm_AllButtons FrmButtons = new Frm_AllButtons();
        private FrmD_SelectGoodsX _frmD_SelectGoodsX;
        private Frm_About FrmAbout = new Frm_About();

        private bool _play = false;


		db_Right dbright = new Parameters.db_Right();
		Dictionary<String, ContextMenuStrip> menuDictionary = new Dictionary<string, ContextMenuStrip>();
        bool isRelative;
        private bool _is_提示退出 = true;
        private string str_标题 = "";
        private string str_网址 = "";
        private DateTime dt_宣传日期 = DateTime.MinValue;

        private Frame.ServerRent.Web1.o_Service _RentInfo;

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem menu_Windows;
        private ToolStripMenuItem menu_Windows1;
        private ToolStripMenuItem menu_Windows2;
        private ToolStripMenuItem menu_Windows3;
        private ToolStripMenuItem menu_Help;
        private ToolStripMenuItem menu_Calculator;
        private ToolStripMenuItem menu_Register;
        private ToolStripMenuItem menu_About;
        private Timer tim_Action;
        private MenuStrip m_MainMenu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ButtonX btn_库存;
        private ButtonX btn_应付;
        private ButtonX btn_应收;
        private ButtonX btn_资金;
        private LabelX labelX1;
        private Bar bar_Status;
        private LabelItem labelItem_日期;
        private LabelItem labelItem_操作员;
        private LabelItem labelItem_数据库;
        private LabelItem labelItem_提示信息;
        private StyleManager styleManagerMain;
        private PanelEx tabPanel_ToolBar;
        private PanelEx panelEx2;
        private Timer tim_TestDog;
        private LabelItem labelItem_公司;
        private ContextMenuStrip menu_导航;
        private ToolStripMenuItem MenuItem_Close;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private PanelEx panelEx1;
        private PanelEx panel_TabBg;
        private TabStrip tabStrip_Nav;
        private LabelX lb_About;
        private BalloonTip balloonTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_云服务;
        private Timer timer_定时执行云备份;
        private System.ComponentModel.BackgroundWorker backgroundWorker_宣传;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reload_整个界面(string rightFileName)
        {
            if (!File.Exists(rightFileName))
            {
                MessageBox.Show("");
                return;
            }

            // The key is saved before the rights table is built, so the db_Right calls below read
            // the file that was just checked.
            global_Data.SaveRightKey(rightFileName);

            db_Right db = new db_Right();
            db_Right.InsertTable(db);
            string sRight = (string)db.GetRight();
            // An empty rights string means the operator has no rights at all. The program then
            // exits instead of showing a menu with no entries.
            if (sRight == "")
            {
                MessageBox.Show("" + sRight);
                Application.Exit();
                return;
            }

            this.MainMenuStrip = m_MainMenu;
            // The menu is cleared first so that a reload does not add a second copy of each item
            // to the existing menu.
            m_MainMenu.Items.Clear();
            global_Set.sNowOperatorName = db_Right.GetOperatorName(global_Set.sNowOperatorID);
            Load_menu(m_MainMenu, global_Set.sNowOperatorID, "");

            // This cast assumes Load_menu puts only ToolStripMenuItem entries at the top level. A
            // separator placed there would throw an InvalidCastException.
            for (int i = 0; i < m_MainMenu.Items.Count; i++)
            {
                FormatMenu((ToolStripMenuItem)m_MainMenu.Items[i]);
            }

            // Only the first MdiClient gets the handlers, and the loop breaks after it. Each
            // reload attaches them again, so handlers pile up if this method runs more than once.
            foreach (Control control in this.Controls)
            {
                if (control.GetType() != typeof(MdiClient))
                {
                    continue;
                }

                control.ControlAdded += MDIClient_ControlAdded;
                control.ControlRemoved += MDIClient_ControlRemoved;
                break;
            }

            FrmButtons.MdiParent = this;
            FrmButtons.FrmMain = this;
            FrmButtons.Top = 0;
            FrmButtons.Left = 0;
            // This is called directly so the button page is sized to the current client area
            // before it is shown. Both arguments are null, so the handler must not use them.
            MainForm_SizeChanged(null, null);
            FrmButtons.Show();
            FrmButtons.BringToFront();

            // The home tab is looked up by name, so repeated reloads keep a single "档口主页" tab. It
            // has no close button, which keeps the home page always reachable.
            if (tabStrip_Nav.Tabs["档口主页"] == null)
            {
                TabItem tbtItem = new TabItem();
                tbtItem.Name = "档口主页";
                tbtItem.Text = "档口主页";
                tbtItem.BackColor = ColorTranslator.FromHtml("");
                tbtItem.CloseButtonVisible = false;
                tbtItem.Tooltip = "";
                tbtItem.MouseDown += tabItem_MouseDown;
                tabStrip_Nav.Tabs.Add(tbtItem);
            }
        }

		#region 初始化 Frm_Main
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MainForm()
		{
			InitializeComponent();
			// Turning this off stops WinForms from raising exceptions when background workers
			// touch controls. It does not make those cross-thread calls synchronised.
			Control.CheckForIllegalCrossThreadCalls = false;
			this.EnableGlass = false;
		}

		#endregion

	}
}
