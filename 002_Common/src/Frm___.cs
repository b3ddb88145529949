/*
 * Lists the databases of the server described by _conMsg in a one-column grid and switches the
 * program to the row the user picks. Load clears _conMsg.sIniDataBase, connects and fills the
 * grid. OK or a double-click saves the chosen name to global_Set, then reconnects and loads server
 * settings. Closing without OK reconnects to the name global_Set holds.
 */
using System;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using DevComponents.DotNetBar;

namespace Common
{
    public partial class Frm_帐套 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Must be set by the caller before the form loads; each handler writes its sIniDataBase.
        /// </summary>
        public ConnectMsg _conMsg;
        public Frm_帐套()
        {
            InitializeComponent();
        }
        private void Frm_帐套_Load(object sender, EventArgs e)
        {
            dgv_账套.AutoGenerateColumns = false;
            RefreshDatabase();
        }
        // 初始化 或刷新 主服务器的数据库清单
        private void RefreshDatabase()
        {
            _conMsg.sIniDataBase = "";   // 为等会读 Master服务器的数据库用
            if (Check_Connect())
            {
                System.Data.DataSet ds = new FrmD_帐套管理().SQLDatabaseList(_conMsg);
                // A null list clears the grid instead of leaving old rows.
                if (ds == null)
                {
                    dgv_账套.DataSource = null;
                    return;
                }
                dgv_账套.DataSource = ds.Tables[0];
            }
        }
        // 检验帐套服务器的数据库连接
        private bool Check_Connect()
        {
            bool b;
            // The open connection is closed before IniConnect reopens it with _conMsg.
            base_db.dbFunction.DbConnect1.Close();
            b = base_db.dbFunction.IniConnect(_conMsg);
            if (b)
                return true;
            MessageBox.Show("帐套服务器数据库连接异常" + base_db.dbFunction.sErrMsg);
            // With an Access database no password prompt follows the error.
            if (global_Set.isAccessDatabase)
                return false;
            FrmD_InputPath fr = new FrmD_InputPath();
            fr._InputType = "帐套服务器" ;
            if (fr.ShowDialog() != DialogResult.Cancel)
            {
                // Only an entry equal to global_Set.sDBToolPwd opens SG_Manager; every path here
                // still returns false.
                if (fr._strName.Trim() == global_Set.sDBToolPwd)
                {
                    SG_Manager a = new SG_Manager();
                    a.ShowDialog();
                    MessageBox.Show("请重新选择帐套");
                }
                else
                {
                    MessageBox.Show("密码错误");
                }
                return false;
            }
            else
                return false;
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_账套.CurrentRow == null)
                return;
            // The cell is found by column name 帐套名称, which is bound to the 数据库名 field.
            string strValue = dgv_账套.CurrentRow.Cells["帐套名称"].Value.ToString();
            // 把选择的帐套作为该功能的 数据库地址
            Frame.global_Set.sIniDataBase = strValue ;
            Frame.global_Set.SaveAll_LocalSetting();
            _conMsg.sIniDataBase = strValue;
            // A failed reconnect or a failed server-settings load cancels the dialog.
            if (!Check_Connect() || !Frame.global_Set.LoadAll_ServerSetting())
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
        }
        private void dgv_账套_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btn_Ok.PerformClick();
        }

        private void Frm_帐套_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reconnects to the database named in global_Set, replacing the empty name
            // RefreshDatabase set.
            if (this.DialogResult != DialogResult.OK)
            {
                _conMsg.sIniDataBase = Frame.global_Set.sIniDataBase ;
                Check_Connect();
                return;
            }

        }

    }   // class
}   // namespace
