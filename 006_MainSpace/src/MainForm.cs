/*
 * MainForm is an MDI host whose menu is rebuilt from a rights file for the current operator.
 * Reload_整个界面 checks the file, reads the rights and rebuilds the menu. It then hooks the MDI
 * client's child add and remove events, shows the button panel as a child at the top-left and adds
 * a home tab that cannot be closed. The constructor only builds the controls.
 */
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
		/// <summary>
		/// The button panel is created once with the form and is reused as an MDI child on every
		/// reload.
		/// </summary>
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reload_整个界面(string rightFileName)
        {
            // A missing file leaves the current menu, tabs and settings unchanged.
            if (!File.Exists(rightFileName))
            {
                MessageBox.Show("");
                return;
            }

            // The file name is kept before the rights are read, so the db_Right calls below read
            // the file that was just checked.
            global_Set.xml_RightFile = Path.GetFileName(rightFileName);

            db_Right db = new db_Right();
            string sRight = db.ReadRight_重新读文件().DocumentElement.InnerXml;
            // An empty rights file holds no rights at all. The program then exits instead of
            // showing a menu with no entries.
            if (sRight == "")
            {
                MessageBox.Show("" + sRight);
                Application.Exit();
                return;
            }

            this.MainMenuStrip = m_MainMenu;
            // Old items are cleared before Load_menu fills the strip, so reloading does not
            // duplicate menu entries.
            m_MainMenu.Items.Clear();
            // global_Set.sNowOperatorID must already be set, because both the operator name and
            // the menu are looked up by it.
            global_Set.sNowOperatorName = biz_Operator.Query_oByID(global_Set.sNowOperatorID).姓名;
            Load_menu(m_MainMenu, global_Set.sNowOperatorID, "");

            // Each top-level item is cast to ToolStripMenuItem before it is formatted.
            for (int i = 0; i < m_MainMenu.Items.Count; i++)
            {
                FormatMenu((ToolStripMenuItem)m_MainMenu.Items[i]);
            }

            // Only the first MdiClient found gets the handlers, because the loop breaks after it.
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
            // Calling the size-change handler directly, with null arguments, applies it once
            // before the panel is shown.
            MainForm_SizeChanged(null, null);
            FrmButtons.Show();
            FrmButtons.BringToFront();

            // The lookup by name keeps a single home tab across repeated reloads.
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
			// This property is static, so it turns off cross-thread checks for every control in
			// the process.
			Control.CheckForIllegalCrossThreadCalls = false;
			this.EnableGlass = false;
		}

		#endregion

	}
}
