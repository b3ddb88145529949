/*
 * Lets the user choose how the database server is reached (by host name, or by one of two
 * account-based modes), test the connection and save the settings. On showing, values from
 * global_Set fill the boxes, and the radio buttons switch which inputs can be used. The test
 * button fills _conMsg, calls base_db.dbFunction.IniConnect and, only on success, writes the
 * inputs back through Save_客户端. The flag _isConnectOk is set by that test and cleared when the
 * account text changes; it gates both the account-set dialog and the password change. On closing,
 * the saved settings are read back and the shared connection is set up again from them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using FormTools;
using Frame.Database;
using System.Net.NetworkInformation;
using System.Management;
using DevComponents.DotNetBar.Controls;
using System.Net.Sockets;
namespace Frame.Database
{
    /// <summary>
    /// 数据库连接设置
    /// </summary>
    public partial class SG_Manager : FrmBaseFrame
    {
        /// <summary>
        /// 连接成功则为true
        /// </summary>
        private bool _isConnectOk;

        /// <summary>
        /// 连接消息
        /// </summary>
        private ConnectMsg _conMsg;

        /// <summary>
        /// 允许数据库管理维护
        /// </summary>
        public bool is允许数据库管理 = false;

        /// <summary>
        /// Container for designer components; it is created by the designer half of this partial
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent comes from the designer half of this partial class and must run
        /// before any control here is touched.
        /// </summary>
        public SG_Manager()
        {
            InitializeComponent();
        }

        private void SG_Manager_Load(object sender, EventArgs e)
        {
            // Lines up the host name box's left edge with the right edge of the account label, so
            // the two rows start at the same place.
            txt_主机名称.Left = lb_客户端_输入账号.Right;
        }

        private void SG_Manage_Shown(object sender, EventArgs e)
        {
            // Each radio is focused before it is checked so that rb_IP获取方式_CheckedChanged, which
            // acts only on the focused radio, enables the matching inputs. If the stored mode
            // matches no option, no radio is checked and the enable states stay as designed.
            if (global_Set.str_IP获取方式 == Type_IP获取方式.通过主机名称.ToString())
            {
                rb_使用主机名称.Focus();
                rb_使用主机名称.Checked = true;
            }
            if (global_Set.str_IP获取方式 == Type_IP获取方式.通过新海账号.ToString())
            {
                rb_使用新海账号.Focus();
                rb_使用新海账号.Checked = true;
            }
            if (global_Set.str_IP获取方式 == Type_IP获取方式.租用服务器.ToString())
            {
                rb_租用服务器.Focus();
                rb_租用服务器.Checked = true;
            }

            // The boxes are filled after the mode is chosen. Setting the account text raises its
            // TextChanged handler, which clears _isConnectOk.
            txt_主机名称.Text = global_Set.sServerName;
            txt_客户端_输入账号.Text = global_Set.str_新海账号;
            txt_客户端_输入密码.Text = global_Set.str_新海密码;
            txt_数据库密码.Text = global_Set.sPassword;
            txt_数据库用户名.Text = global_Set.sLoginName;
            txt_实例名或端口号.Text = global_Set.str_实例名或端口号.ToString();
        }

        /// <summary>
        /// 关闭 自动连接数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SG_Manage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reads the stored settings fresh rather than using _conMsg, so what gets reconnected
            // is what was last saved, not what is typed in the boxes.
            ConnectMsg c = new ConnectMsg();
            c.Read_XML_File();
            // The connection is only set up again when the shared connection object exists;
            // otherwise failure is reported without trying.
            if (base_db.dbFunction.DbConnect1 != null)
            {
                if (base_db.dbFunction.IniConnect(c))
                {
                    FormTools.Show.ShowInfo("数据库连接成功");
                }
                else
                {
                    FormTools.Show.ShowInfo("数据库连接失败");
                }
            }
            else
            {
                FormTools.Show.ShowInfo("数据库连接失败");
            }
            // Runs whether or not the connection succeeded, so ConnectString always reflects the
            // saved settings.
            global_Set.ConnectString = c.getConnectString();
        }

        /// <summary>
        /// 用户选择自动获取Ip 还是 手动 输入主机名
        /// </summary>
        private void rb_IP获取方式_CheckedChanged(object sender, EventArgs e)
        {
            //判断：数据库参数 输入类型
            if (rb_使用主机名称.Focused)//主机
            {
                // CheckedChanged fires both for the radio being checked and for the one being
                // cleared. Because of the Focused tests, only the radio holding focus drives the
                // enable states. In host mode, the host box and search button are enabled and the
                // account fields disabled.
                txt_主机名称.Enabled = btn_搜索局域网内主机.Enabled = rb_使用主机名称.Checked;

                txt_客户端_输入密码.Enabled =
                     txt_客户端_输入账号.Enabled =
                     lb_客户端_输入密码.Enabled =
                     lb_客户端_输入账号.Enabled = !rb_使用主机名称.Checked;
            }
            if (rb_使用新海账号.Focused)//veldebex
            {
                // Account mode is the mirror of host mode: the host inputs are turned off and the
                // account inputs turned on. The label is also given this mode's caption.
                txt_主机名称.Enabled = btn_搜索局域网内主机.Enabled = !rb_使用新海账号.Checked;

                txt_客户端_输入密码.Enabled =
                    txt_客户端_输入账号.Enabled =
                    lb_客户端_输入密码.Enabled =
                    lb_客户端_输入账号.Enabled = rb_使用新海账号.Checked;

                if (rb_使用新海账号.Checked)
                {
                    lb_客户端_输入账号.Text = @"酷盾账号：";
                }
            }
            if (rb_租用服务器.Focused)//租用 
            {
                // Rented-server mode enables the same inputs as account mode, but with its own
                // label caption.
                txt_主机名称.Enabled = btn_搜索局域网内主机.Enabled = !rb_租用服务器.Checked;

                txt_客户端_输入密码.Enabled =
                     txt_客户端_输入账号.Enabled =
                     lb_客户端_输入密码.Enabled =
                     lb_客户端_输入账号.Enabled = rb_租用服务器.Checked;

                if (rb_租用服务器.Checked)
                {
                    lb_客户端_输入账号.Text = @"租服账号：";
                }
            }
            // These two lines sit outside the Focused tests, so they run on every change event
            // whichever radio caused it.
            btn_自动连接_租用服务器.Enabled = rb_租用服务器.Checked;
            btn_客户端_获取服务器外网IP.Enabled = rb_使用新海账号.Checked;
        }


        /// <summary>
        /// 保存 客户端
        /// </summary>
        private bool Save_客户端()
        {
            //数据库参数 输入类型
            if (rb_使用主机名称.Checked)//主机
            {
                // Only the inputs for the checked mode are stored. In host mode the account and
                // password in global_Set stay untouched, and in the two account modes the stored
                // host name stays untouched.
                global_Set.sServerName = (string)txt_主机名称.Text;
                global_Set.str_IP获取方式 = Type_IP获取方式.通过主机名称.ToString();//主机Ip方式
            }
            if (rb_使用新海账号.Checked)//veldebex 服务器
            {
                global_Set.str_新海账号 = (string)txt_客户端_输入账号.Text;
                global_Set.str_新海密码 = (string)txt_客户端_输入密码.Text;
                global_Set.str_IP获取方式 = Type_IP获取方式.通过新海账号.ToString();//新海账号
            }
            if (rb_租用服务器.Checked)//租用服务器
            {
                global_Set.str_新海账号 = (string)txt_客户端_输入账号.Text;
                global_Set.str_新海密码 = (string)txt_客户端_输入密码.Text;
                global_Set.str_IP获取方式 = Type_IP获取方式.租用服务器.ToString();//租用服务器
            }

            global_Set.sPassword = (string)txt_数据库密码.Text;
            global_Set.sLoginName = (string)txt_数据库用户名.Text;
            global_Set.str_实例名或端口号 = (string)txt_实例名或端口号.Text;

            // The fields are assigned to global_Set before persisting, so they stay changed in
            // memory even when saving to disk fails and false is returned.
            if (global_Set.SaveAll_LocalSetting() == false)
            {
                FormTools.Show.ShowInfo("保存数据库参数失败");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 连接数据库测试按钮
        /// </summary>
        private void btn_连接测试_数据库_Click(object sender, EventArgs e)
        {
            _conMsg.sServerName = (string)txt_主机名称.Text;
            _conMsg.sLoginName = (string)txt_数据库用户名.Text;
            _conMsg.sPassword = (string)txt_数据库密码.Text;
            // The test always connects to the master database, so it does not depend on any
            // account set existing.
            _conMsg.sIniDataBase = (string)"master";
            _conMsg.str_新海账号 = (string)txt_客户端_输入账号.Text;
            _conMsg.str_新海密码 = (string)txt_客户端_输入密码.Text;
            _conMsg.str_实例名或端口号 = (string)txt_实例名或端口号.Text;//端口号
            // The timeout box must hold an integer, for example "15" gives 15 seconds.
            _conMsg.int_连接数据库超时_秒 = int.Parse(txt_连接超时_秒.Text);

            //判断：数据库参数 输入类型
            if (rb_使用主机名称.Checked)//主机
            {
                _conMsg.type_IP获取方式 = Type_IP获取方式.通过主机名称;//主机Ip方式
            }
            if (rb_使用新海账号.Checked)//veldebex 服务器
            {
                _conMsg.type_IP获取方式 = Type_IP获取方式.通过新海账号;//新海账号
            }
            if (rb_租用服务器.Checked)//租用服务器
            {
                _conMsg.type_IP获取方式 = Type_IP获取方式.租用服务器;//租用服务器
            }

            //连接数据库
            if (base_db.dbFunction.IniConnect(_conMsg, true) == true)//只有连接成功，才保存，否则保持原来数据库参数
            {
                _isConnectOk = true;

                //保存或更新参数到ini中
                Save_客户端();

                // When called from btn_帐套管理_Click with a null sender, a success stays silent, but
                // a failure still shows its message.
                if (sender != null)
                {
                    FormTools.Show.ShowInfo("连接测试成功");
                }
                btn_帐套管理.Focus();
            }
            else
            {
                _isConnectOk = false;
                FormTools.Show.ShowInfo("连接测试失败：" + base_db.dbFunction.sErrMsg);
            }
        }



        private void btn_帐套管理_Click(object sender, EventArgs e)
        {
            // Runs a fresh connection test first, so the dialog always opens with _conMsg built
            // from the current inputs.
            btn_连接测试_数据库_Click(null, null);
            if (_isConnectOk == false)
            {
                return;
            }

            // The window name is switched for the time the modal dialog is open and then set back.
            global_Set.sCurrentWindowName = "帐套管理";

            FrmD_帐套管理 frm = new FrmD_帐套管理();

            frm.is允许数据库管理 = is允许数据库管理;

            // Rented-server mode always withholds database management in the dialog, whatever
            // is允许数据库管理 holds.
            if (rb_租用服务器.Checked)
            {
                frm.is允许数据库管理 = false;
            }
            frm._conMsg = _conMsg;

            frm.ShowDialog();

            global_Set.sCurrentWindowName = "数据库管理";
        }


        /// <summary>
        /// 获取酷盾公网IP按钮
        /// </summary>
        private void btn_获取服务器外网IP_Click(object sender, EventArgs e)
        {
            string sErrMsg = "";
            string ip = "";

            if (rb_使用新海账号.Checked)
            {
                ip = WebService_API.MibeRix_GetIP(txt_客户端_输入账号.Text, txt_客户端_输入密码.Text, ref sErrMsg);
            }
            if (rb_租用服务器.Checked)
            {
                ip = WebService_API.ServerRent_GetIP(txt_客户端_输入账号.Text, txt_客户端_输入密码.Text, ref sErrMsg);
            }

            // A non-empty error message wins over any returned IP. If neither account radio is
            // checked, both strings stay empty and nothing is shown.
            if (sErrMsg != "")
            {
                if (rb_使用新海账号.Checked)
                {
                    FormTools.Show.ShowInfo("获取服务器IP失败：" + sErrMsg);
                }
                if (rb_租用服务器.Checked)
                {
                    FormTools.Show.ShowInfo("获取服务器IP失败：" + sErrMsg);
                }
                return;
            }

            if (ip != "")
            {
                MessageBox.Show("服务器外网IP：" + ip + "。", "提示");
                return;
            }

            if (rb_使用新海账号.Checked)
            {
                // Reached when the lookup reported no error but returned no IP.
                MessageBox.Show("无法获取该账号下的计算机信息：" + txt_客户端_输入账号.Text, "提示");
            }
            if (rb_租用服务器.Checked)
            {
                MessageBox.Show("无法获取租用服务器的计算机信息", "提示");
            }
        }
            #region 防火墙、局域网主机、修改密码 (the designer wires these buttons)
        private void btn_开启防火墙_Click(object sender, EventArgs e)
        {
            // Each firewall button only reports the boolean result of its helper.
            FormTools.Show.ShowInfo(EnableFirewall() ? "开启防火墙成功" : "开启防火墙失败");
        }

        private void btn_关闭防火墙_Click(object sender, EventArgs e)
        {
            FormTools.Show.ShowInfo(DisableFirewall() ? "关闭防火墙成功" : "关闭防火墙失败");
        }

        private void btn_添加防火墙端口规则_Click(object sender, EventArgs e)
        {
            FormTools.Show.ShowInfo(FirewallAddDbPort() ? "添加防火墙端口规则成功" : "添加防火墙端口规则失败");
        }

        private void btn_删除防火墙端口规则_Click(object sender, EventArgs e)
        {
            FormTools.Show.ShowInfo(FirewallRemoveDbPort() ? "删除防火墙端口规则成功" : "删除防火墙端口规则失败");
        }

        /// <summary>Lists the SQL Servers the network announces and puts the chosen one in the host name box.</summary>
        private void btn_搜索局域网内主机_Click(object sender, EventArgs e)
        {
            try
            {
                // SqlDataSourceEnumerator asks the network for SQL Server instances. Only the
                // first row returned is used.
                System.Data.DataTable dt = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                if (dt.Rows.Count == 0)
                {
                    FormTools.Show.ShowInfo("局域网内没有找到数据库服务器");
                    return;
                }
                System.Data.DataRow r = dt.Rows[0];
                string name = r["ServerName"].ToString();
                // With ServerName "PC1" and InstanceName "SQLEXPRESS" the box gets
                // "PC1\SQLEXPRESS". If the instance is empty or DBNull, it gets just "PC1".
                if (r["InstanceName"] != DBNull.Value && r["InstanceName"].ToString() != "")
                    name += "\\" + r["InstanceName"].ToString();
                txt_主机名称.Text = name;
            }
            catch (Exception ex)
            {
                FormTools.Show.ShowInfo("搜索局域网内主机失败：" + ex.Message);
            }
        }

        /// <summary>Connects in rented-server mode with the account entered.</summary>
        private void btn_自动连接_租用服务器_Click(object sender, EventArgs e)
        {
            // Focus comes before Checked so the change handler enables the rented-server inputs.
            // Because the real sender is passed on, a success shows its message.
            rb_租用服务器.Focus();
            rb_租用服务器.Checked = true;
            btn_连接测试_数据库_Click(sender, e);
        }

        /// <summary>Changes the password of the database login after a successful connection test.</summary>
        private void btn_修改密码_Click(object sender, EventArgs e)
        {
            // The change uses the connection opened by the last successful test, so it is refused
            // until one has happened.
            if (!_isConnectOk)
            {
                FormTools.Show.ShowInfo("请先连接测试成功，再修改密码");
                return;
            }
            FrmD_修改密码 frm = new FrmD_修改密码();
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                System.Data.IDbCommand cmd = base_db.dbFunction.DbConnect1.CreateCommand();
                // sp_password takes the old password, the new password and the login, in that
                // order. The values go in as command parameters rather than as part of the SQL
                // text.
                cmd.CommandText = "EXEC sp_password @old, @new, @login";
                foreach (var pv in new[] { new { n = "@old", v = txt_数据库密码.Text }, new { n = "@new", v = frm._strName1 }, new { n = "@login", v = txt_数据库用户名.Text } })
                {
                    System.Data.IDbDataParameter p = cmd.CreateParameter();
                    p.ParameterName = pv.n;
                    p.Value = pv.v;
                    cmd.Parameters.Add(p);
                }
                if (base_db.dbFunction.DbConnect1.State != System.Data.ConnectionState.Open)
                    base_db.dbFunction.DbConnect1.Open();
                cmd.ExecuteNonQuery();
                // The new password is copied into the box and saved, so later tests and the
                // closing reconnect use it.
                txt_数据库密码.Text = frm._strName1;
                Save_客户端();
                FormTools.Show.ShowInfo("修改密码成功");
            }
            catch (Exception ex)
            {
                FormTools.Show.ShowInfo("修改密码失败：" + ex.Message);
            }
        }

        /// <summary>Another account means the last connection test no longer holds.</summary>
        private void txt_客户端_输入账号_TextChanged(object sender, EventArgs e)
        {
            // A changed account invalidates the last test, so a password change or the account-set
            // dialog needs a new one.
            _isConnectOk = false;
        }
        #endregion
    }
}
