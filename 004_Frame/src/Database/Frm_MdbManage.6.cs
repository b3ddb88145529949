/*
 * Prepares the form when it loads, by setting the backup folder, sizing and locking five grid
 * columns, setting the backup button text and initialising the database. When the form closes, it
 * closes the database and saves the server settings.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Frame.Database
{
    public partial class Frm_MdbManage : Selvero.Forms.FrmBaseFrame
    {
        #region 窗体事件
        /// <summary>
        /// 初始化
        /// </summary>
        private void Frm_MdbManage_Load(object sender, EventArgs e)
        {
            #region 初始化数据
            // The trailing backslash lets file names be appended straight to this path.
            mdbDir = global_Set.DB_备份路径 + "\\";

            // This setting is static, so it turns off cross-thread control checks for the whole
            // process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            #endregion

            #region 控件初始化
            // Columns 0 to 4 must already exist, for example from the designer; otherwise these
            // index lookups throw.
            DataGridView1.AutoGenerateColumns = false;
            DataGridView1.Columns[0].Width = 300;
            DataGridView1.Columns[0].ReadOnly = true;
        DataGridView1.Columns[1].Width = 100;
            DataGridView1.Columns[1].ReadOnly = true;
            DataGridView1.Columns[2].Width = 130;
            DataGridView1.Columns[2].ReadOnly = true;
            DataGridView1.Columns[3].Width = 100;
            DataGridView1.Columns[3].ReadOnly = true; 
            DataGridView1.Columns[4].Width =100;
            DataGridView1.Columns[4].ReadOnly = true;

            btn_数据备份.Text = "一键备份数据";

            base_db.Init(application_type.YCQ_点菜);
            #endregion

        }

        #region 窗体关闭事件
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void Frm_MdbManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exceptions are swallowed so closing the form never fails, but if closing the
            // database throws, the settings are not saved.
            try
            {
                base_db.CloseDatabase();

                global_Set.SaveAll_ServerSetting();
            }
            catch (Exception)
            {
            }
        }
        
        #endregion
        
        #endregion

        public Frm_MdbManage()
        {
            InitializeComponent();
        }
    }
}
