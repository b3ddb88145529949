/*
 * Shows a dialog of grouped check boxes and deletes the data sets the user ticks. Each box's Tag
 * holds one Chinese name, or several joined by '_'. On Load it disables or hides boxes by edition
 * and feature flags, hooks CheckedChanged on every CheckBox directly inside a GroupPanel of
 * panel_Main, builds the name map and the link table, then pre-selects and locks the record and
 * finance groups. Checking a box checks the boxes listed for its Tag in _dicCheckTableComp, and
 * unchecking clears every box whose key lists it; each change can cascade further through the same
 * handler. On delete, the checked Tags are split into names and translated to table names via
 * _dicNameTableComp, then sent to Parameters.My_System.数据库.DeleteData after an OK/Cancel
 * confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Parameters;
using Frame;
using Common;

namespace ItemsSetting
{
    public class FrmD_ClearDB : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Filled on Load from Biz_Common; maps a single Chinese name taken from a Tag to the table
        /// name passed to DeleteData.
        /// </summary>
        private Dictionary<string, string> _dicNameTableComp; //存储表名与中文名的对照关系
        /// <summary>
        /// Key is a checkbox's whole Tag string; value is a '_'-joined list of names whose boxes
        /// follow it when it is checked.
        /// </summary>
        private Dictionary<string, string> _dicCheckTableComp;//存储互有关系的表

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel group_Doc;
        private System.Windows.Forms.CheckBox chk_基本资料;
        private System.Windows.Forms.CheckBox chk_商品历史价;
        private System.Windows.Forms.CheckBox chk_仓库;
        private System.Windows.Forms.CheckBox chk_商品;
        private DevComponents.DotNetBar.Controls.GroupPanel group_Rec;
        private DevComponents.DotNetBar.ButtonX btn_Delete;
        private System.Windows.Forms.CheckBox chk_积分设置;
        private System.Windows.Forms.CheckBox chk_库存;
        private System.Windows.Forms.CheckBox chk_调库票_调库帐;
        private System.Windows.Forms.CheckBox chk_销售票_销售帐;
        private System.Windows.Forms.CheckBox chk_供应商;
        private System.Windows.Forms.CheckBox chk_费用记录;
        private System.Windows.Forms.CheckBox chk_积分兑现记录;
        private System.Windows.Forms.CheckBox chk_交接班记录;
        private System.Windows.Forms.CheckBox chk_盘点_盘点批次_盘点明细;
        private DevComponents.DotNetBar.ButtonX btn_ClearAllSelectedMed;
        private DevComponents.DotNetBar.ButtonX btn_SelectAllMed;
        private DevComponents.DotNetBar.ButtonX btn_ClearAllSelectInf;
        private DevComponents.DotNetBar.ButtonX btn_SelectAllInf;
        private DevComponents.DotNetBar.Controls.GroupPanel group_Finance;
        private DevComponents.DotNetBar.ButtonX btn_ClearAllSelectedMoney;
        private DevComponents.DotNetBar.ButtonX btn_SelectAllMoney;
        private System.Windows.Forms.CheckBox chk_付款记录_付款记录明细;
        private System.Windows.Forms.CheckBox chk_转换票_转换帐;
        private System.Windows.Forms.CheckBox chk_银行设置;
        private System.Windows.Forms.CheckBox chk_经营分类;
        private System.Windows.Forms.CheckBox chk_顾客类型;
        private System.Windows.Forms.CheckBox chk_商品分类;
        private System.Windows.Forms.CheckBox chk_入库票_入库帐;
        private System.Windows.Forms.CheckBox chk_员工;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_顾客;
        private System.Windows.Forms.CheckBox chk_调价记录;
        private System.Windows.Forms.CheckBox chk_忙状态;
        private System.Windows.Forms.CheckBox chk_部门资料;
        private System.Windows.Forms.CheckBox chk_部门出入库记录;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX btn_积分清零;
        private System.Windows.Forms.CheckBox chk_快递公司;
        private System.Windows.Forms.CheckBox chk_地区;
        private System.Windows.Forms.CheckBox chk_店铺;
        private System.Windows.Forms.CheckBox chk_出货单;
        private System.Windows.Forms.CheckBox chk_网店订单;
        private System.Windows.Forms.CheckBox chk_取消订单;

        public FrmD_ClearDB()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 业务代码
        /// </summary>

        private void FrmD_ClearDB_Load(object sender, EventArgs e)
        {
            // Disabled boxes are also skipped by setChkStateInGroup, so select-all leaves them
            // unchecked.
            if (global_Set.en_版本名称 == en_软件版本.标准版)
            {
                chk_交接班记录.Enabled = false;
                chk_费用记录.Enabled = false;
                chk_经营分类.Enabled = false;
                chk_转换票_转换帐.Enabled = false;
            }

            // Hiding leaves Enabled unchanged, so setChkStateInGroup can still tick these boxes,
            // and Get_表格中文名称列表 still reads them.
            if (!global_Set.is_仓库软件)
            {
                chk_部门出入库记录.Visible = false; 
                chk_部门资料.Visible = false; 
            }

            if (!global_Set.is_启用网店功能)
            {
                chk_网店订单.Visible = false;
                chk_取消订单.Visible = false;
                chk_出货单.Visible = false; 
                chk_快递公司.Visible = false;
                chk_地区.Visible = false;
                chk_店铺.Visible = false;
            }

            // The handlers are attached before the dictionaries below are built, but nothing fires
            // until the PerformClick calls, which run after the dictionaries exist; moving those
            // calls earlier would make CheckedChanged read a null dictionary.
            RegisterEvent_CheckBox();

            _dicNameTableComp = Parameters.Biz_Common.Get_数据清空对照表();
            _dicCheckTableComp = new Dictionary<string, string>(); //互有关系的表初始化

            // Dictionary.Add throws on a repeated key, so every key here must stay unique. A blank
            // value, as for 供应商 and 仓库, links nothing when the box is checked.
            _dicCheckTableComp.Add("顾客", "顾客类型");
            _dicCheckTableComp.Add("供应商", "");
            _dicCheckTableComp.Add("商品分类", "商品_商品历史价");  //联动
            _dicCheckTableComp.Add("顾客类型(NEW)", "顾客");
            _dicCheckTableComp.Add("商品_商品历史价", "商品历史价");
            _dicCheckTableComp.Add("仓库", "");
            _dicCheckTableComp.Add("经营分类", "费用记录");
            _dicCheckTableComp.Add("银行设置", "费用记录");

            btn_SelectAllMed.PerformClick();
            btn_SelectAllMoney.PerformClick();

            // The boxes stay checked while their groups are disabled, and Get_表格中文名称列表 ignores
            // Enabled, so they are always sent for deletion.
            group_Rec.Enabled = false;
            group_Finance.Enabled = false;
        }


        /// <summary>
        /// 获取所有准备清空的表英文名称
        /// </summary>
        /// <returns></returns>
        private ArrayList Get_表格英文名称列表()
        {
            //获取 勾选进行清空数据的 名称列表 的
            string[]  str_Names_表格中文名 = Get_表格中文名称列表();

            // Names with no entry in _dicNameTableComp are dropped silently. For example, the tag
            // "部门出入库记录_部门出入库记录明细" yields two names, each looked up on its own.
            ArrayList aList = new ArrayList();
            string str_Name_表格英文名 = "";

            //搜索"表格中文名" 对应的 "表格英文名"
            foreach (string Name_表格中文名 in str_Names_表格中文名)
            {
                //字典中存在此条件
                if (_dicNameTableComp.TryGetValue(Name_表格中文名, out str_Name_表格英文名))
                    aList.Add(str_Name_表格英文名);
            }

            return aList;
        }

        /// <summary>
        /// 获取 界面上所有勾选中的表格名称列表（表格为中文名）
        /// </summary>
        /// <returns></returns>
        private string[] Get_表格中文名称列表()
        {
            string Names = "";          //存储 选中的表的名称

            // Reads Checked without looking at Enabled or Visible. Every CheckBox reached here
            // needs a non-null Tag, since Tag.ToString() is called on it.
            foreach (Control c in panel_Main.Controls)
            {
                // Only direct children of panel_Main whose exact type name is GroupPanel (the groups of boxes) are
                // searched, and only their direct CheckBox children are read.
                if (c.GetType().ToString() == "DevComponents.DotNetBar.Controls.GroupPanel")
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2.GetType().ToString() != "System.Windows.Forms.CheckBox") continue;

                        // 系统设置 与 基本设置中的 CheckBox 存储了 其 对应的 中文表格名称

                        if (c2.GetType().ToString() == "System.Windows.Forms.CheckBox" && ((CheckBox)c2).Checked)
                        {
                            Names = Names + c2.Tag.ToString() + "_"; 
                        }
                    }
                   
                }
            }

            // Trim removes only the outer separators; a blank Tag in the middle still leaves an
            // empty entry after Split.
            return Names.Trim('_').Split('_');
        }


        /// <summary>
        /// 删除按钮
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            ArrayList Name_Table = Get_表格英文名称列表();     //得到 英文表名

            // Guards the case where no checked name maps to a table.
            if (Name_Table.Count == 0)
            {
                MessageBox.Show("");
                return;
            }

            System.Windows.Forms.DialogResult drs = MessageBox.Show("确定删除选中的账套数据么？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);

            if (drs == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // A null return is treated as success; any other string is shown to the user.
            string msg = Parameters.My_System.数据库.DeleteData(Name_Table);

            if (msg != null)
            {
                MessageBox.Show("" + msg);
            }
            else
            {
                MessageBox.Show("清除完毕！");
            }
        }

        /// <summary>
        /// 选择或取消选择某一个Group 中的所有CheckBox
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            // Any button text other than "全选" after trimming, such as "取消全选", clears the group.
            // The group is the button's own Parent.
            bool isTrue = ((ButtonX)sender).Text.Trim() == "全选" ? true : false;
            //全选最上层分组的每个CheckBox

            Control groupName = ((ButtonX)sender).Parent;

            setChkStateInGroup(groupName, isTrue);
        }

        /// <summary>
        /// 指定分组名称以及CheckBox的选线中状态，设置整个分组CheckBox的选中状态
        /// </summary>
        /// <param name="groupName">分组名称</param>
        /// <param name="state">要变更的CheckBox选中状态</param>
        private void setChkStateInGroup(Control groupName, bool state)
        {
            IEnumerator ctrlEnumerator;

            // All three branches enumerate the same Controls collection; the casts only choose the
            // static type.
            if (groupName is GroupPanel)
            {
                ctrlEnumerator = ((GroupPanel)groupName).Controls.GetEnumerator();
            }
            else if (groupName is Panel)
            {
                ctrlEnumerator = ((Panel)groupName).Controls.GetEnumerator();
            }
            else
            {
                ctrlEnumerator = groupName.Controls.GetEnumerator();
            }

            while (ctrlEnumerator.MoveNext())
            {
                Control ctrl = (Control)ctrlEnumerator.Current;

                // The exact type-name test excludes subclasses of CheckBox.
                if (ctrl.GetType().ToString() != "System.Windows.Forms.CheckBox") continue;

                // Disabled boxes keep their state, so standard-edition boxes disabled on Load are
                // never ticked by select-all.
                if (!ctrl.Enabled) continue;

                ((CheckBox)ctrl).Checked = state;
            }
        }


        /// <summary>
        /// 注册所有CheckBox的事件
        /// </summary>
        private void RegisterEvent_CheckBox()
        {
            CheckBox ctrl;

            foreach (Control c in panel_Main.Controls)
            {
                if (c.GetType().ToString() == "DevComponents.DotNetBar.Controls.GroupPanel")
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2.GetType().ToString() != "System.Windows.Forms.CheckBox") continue;

                        ctrl = (CheckBox)c2;

                        ctrl.CheckedChanged += new EventHandler(CheckedChanged);
                        
                    }
                }
               
            }
        }


        /// <summary>
        /// 事件：CheckBox状态改变
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Setting another box's Checked raises this handler again for that box, so links
            // chain. The chain stops once a box already has the requested state, because
            // CheckedChanged fires only on a change.
            CheckBox chk = (CheckBox)sender;

            //检查与该 CheckBox 组相关联的其它组中哪些项也需要选中，如果有，则返回关联的中文援明
            string Names = Check_与其它表的关联关系(chk.Tag.ToString(), chk.Checked);

            //将关联的 CheckBox 改为选中状态
            if (Names != "") set_关联表格选中状态(Names, chk.Checked);

        }

        /// <summary>
        /// 检查与该 CheckBox 组相关联的其它组中哪些项也需要选中
        /// </summary>
        private string Check_与其它表的关联关系(string Name_表格中文名, bool Checked)
        {
            string Names = "";

            // A checked box is matched by its whole Tag as a key. For example, 商品分类 gives
            // "商品_商品历史价", which checks chk_商品 and chk_商品历史价.
            if (Checked)
            {
                foreach (KeyValuePair<string, string> kv in _dicCheckTableComp)
                {
                    if (kv.Key != Name_表格中文名) continue;

                    Names = kv.Value;
                    break;
                }
            }
            else
            {
                //继续查询其它表
                foreach (KeyValuePair<string, string> kv in _dicCheckTableComp)
                {
                    if (!IsHave(kv.Value, Name_表格中文名)) continue;

                    if (Names != "")
                        Names = Names + "_" + kv.Key;
                    else
                        Names = kv.Key;
                }
            }
            return Names;
        }

        /// <summary>
        /// 将所有相关联的 CheckBox 改为选中状态
        /// </summary>
        private void set_关联表格选中状态(string Names_表格中文名, bool isChecked)
        {
            string Name_表格中文名 = "";

            // Each name is handled on its own, so a joined key such as "商品_商品历史价" becomes the two
            // names 商品 and 商品历史价.
            string[] Names = Names_表格中文名.Split('_');
            for (int i = 0; i < Names.Length; i++)
            {
                Name_表格中文名 = Names[i];

                ChangeCheckBox_选中状态(Name_表格中文名, isChecked);
            }
        }

        /// <summary>
        /// 更改相关联的CheckBox的状态
        /// </summary>
        private void ChangeCheckBox_选中状态(string Name_表格中文名, bool isChecked)
        {
            CheckBox chk;

            // Walks the same GroupPanel/CheckBox layout as Get_表格中文名称列表, so both must change together
            // if the layout changes.
            foreach (Control c in panel_Main.Controls)
            {
                if (c.GetType().ToString() == "DevComponents.DotNetBar.Controls.GroupPanel")
                {
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2.GetType().ToString() != "System.Windows.Forms.CheckBox") continue;

                        chk = (CheckBox)c2;                                                                            

        
                        // A box changes if any one of its Tag names matches; for example, 员工 hits
                        // both chk_员工 and chk_部门资料, whose Tag contains 员工.
                        if (IsHave(chk.Tag.ToString(), Name_表格中文名)) chk.Checked = isChecked; //更改相关的 CheckBox
                    }
                }
            }
        }


        /// <summary>
        /// 判断第一个参数 是否包含在 第二个参数 名称集合中
        /// </summary>
        private bool IsHave(string Names, string Names_表格中文名)
        {
            // True when the two '_'-separated lists share at least one whole name: "商品_商品历史价"
            // against "商品历史价" is true, but "商品" against "商品分类" is false.
            string[] str1 = Names.Split('_');
            string[] str2 = Names_表格中文名.Split('_');

            foreach (string str in str1)
            {
                for (int i = 0; i < str2.Length; i++)
                {
                    if (str == str2[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 积分清零
        /// </summary>
        private void btn_积分清零_Click(object sender,EventArgs e)
        {    
                // Opens the modal dialog; this form takes no result back from it.
                Frm_Choose清空项 frm = new Frm_Choose清空项();
                frm.ShowDialog();
            
        }

        /// <summary>
        /// 
        /// 业务代码
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components only on an explicit dispose, then lets
            // the base form release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 
        /// 样式代码
        /// </summary>
        void InitializeComponent()
        {
            this.chk_顾客 = new System.Windows.Forms.CheckBox();
            this.group_Doc = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chk_快递公司 = new System.Windows.Forms.CheckBox();
            this.chk_地区 = new System.Windows.Forms.CheckBox();
            this.chk_店铺 = new System.Windows.Forms.CheckBox();
            this.chk_银行设置 = new System.Windows.Forms.CheckBox();
            this.btn_ClearAllSelectInf = new DevComponents.DotNetBar.ButtonX();
            this.btn_SelectAllInf = new DevComponents.DotNetBar.ButtonX();
            this.chk_顾客类型 = new System.Windows.Forms.CheckBox();
            this.chk_积分设置 = new System.Windows.Forms.CheckBox();
            this.chk_经营分类 = new System.Windows.Forms.CheckBox();
            this.chk_部门资料 = new System.Windows.Forms.CheckBox();
            this.chk_基本资料 = new System.Windows.Forms.CheckBox();
            this.chk_供应商 = new System.Windows.Forms.CheckBox();
            this.chk_员工 = new System.Windows.Forms.CheckBox();
            this.chk_商品分类 = new System.Windows.Forms.CheckBox();
            this.chk_仓库 = new System.Windows.Forms.CheckBox();
            this.chk_商品 = new System.Windows.Forms.CheckBox();
            this.chk_积分兑现记录 = new System.Windows.Forms.CheckBox();
            this.chk_商品历史价 = new System.Windows.Forms.CheckBox();
            this.chk_费用记录 = new System.Windows.Forms.CheckBox();
            this.group_Rec = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chk_出货单 = new System.Windows.Forms.CheckBox();
            this.chk_网店订单 = new System.Windows.Forms.CheckBox();
            this.chk_取消订单 = new System.Windows.Forms.CheckBox();
            this.btn_ClearAllSelectedMed = new DevComponents.DotNetBar.ButtonX();
            this.btn_SelectAllMed = new DevComponents.DotNetBar.ButtonX();
            this.chk_盘点_盘点批次_盘点明细 = new System.Windows.Forms.CheckBox();
            this.chk_库存 = new System.Windows.Forms.CheckBox();
            this.chk_转换票_转换帐 = new System.Windows.Forms.CheckBox();
            this.chk_忙状态 = new System.Windows.Forms.CheckBox();
            this.chk_调价记录 = new System.Windows.Forms.CheckBox();
            this.chk_调库票_调库帐 = new System.Windows.Forms.CheckBox();
            this.chk_销售票_销售帐 = new System.Windows.Forms.CheckBox();
            this.chk_部门出入库记录 = new System.Windows.Forms.CheckBox();
            this.chk_入库票_入库帐 = new System.Windows.Forms.CheckBox();
            this.chk_交接班记录 = new System.Windows.Forms.CheckBox();
            this.btn_Delete = new DevComponents.DotNetBar.ButtonX();
            this.group_Finance = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_付款记录_付款记录明细 = new System.Windows.Forms.CheckBox();
            this.btn_ClearAllSelectedMoney = new DevComponents.DotNetBar.ButtonX();
            this.btn_SelectAllMoney = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_积分清零 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.group_Doc.SuspendLayout();
            this.group_Rec.SuspendLayout();
            this.group_Finance.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(631, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(507, 0);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(8, 8);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(631, 40);
            this.lb_Caption.Text = "账套数据管理";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.btn_积分清零);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.group_Finance);
            this.panel_Main.Controls.Add(this.group_Rec);
            this.panel_Main.Controls.Add(this.group_Doc);
            this.panel_Main.Controls.Add(this.btn_Delete);
            this.panel_Main.Size = new System.Drawing.Size(631, 532);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // chk_顾客
            // 
            this.chk_顾客.AutoSize = true;
            this.chk_顾客.Location = new System.Drawing.Point(16, 10);
            this.chk_顾客.Name = "chk_顾客";
            this.chk_顾客.Size = new System.Drawing.Size(54, 18);
            this.chk_顾客.TabIndex = 0;
            this.chk_顾客.Tag = "顾客";
            this.chk_顾客.Text = "顾客";
            // 
            // group_Doc
            // 
            this.group_Doc.CanvasColor = System.Drawing.SystemColors.Control;
            this.group_Doc.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.group_Doc.Controls.Add(this.chk_快递公司);
            this.group_Doc.Controls.Add(this.chk_地区);
            this.group_Doc.Controls.Add(this.chk_店铺);
            this.group_Doc.Controls.Add(this.chk_银行设置);
            this.group_Doc.Controls.Add(this.btn_ClearAllSelectInf);
            this.group_Doc.Controls.Add(this.btn_SelectAllInf);
            this.group_Doc.Controls.Add(this.chk_顾客类型);
            this.group_Doc.Controls.Add(this.chk_积分设置);
            this.group_Doc.Controls.Add(this.chk_经营分类);
            this.group_Doc.Controls.Add(this.chk_部门资料);
            this.group_Doc.Controls.Add(this.chk_基本资料);
            this.group_Doc.Controls.Add(this.chk_供应商);
            this.group_Doc.Controls.Add(this.chk_顾客);
            this.group_Doc.Controls.Add(this.chk_员工);
            this.group_Doc.Controls.Add(this.chk_商品分类);
            this.group_Doc.Controls.Add(this.chk_仓库);
            this.group_Doc.Controls.Add(this.chk_商品);
            this.group_Doc.Location = new System.Drawing.Point(12, 3);
            this.group_Doc.Name = "group_Doc";
            this.group_Doc.Size = new System.Drawing.Size(168, 516);
            // 
            // 
            // 
            this.group_Doc.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.group_Doc.Style.BackColorGradientAngle = 90;
            this.group_Doc.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.group_Doc.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Doc.Style.BorderBottomWidth = 1;
            this.group_Doc.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.group_Doc.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Doc.Style.BorderLeftWidth = 1;
            this.group_Doc.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Doc.Style.BorderRightWidth = 1;
            this.group_Doc.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Doc.Style.BorderTopWidth = 1;
            this.group_Doc.Style.Class = "";
            this.group_Doc.Style.CornerDiameter = 4;
            this.group_Doc.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.group_Doc.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.group_Doc.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.group_Doc.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.group_Doc.StyleMouseDown.Class = "";
            this.group_Doc.StyleMouseOver.Class = "";
            this.group_Doc.TabIndex = 2;
            this.group_Doc.Text = "资料选项组";
            // 
            // chk_快递公司
            // 
            this.chk_快递公司.AutoSize = true;
            this.chk_快递公司.Location = new System.Drawing.Point(16, 404);
            this.chk_快递公司.Name = "chk_快递公司";
            this.chk_快递公司.Size = new System.Drawing.Size(82, 18);
            this.chk_快递公司.TabIndex = 8;
            this.chk_快递公司.Tag = "快递公司";
            this.chk_快递公司.Text = "快递公司";
            this.chk_快递公司.UseVisualStyleBackColor = true;
            // 
            // chk_地区
            // 
            this.chk_地区.AutoSize = true;
            this.chk_地区.Location = new System.Drawing.Point(16, 378);
            this.chk_地区.Name = "chk_地区";
            this.chk_地区.Size = new System.Drawing.Size(54, 18);
            this.chk_地区.TabIndex = 7;
            this.chk_地区.Tag = "地区";
            this.chk_地区.Text = "地区";
            this.chk_地区.UseVisualStyleBackColor = true;
            // 
            // chk_店铺
            // 
            this.chk_店铺.AutoSize = true;
            this.chk_店铺.Location = new System.Drawing.Point(16, 354);
            this.chk_店铺.Name = "chk_店铺";
            this.chk_店铺.Size = new System.Drawing.Size(54, 18);
            this.chk_店铺.TabIndex = 6;
            this.chk_店铺.Tag = "店铺";
            this.chk_店铺.Text = "店铺";
            this.chk_店铺.UseVisualStyleBackColor = true;
            // 
            // chk_银行设置
            // 
            this.chk_银行设置.AutoSize = true;
            this.chk_银行设置.Location = new System.Drawing.Point(16, 235);
            this.chk_银行设置.Name = "chk_银行设置";
            this.chk_银行设置.Size = new System.Drawing.Size(82, 18);
            this.chk_银行设置.TabIndex = 5;
            this.chk_银行设置.Tag = "银行设置";
            this.chk_银行设置.Text = "银行设置";
            this.chk_银行设置.UseVisualStyleBackColor = true;
            // 
            // btn_ClearAllSelectInf
            // 
            this.btn_ClearAllSelectInf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ClearAllSelectInf.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ClearAllSelectInf.Location = new System.Drawing.Point(82, 458);
            this.btn_ClearAllSelectInf.Name = "btn_ClearAllSelectInf";
            this.btn_ClearAllSelectInf.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearAllSelectInf.TabIndex = 2;
            this.btn_ClearAllSelectInf.Text = "取消全选";
            this.btn_ClearAllSelectInf.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_SelectAllInf
            // 
            this.btn_SelectAllInf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SelectAllInf.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_SelectAllInf.Location = new System.Drawing.Point(3, 458);
            this.btn_SelectAllInf.Name = "btn_SelectAllInf";
            this.btn_SelectAllInf.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectAllInf.TabIndex = 1;
            this.btn_SelectAllInf.Text = "全选";
            this.btn_SelectAllInf.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // chk_顾客类型
            // 
            this.chk_顾客类型.AutoSize = true;
            this.chk_顾客类型.Location = new System.Drawing.Point(16, 187);
            this.chk_顾客类型.Name = "chk_顾客类型";
            this.chk_顾客类型.Size = new System.Drawing.Size(82, 18);
            this.chk_顾客类型.TabIndex = 0;
            this.chk_顾客类型.Tag = "顾客类型(NEW)";
            this.chk_顾客类型.Text = "顾客类型(NEW)";
            this.chk_顾客类型.UseVisualStyleBackColor = true;
            // 
            // chk_积分设置
            // 
            this.chk_积分设置.AutoSize = true;
            this.chk_积分设置.Location = new System.Drawing.Point(16, 211);
            this.chk_积分设置.Name = "chk_积分设置";
            this.chk_积分设置.Size = new System.Drawing.Size(82, 18);
            this.chk_积分设置.TabIndex = 0;
            this.chk_积分设置.Tag = "积分设置";
            this.chk_积分设置.Text = "积分设置";
            this.chk_积分设置.UseVisualStyleBackColor = true;
            // 
            // chk_经营分类
            // 
            this.chk_经营分类.AutoSize = true;
            this.chk_经营分类.Location = new System.Drawing.Point(16, 163);
            this.chk_经营分类.Name = "chk_经营分类";
            this.chk_经营分类.Size = new System.Drawing.Size(82, 18);
            this.chk_经营分类.TabIndex = 5;
            this.chk_经营分类.Tag = "经营分类";
            this.chk_经营分类.Text = "经营分类";
            this.chk_经营分类.UseVisualStyleBackColor = true;
            // 
            // chk_部门资料
            // 
            this.chk_部门资料.AutoSize = true;
            this.chk_部门资料.Location = new System.Drawing.Point(16, 320);
            this.chk_部门资料.Name = "chk_部门资料";
            this.chk_部门资料.Size = new System.Drawing.Size(152, 18);
            this.chk_部门资料.TabIndex = 0;
            this.chk_部门资料.Tag = "部门资料_部门资料明细_部门出入库记录_部门出入库记录明细_员工_员工积分设置";
            this.chk_部门资料.Text = "部门资料(随部门删除)";
            this.chk_部门资料.UseVisualStyleBackColor = true;
            // 
            // chk_基本资料
            // 
            this.chk_基本资料.AutoSize = true;
            this.chk_基本资料.Location = new System.Drawing.Point(16, 259);
            this.chk_基本资料.Name = "chk_基本资料";
            this.chk_基本资料.Size = new System.Drawing.Size(82, 18);
            this.chk_基本资料.TabIndex = 0;
            this.chk_基本资料.Tag = "基本资料";
            this.chk_基本资料.Text = "基本资料";
            this.chk_基本资料.UseVisualStyleBackColor = true;
            // 
            // chk_供应商
            // 
            this.chk_供应商.AutoSize = true;
            this.chk_供应商.Location = new System.Drawing.Point(16, 34);
            this.chk_供应商.Name = "chk_供应商";
            this.chk_供应商.Size = new System.Drawing.Size(68, 18);
            this.chk_供应商.TabIndex = 0;
            this.chk_供应商.Tag = "供应商";
            this.chk_供应商.Text = "供应商";
            this.chk_供应商.UseVisualStyleBackColor = true;
            // 
            // chk_员工
            // 
            this.chk_员工.AutoSize = true;
            this.chk_员工.Location = new System.Drawing.Point(16, 58);
            this.chk_员工.Name = "chk_员工";
            this.chk_员工.Size = new System.Drawing.Size(54, 18);
            this.chk_员工.TabIndex = 0;
            this.chk_员工.Tag = "员工";
            this.chk_员工.Text = "员工";
            this.chk_员工.UseVisualStyleBackColor = true;
            // 
            // chk_商品分类
            // 
            this.chk_商品分类.AutoSize = true;
            this.chk_商品分类.Location = new System.Drawing.Point(16, 139);
            this.chk_商品分类.Name = "chk_商品分类";
            this.chk_商品分类.Size = new System.Drawing.Size(82, 18);
            this.chk_商品分类.TabIndex = 0;
            this.chk_商品分类.Tag = "商品分类";
            this.chk_商品分类.Text = "商品分类";
            this.chk_商品分类.UseVisualStyleBackColor = true;
            // 
            // chk_仓库
            // 
            this.chk_仓库.AutoSize = true;
            this.chk_仓库.Location = new System.Drawing.Point(16, 115);
            this.chk_仓库.Name = "chk_仓库";
            this.chk_仓库.Size = new System.Drawing.Size(54, 18);
            this.chk_仓库.TabIndex = 0;
            this.chk_仓库.Tag = "仓库";
            this.chk_仓库.Text = "仓库";
            this.chk_仓库.UseVisualStyleBackColor = true;
            // 
            // chk_商品
            // 
            this.chk_商品.AutoSize = true;
            this.chk_商品.Location = new System.Drawing.Point(16, 82);
            this.chk_商品.Name = "chk_商品";
            this.chk_商品.Size = new System.Drawing.Size(110, 18);
            this.chk_商品.TabIndex = 0;
            this.chk_商品.Tag = "商品_商品历史价";
            this.chk_商品.Text = "商品(随分类删除)";
            this.chk_商品.UseVisualStyleBackColor = true;
            // 
            // chk_积分兑现记录
            // 
            this.chk_积分兑现记录.AutoSize = true;
            this.chk_积分兑现记录.Location = new System.Drawing.Point(17, 162);
            this.chk_积分兑现记录.Name = "chk_积分兑现记录";
            this.chk_积分兑现记录.Size = new System.Drawing.Size(96, 16);
            this.chk_积分兑现记录.TabIndex = 0;
            this.chk_积分兑现记录.Tag = "积分兑现记录";
            this.chk_积分兑现记录.Text = "积分兑现记录";
            this.chk_积分兑现记录.UseVisualStyleBackColor = true;
            // 
            // chk_商品历史价
            // 
            this.chk_商品历史价.AutoSize = true;
            this.chk_商品历史价.Location = new System.Drawing.Point(17, 186);
            this.chk_商品历史价.Name = "chk_商品历史价";
            this.chk_商品历史价.Size = new System.Drawing.Size(84, 16);
            this.chk_商品历史价.TabIndex = 0;
            this.chk_商品历史价.Tag = "商品历史价";
            this.chk_商品历史价.Text = "商品历史价";
            this.chk_商品历史价.UseVisualStyleBackColor = true;
            // 
            // chk_费用记录
            // 
            this.chk_费用记录.AutoSize = true;
            this.chk_费用记录.Location = new System.Drawing.Point(14, 34);
            this.chk_费用记录.Name = "chk_费用记录";
            this.chk_费用记录.Size = new System.Drawing.Size(72, 16);
            this.chk_费用记录.TabIndex = 0;
            this.chk_费用记录.Tag = "费用记录";
            this.chk_费用记录.Text = "费用记录";
            this.chk_费用记录.UseVisualStyleBackColor = true;
            // 
            // group_Rec
            // 
            this.group_Rec.CanvasColor = System.Drawing.SystemColors.Control;
            this.group_Rec.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.group_Rec.Controls.Add(this.chk_出货单);
            this.group_Rec.Controls.Add(this.chk_网店订单);
            this.group_Rec.Controls.Add(this.chk_取消订单);
            this.group_Rec.Controls.Add(this.btn_ClearAllSelectedMed);
            this.group_Rec.Controls.Add(this.btn_SelectAllMed);
            this.group_Rec.Controls.Add(this.chk_盘点_盘点批次_盘点明细);
            this.group_Rec.Controls.Add(this.chk_库存);
            this.group_Rec.Controls.Add(this.chk_转换票_转换帐);
            this.group_Rec.Controls.Add(this.chk_忙状态);
            this.group_Rec.Controls.Add(this.chk_调价记录);
            this.group_Rec.Controls.Add(this.chk_调库票_调库帐);
            this.group_Rec.Controls.Add(this.chk_积分兑现记录);
            this.group_Rec.Controls.Add(this.chk_销售票_销售帐);
            this.group_Rec.Controls.Add(this.chk_部门出入库记录);
            this.group_Rec.Controls.Add(this.chk_入库票_入库帐);
            this.group_Rec.Controls.Add(this.chk_商品历史价);
            this.group_Rec.Location = new System.Drawing.Point(191, 3);
            this.group_Rec.Name = "group_Rec";
            this.group_Rec.Size = new System.Drawing.Size(215, 432);
            // 
            // 
            // 
            this.group_Rec.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.group_Rec.Style.BackColorGradientAngle = 90;
            this.group_Rec.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.group_Rec.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Rec.Style.BorderBottomWidth = 1;
            this.group_Rec.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.group_Rec.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Rec.Style.BorderLeftWidth = 1;
            this.group_Rec.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Rec.Style.BorderRightWidth = 1;
            this.group_Rec.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Rec.Style.BorderTopWidth = 1;
            this.group_Rec.Style.Class = "";
            this.group_Rec.Style.CornerDiameter = 4;
            this.group_Rec.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.group_Rec.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.group_Rec.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.group_Rec.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.group_Rec.StyleMouseDown.Class = "";
            this.group_Rec.StyleMouseOver.Class = "";
            this.group_Rec.TabIndex = 2;
            this.group_Rec.Text = "单据选项组";
            // 
            // chk_出货单
            // 
            this.chk_出货单.AutoSize = true;
            this.chk_出货单.Location = new System.Drawing.Point(17, 326);
            this.chk_出货单.Name = "chk_出货单";
            this.chk_出货单.Size = new System.Drawing.Size(60, 16);
            this.chk_出货单.TabIndex = 6;
            this.chk_出货单.Tag = "出货单";
            this.chk_出货单.Text = "出货单";
            this.chk_出货单.UseVisualStyleBackColor = true;
            // 
            // chk_网店订单
            // 
            this.chk_网店订单.AutoSize = true;
            this.chk_网店订单.Location = new System.Drawing.Point(17, 302);
            this.chk_网店订单.Name = "chk_网店订单";
            this.chk_网店订单.Size = new System.Drawing.Size(72, 16);
            this.chk_网店订单.TabIndex = 5;
            this.chk_网店订单.Tag = "网店订单";
            this.chk_网店订单.Text = "网店订单";
            this.chk_网店订单.UseVisualStyleBackColor = true;
            // 
            // chk_取消订单
            // 
            this.chk_取消订单.AutoSize = true;
            this.chk_取消订单.Location = new System.Drawing.Point(17, 350);
            this.chk_取消订单.Name = "chk_取消订单";
            this.chk_取消订单.Size = new System.Drawing.Size(72, 16);
            this.chk_取消订单.TabIndex = 4;
            this.chk_取消订单.Tag = "取消订单";
            this.chk_取消订单.Text = "取消订单";
            this.chk_取消订单.UseVisualStyleBackColor = true;
            // 
            // btn_ClearAllSelectedMed
            // 
            this.btn_ClearAllSelectedMed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ClearAllSelectedMed.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ClearAllSelectedMed.Location = new System.Drawing.Point(90, 373);
            this.btn_ClearAllSelectedMed.Name = "btn_ClearAllSelectedMed";
            this.btn_ClearAllSelectedMed.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearAllSelectedMed.TabIndex = 3;
            this.btn_ClearAllSelectedMed.Text = "取消全选";
            this.btn_ClearAllSelectedMed.Visible = false;
            this.btn_ClearAllSelectedMed.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_SelectAllMed
            // 
            this.btn_SelectAllMed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SelectAllMed.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_SelectAllMed.Location = new System.Drawing.Point(9, 373);
            this.btn_SelectAllMed.Name = "btn_SelectAllMed";
            this.btn_SelectAllMed.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectAllMed.TabIndex = 2;
            this.btn_SelectAllMed.Text = "全选";
            this.btn_SelectAllMed.Visible = false;
            this.btn_SelectAllMed.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // chk_盘点_盘点批次_盘点明细
            // 
            this.chk_盘点_盘点批次_盘点明细.AutoSize = true;
            this.chk_盘点_盘点批次_盘点明细.Location = new System.Drawing.Point(17, 138);
            this.chk_盘点_盘点批次_盘点明细.Name = "chk_盘点_盘点批次_盘点明细";
            this.chk_盘点_盘点批次_盘点明细.Size = new System.Drawing.Size(72, 16);
            this.chk_盘点_盘点批次_盘点明细.TabIndex = 1;
            this.chk_盘点_盘点批次_盘点明细.Tag = "";
            this.chk_盘点_盘点批次_盘点明细.Text = "盘点记录";
            this.chk_盘点_盘点批次_盘点明细.UseVisualStyleBackColor = true;
            // 
            // chk_库存
            // 
            this.chk_库存.AutoSize = true;
            this.chk_库存.Location = new System.Drawing.Point(17, 10);
            this.chk_库存.Name = "chk_库存";
            this.chk_库存.Size = new System.Drawing.Size(108, 16);
            this.chk_库存.TabIndex = 0;
            this.chk_库存.Tag = "";
            this.chk_库存.Text = "库存(随商品删除)";
            this.chk_库存.UseVisualStyleBackColor = true;
            // 
            // chk_转换票_转换帐
            // 
            this.chk_转换票_转换帐.AutoSize = true;
            this.chk_转换票_转换帐.Location = new System.Drawing.Point(17, 114);
            this.chk_转换票_转换帐.Name = "chk_转换票_转换帐";
            this.chk_转换票_转换帐.Size = new System.Drawing.Size(96, 16);
            this.chk_转换票_转换帐.TabIndex = 0;
            this.chk_转换票_转换帐.Tag = "";
            this.chk_转换票_转换帐.Text = "转换票_转换帐(NEW)";
            this.chk_转换票_转换帐.UseVisualStyleBackColor = true;
            // 
            // chk_忙状态
            // 
            this.chk_忙状态.AutoSize = true;
            this.chk_忙状态.Location = new System.Drawing.Point(17, 242);
            this.chk_忙状态.Name = "chk_忙状态";
            this.chk_忙状态.Size = new System.Drawing.Size(60, 16);
            this.chk_忙状态.TabIndex = 0;
            this.chk_忙状态.Tag = "忙状态";
            this.chk_忙状态.Text = "忙状态";
            this.chk_忙状态.UseVisualStyleBackColor = true;
            // 
            // chk_调价记录
            // 
            this.chk_调价记录.AutoSize = true;
            this.chk_调价记录.Location = new System.Drawing.Point(17, 218);
            this.chk_调价记录.Name = "chk_调价记录";
            this.chk_调价记录.Size = new System.Drawing.Size(72, 16);
            this.chk_调价记录.TabIndex = 0;
            this.chk_调价记录.Tag = "调价记录";
            this.chk_调价记录.Text = "调价记录";
            this.chk_调价记录.UseVisualStyleBackColor = true;
            // 
            // chk_调库票_调库帐
            // 
            this.chk_调库票_调库帐.AutoSize = true;
            this.chk_调库票_调库帐.Location = new System.Drawing.Point(17, 90);
            this.chk_调库票_调库帐.Name = "chk_调库票_调库帐";
            this.chk_调库票_调库帐.Size = new System.Drawing.Size(72, 16);
            this.chk_调库票_调库帐.TabIndex = 0;
            this.chk_调库票_调库帐.Tag = "调库明细";
            this.chk_调库票_调库帐.Text = "调库票_调库帐(NEW)";
            this.chk_调库票_调库帐.UseVisualStyleBackColor = true;
            // 
            // chk_销售票_销售帐
            // 
            this.chk_销售票_销售帐.AutoSize = true;
            this.chk_销售票_销售帐.Location = new System.Drawing.Point(17, 58);
            this.chk_销售票_销售帐.Name = "chk_销售票_销售帐";
            this.chk_销售票_销售帐.Size = new System.Drawing.Size(144, 16);
            this.chk_销售票_销售帐.TabIndex = 0;
            this.chk_销售票_销售帐.Tag = "顾客票_顾客帐";
            this.chk_销售票_销售帐.Text = "销售票(随客户删除)";
            this.chk_销售票_销售帐.UseVisualStyleBackColor = true;
            // 
            // chk_部门出入库记录
            // 
            this.chk_部门出入库记录.AutoSize = true;
            this.chk_部门出入库记录.Location = new System.Drawing.Point(17, 266);
            this.chk_部门出入库记录.Name = "chk_部门出入库记录";
            this.chk_部门出入库记录.Size = new System.Drawing.Size(168, 16);
            this.chk_部门出入库记录.TabIndex = 0;
            this.chk_部门出入库记录.Tag = "部门出入库记录_部门出入库记录明细";
            this.chk_部门出入库记录.Text = "部门出入库记录(随部门删除)";
            this.chk_部门出入库记录.UseVisualStyleBackColor = true;
            // 
            // chk_入库票_入库帐
            // 
            this.chk_入库票_入库帐.AutoSize = true;
            this.chk_入库票_入库帐.Location = new System.Drawing.Point(17, 34);
            this.chk_入库票_入库帐.Name = "chk_入库票_入库帐";
            this.chk_入库票_入库帐.Size = new System.Drawing.Size(144, 16);
            this.chk_入库票_入库帐.TabIndex = 0;
            this.chk_入库票_入库帐.Tag = "";
            this.chk_入库票_入库帐.Text = "入库票_入库帐";
            this.chk_入库票_入库帐.UseVisualStyleBackColor = true;
            // 
            // chk_交接班记录
            // 
            this.chk_交接班记录.AutoSize = true;
            this.chk_交接班记录.Location = new System.Drawing.Point(14, 10);
            this.chk_交接班记录.Name = "chk_交接班记录";
            this.chk_交接班记录.Size = new System.Drawing.Size(84, 16);
            this.chk_交接班记录.TabIndex = 0;
            this.chk_交接班记录.Tag = "交接班记录";
            this.chk_交接班记录.Text = "交接班记录";
            this.chk_交接班记录.UseVisualStyleBackColor = true;
            // 
            // btn_Delete
            // 
            this.btn_Delete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Delete.Location = new System.Drawing.Point(471, 446);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(144, 39);
            this.btn_Delete.TabIndex = 1;
            this.btn_Delete.Text = "删除/清空";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // group_Finance
            // 
            this.group_Finance.CanvasColor = System.Drawing.SystemColors.Control;
            this.group_Finance.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.group_Finance.Controls.Add(this.label1);
            this.group_Finance.Controls.Add(this.chk_付款记录_付款记录明细);
            this.group_Finance.Controls.Add(this.btn_ClearAllSelectedMoney);
            this.group_Finance.Controls.Add(this.btn_SelectAllMoney);
            this.group_Finance.Controls.Add(this.chk_交接班记录);
            this.group_Finance.Controls.Add(this.chk_费用记录);
            this.group_Finance.Location = new System.Drawing.Point(416, 3);
            this.group_Finance.Name = "group_Finance";
            this.group_Finance.Size = new System.Drawing.Size(199, 296);
            // 
            // 
            // 
            this.group_Finance.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.group_Finance.Style.BackColorGradientAngle = 90;
            this.group_Finance.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.group_Finance.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Finance.Style.BorderBottomWidth = 1;
            this.group_Finance.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.group_Finance.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Finance.Style.BorderLeftWidth = 1;
            this.group_Finance.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Finance.Style.BorderRightWidth = 1;
            this.group_Finance.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.group_Finance.Style.BorderTopWidth = 1;
            this.group_Finance.Style.Class = "";
            this.group_Finance.Style.CornerDiameter = 4;
            this.group_Finance.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.group_Finance.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.group_Finance.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.group_Finance.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.group_Finance.StyleMouseDown.Class = "";
            this.group_Finance.StyleMouseOver.Class = "";
            this.group_Finance.TabIndex = 4;
            this.group_Finance.Text = "财务选项组";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(34, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 28);
            this.label1.TabIndex = 5;
            this.label1.Text = "【提示】灰色项目为关联数据,\r\n并跟着自动清空";
            // 
            // chk_付款记录_付款记录明细
            // 
            this.chk_付款记录_付款记录明细.AutoSize = true;
            this.chk_付款记录_付款记录明细.Location = new System.Drawing.Point(14, 58);
            this.chk_付款记录_付款记录明细.Name = "chk_付款记录_付款记录明细";
            this.chk_付款记录_付款记录明细.Size = new System.Drawing.Size(72, 16);
            this.chk_付款记录_付款记录明细.TabIndex = 4;
            this.chk_付款记录_付款记录明细.Tag = "";
            this.chk_付款记录_付款记录明细.Text = "付款记录";
            this.chk_付款记录_付款记录明细.UseVisualStyleBackColor = true;
            // 
            // btn_ClearAllSelectedMoney
            // 
            this.btn_ClearAllSelectedMoney.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ClearAllSelectedMoney.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ClearAllSelectedMoney.Location = new System.Drawing.Point(95, 240);
            this.btn_ClearAllSelectedMoney.Name = "btn_ClearAllSelectedMoney";
            this.btn_ClearAllSelectedMoney.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearAllSelectedMoney.TabIndex = 3;
            this.btn_ClearAllSelectedMoney.Text = "取消全选";
            this.btn_ClearAllSelectedMoney.Visible = false;
            this.btn_ClearAllSelectedMoney.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_SelectAllMoney
            // 
            this.btn_SelectAllMoney.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SelectAllMoney.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_SelectAllMoney.Location = new System.Drawing.Point(14, 240);
            this.btn_SelectAllMoney.Name = "btn_SelectAllMoney";
            this.btn_SelectAllMoney.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectAllMoney.TabIndex = 2;
            this.btn_SelectAllMoney.Text = "全选";
            this.btn_SelectAllMoney.Visible = false;
            this.btn_SelectAllMoney.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(194, 505);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(427, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "";
            // 
            // btn_积分清零
            // 
            this.btn_积分清零.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_积分清零.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_积分清零.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_积分清零.Location = new System.Drawing.Point(189, 465);
            this.btn_积分清零.Name = "btn_积分清零";
            this.btn_积分清零.Size = new System.Drawing.Size(130, 22);
            this.btn_积分清零.TabIndex = 6;
            this.btn_积分清零.Text = "积分/消费金 清零";
            this.btn_积分清零.Click += new System.EventHandler(this.btn_积分清零_Click);
            // 
            // FrmD_ClearDB
            // 
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(631, 572);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmD_ClearDB";
            this.Text = "账套数据管理";
            this.Load += new System.EventHandler(this.FrmD_ClearDB_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.group_Doc.ResumeLayout(false);
            this.group_Doc.PerformLayout();
            this.group_Rec.ResumeLayout(false);
            this.group_Rec.PerformLayout();
            this.group_Finance.ResumeLayout(false);
            this.group_Finance.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
