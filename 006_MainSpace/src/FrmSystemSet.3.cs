/*
 * Validates the system settings form and keeps its controls consistent with each other.
 * TestSettingOk checks the chosen options against each other and against stored records, and stops
 * at the first failing rule with a prompt. The checkbox and combo handlers enable, show or reset
 * the controls that depend on them. Change_售价方案相关 is shared by initialisation and the price-scheme
 * combo's change event. toConvertOneCode reduces each comma-separated goods barcode to a single
 * code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace MainSpace
{  
    public partial class FrmSystemSet : Frame.FrmBaseFrame
    {
       
        #region 方法和事件
		/// <summary>
		/// Only goods whose barcode contains a comma are rewritten, and each keeps its first
		/// non-empty piece. For example ",A1,B2" splits into "", "A1" and "B2", and "A1" is stored.
		/// If every piece is empty, as with ",", the loop ends on the last piece and "" is stored.
		/// </summary>
		private void toConvertOneCode()
        {
			Parameters.os_Goods _os_Goods;
			int i = 0;
			string str_Multi = "";
			string[] uintCode_s = { };
			int item_syncCode = 0;
			
			_os_Goods = Parameters.biz_Goods.QueryAll();
			if (_os_Goods == null) return;
			
			for (i = 0; i < _os_Goods.objs.Length; i++)
			{
				str_Multi = _os_Goods.objs[i].条码;
				if (str_Multi == "") continue;
				if (str_Multi == null) continue;
				if (!str_Multi.Contains(",")) continue;
				
				uintCode_s = str_Multi.Split(',');
				for (item_syncCode = 0; item_syncCode < uintCode_s.Length; item_syncCode++)
				{
					str_Multi = uintCode_s[item_syncCode];
					if (str_Multi == null) continue;
					if (str_Multi != "") break;
				}
				
				_os_Goods.objs[i].条码 = str_Multi;
				// The field name limits the update to the barcode column of this goods row.
				Parameters.biz_Goods.Modify(_os_Goods.objs[i], "条码");
			}
		}
		
		private string check_切换为非连锁模式()
		{
			// Finding any transfer-order record blocks the switch; an empty return string means
			// the switch is allowed.
			Parameters.os_Piao_To _os = Parameters.biz_Piao_To.Query_osByCond("");
			if (_os != null) return "已存在调拨单记录，无法切换为非连锁模式";
			
			return "";
		}
		
		/// <summary>
		/// Rules run in this order, and each failure prompts and returns false, so only the first
		/// problem is reported. A true result means every rule passed.
		/// </summary>
		private bool TestSettingOk()
		{
			if (this.chk_连锁模式.Checked && this.cb_仓库.Text == "全部仓库")
			{
				Frame.DB_Operation.Prompt("当前连锁模式无法选择仓库");
				return false;
			}
			
			// Applies only to a non-Access database that is currently in chain mode and is being
			// switched out of it.
			if (!Frame.global_Set.isAccessDatabase && Frame.global_Set.is_连锁模式 && !this.chk_连锁模式.Checked)
			{
				//调用实际数据表对象
				string 调拨单 = check_切换为非连锁模式();
				if (调拨单 != "")
				{
					this.chk_连锁模式.Focus();
					Frame.DB_Operation.Prompt("设置未保存：" + 调拨单);
					return false;
				}
			}

			if (this.chk_数据库备份路径.Checked && this.txt_备份路径.Text == "")
			{
				Frame.DB_Operation.Prompt("请输入备份路径.");
				return false;
			}
			
			// Changing the cost method or the supplier-separated stock option is refused when
			// check_存在单据 returns non-empty text.
			if (Frame.global_Set.str_成本核算 != this.cb_成本核算方式.Text
				|| Frame.global_Set.Is_启用库存区分供应商 != this.chk_启用供应商区分库存.Checked)
			{
				string 单据记录 = Frame.DB_Operation.check_存在单据();
				if (单据记录 != "")
				{
					Frame.DB_Operation.Prompt(单据记录 + " 个其它商品基础设置问题，无法切换为平均核算方式");
					return false;
				}
			}
			
			// An empty number is accepted. Otherwise the trimmed text must be "1" followed by
			// exactly ten digits, so "13800000000" passes and "2380000000" fails.
			if (!System.Text.RegularExpressions.Regex.IsMatch(this.txt_每日一报手机号.Text.Trim(), @"^1\d{10}$")
				&& this.txt_每日一报手机号.Text.Trim() != "")
			{
				Frame.DB_Operation.Prompt("请输入正确的手机号码.");
				return false;
			}
			
			if (this.chk_入库窗口禁止修改成本价.Checked && this.cb_入库价格输入方式.Text == "等于成本")
			{
				Frame.DB_Operation.Prompt("当前在连锁模式下无法选择成本输入方式");
				return false;
			}
			
			if (Frame.global_Set.str_商品重复检测 != this.cb_重复检测.Text)
			{
	 			// Whether the new duplicate rule fits existing goods is decided by this method;
	 			// non-empty text is shown as the reason for refusing.
	 			string 历史记录 = new Parameters.db_Goods().check_切换商品重复规则的下拉框(this.cb_重复检测.Text);
	 			if (历史记录 != "")
				{
					Frame.DB_Operation.Prompt(历史记录);
					return false;
				}
			}
			
			return true;
		}
		#endregion

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void chk_启用双单位_CheckedChanged(object sender, EventArgs e)
		{
			this.chk_自动计算主单位数量.Enabled = this.chk_启用双单位.Checked;
		}
		
		private void chk_条码识别部分匹配_CheckedChanged(object sender, EventArgs e)
		{
			// The two barcode options are mutually exclusive, so turning on partial match while
			// containment is on is undone.
			if (this.chk_启用条码包含功能.Checked && this.chk_启用条码识别部分匹配.Checked)
			{
				Frame.DB_Operation.Prompt("条码识别与条码包含功能二选一");
				this.chk_启用条码识别部分匹配.Checked = false;
				return;
			}

			// The start position and length fields only matter for partial matching.
			this.txt_条码识别_字符长度.Enabled = this.chk_启用条码识别部分匹配.Checked;
			this.txt_条码识别_开始位.Enabled = this.chk_启用条码识别部分匹配.Checked;
		}
		
		private void btn_选备份路径_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderDialog;
			
			if (!Frame.global_Set.isAccessDatabase)
				Frame.DB_Operation.Prompt("备份路径为数据库服务器上的路径.");
			
			folderDialog = new FolderBrowserDialog();
			folderDialog.SelectedPath = Frame.DB_Operation.getMyDir_Backup();
			
			// Cancelling the dialog leaves the current path unchanged.
			if (folderDialog.ShowDialog() == DialogResult.Cancel) return;

			this.txt_备份路径.Text = folderDialog.SelectedPath;
			
			// Ensures the stored backup path always ends with a backslash.
			if (!this.txt_备份路径.Text.EndsWith("\\"))
				this.txt_备份路径.Text = this.txt_备份路径.Text + "\\";
		}
		
		private void chk_高级设置_CheckedChanged(object sender, EventArgs e)
		{
			this.tabItem_高级设置.Visible = this.chk_高级设置.Checked;			
		}

		private void cb_售价方案_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Change_售价方案相关(this.cb_售价方案.Text, this.cb_折扣规则.Text);
		}
		
		/// <summary>
		/// AddRange appends the items, so calling this more than once would duplicate the combo
		/// entries.
		/// </summary>
		private void Init_售价相关方案(string str_售价方案, string str_折扣规则)
		{
			this.cb_售价方案.Items.AddRange(new object[] { "会员价",
				"批发与会员价"});
			this.cb_售价方案.Text = str_售价方案;
			
			this.cb_折扣规则.Items.AddRange(new object[] { "按会员价",
				"按批发价",
				"按折扣(销售)"});
			this.cb_折扣规则.Text = str_折扣规则;
				
			this.Change_售价方案相关(str_售价方案, str_折扣规则);
		}
		
		private void Change_售价方案相关(string str_售价方案, string str_折扣规则)
		{
			// Both optional groups are hidden first. "批发与会员价" then shows the price-choice option
			// and "会员价" shows the discount rule; any other scheme leaves both hidden.
			this.chk_允许销售选择价格.Visible = this.lb_说明_允许销售选择价格.Visible = false;
			this.cb_折扣规则.Visible = this.lb_说明_折扣规则.Visible = false;
			
			if (str_售价方案 == "批发与会员价")
			{
				this.chk_允许销售选择价格.Visible = this.lb_说明_允许销售选择价格.Visible = true;
			}
					
			if (str_售价方案 == "会员价")
			{
				this.cb_折扣规则.Visible = this.lb_说明_折扣规则.Visible = true;
			}
			
			this.cb_售价方案.Text = str_售价方案;
			this.cb_折扣规则.Text = str_折扣规则;
		}

		private void chk_连锁模式_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chk_连锁模式.Checked)
			{
				this.cb_仓库.Enabled = true;
				return;
			}
			
			// Leaving chain mode forces "全部仓库", which matches TestSettingOk's rule that chain mode
			// cannot use that value.
			this.cb_仓库.Enabled = false;
			this.cb_仓库.Text = "全部仓库";
		}

		private void cb_成本核算方式_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The check runs only when the saved method is average/FIFO and the user picks
			// individual pricing. It then lists goods with negative purchase prices, and Cancel
			// restores average/FIFO.
			if (Frame.global_Set.str_成本核算 != Frame.Type_成本核算.平均价格或先进先出法.ToString()) return;
			
			if (this.cb_成本核算方式.Text == Frame.Type_成本核算.个别计价法.ToString())
			{
				//活价模式强行检测负进价
				System.Data.DataSet 数据集 = (System.Data.DataSet)new Parameters.db_Goods().getDataSet_负进价();
				if (数据集 == null) return;
				 
 				Common.FrmQ_负进价及余库存金额 查询窗	= new Common.FrmQ_负进价及余库存金额();
				查询窗._dt = 数据集.Tables[0];

				if (查询窗.ShowDialog() == DialogResult.Cancel)
				{
					this.cb_成本核算方式.Text = Frame.Type_成本核算.平均价格或先进先出法.ToString();
				}
			}
		}

		private void lb_关于售价_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string filePath = @"帮助和版本信息/设置相关/2_2_进价价格及售价的权限控制.docx";
            Frame.DB_Operation.Prompt(filePath); 
		}
		
		private void cb_商品自动生成条码_CheckedChanged(object sender, EventArgs e)
		{
			// All the auto-barcode sub-options are disabled or enabled together with this
			// checkbox.
			if (!this.cb_商品自动生成条码.Checked)
			{
				this.chk_日期文字.Enabled = false;
				this.chk_固定数字或字母.Enabled = false;
				this.cb_日期.Enabled = false;
				this.txt_固定文字.Enabled = false;  
				this.cb_数字位数.Enabled = false;
				this.label22.Enabled = false;
				return;
			}
			
			this.chk_日期文字.Enabled = true;
			this.chk_固定数字或字母.Enabled = true;
			this.cb_日期.Enabled = true;
			this.txt_固定文字.Enabled = true;  
			this.cb_数字位数.Enabled = true;
			this.label22.Enabled = true;
		}
		
		private void lb_关于连锁模式_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string filePath = @"帮助和版本信息/设置相关/2_3_关于标准版开启仓库模式的说明.docx";
			Frame.DB_Operation.Prompt(filePath);
		}
			
		private void chk_启用条码包含功能_CheckedChanged(object sender, EventArgs e)
		{
			if(this.chk_启用条码包含功能.Checked)
			{
				// Turning on barcode containment while partial matching is on is undone, the
				// reverse of the check in chk_条码识别部分匹配_CheckedChanged.
				if (this.chk_启用条码识别部分匹配.Checked)
				{
					Frame.DB_Operation.Prompt("条码识别与条码包含功能二选一");
					this.chk_启用条码包含功能.Checked = false;
				}
			}
		}
    }
	
}
