// Members the customer import's pieces call that no file defines: its customer-tree accessors (called under
// obfuscated names by AutoSet_顾客分类), the empty-row filter of the sheet, and the import itself (its button had
// no handler): each checked grid row becomes a customer, saved together by ZiLiao.顾客.Load_顾客信息, with the
// field setters of Frm_LoadExcel_____.15.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料
    {
        /// <summary>
        /// These accessors only forward: the full customer-tree query, and a node's 名称, 分类ID and
        /// 分类编号, the last returned as string and the others as object.
        /// </summary>
        private static object L6TPo6LEgndtvN6qH7P() { return biz_CustomerTree.QueryAll(); }
        private static object t1TRwYLG4nVSYGJCfnZ(o_CustomerTree tree) { return tree.名称; }
        private static object KRH92VLpNl9sMMZy75R(o_CustomerTree tree) { return tree.分类ID; }
        private static string WPSN1TLFyNsx7p3pdFJ(o_CustomerTree tree) { return tree.分类编号; }
        /// <summary>
        /// Plain string ==, which compares ordinally and accepts null: two nulls are equal, while
        /// null and "" are not.
        /// </summary>
        private static bool ECtkc7lzOtM0XbZuW0A(string left, string right) { return left == right; }

        /// <summary>The sheet's rows that hold at least one value; null stays null.</summary>
        private static DataTable DeleteEmptyRows(DataTable dt)
        {
            if (dt == null)
                return null;
            // Clone copies only the columns, so rows are added back one by one; a table with no
            // rows gives an empty table with the same schema.
            DataTable result = dt.Clone();
            foreach (DataRow dr in dt.Rows)
                foreach (object value in dr.ItemArray)
                    if (Convert.ToString(value).Trim() != "")
                    {
                        result.ImportRow(dr);
                        // Stop at the first non-empty cell so the row is imported only once.
                        break;
                    }
            return result;
        }

        private static string CellText(DataGridViewRow row, string column)
        {
            // A null cell value gives "", and the trim makes " 是 " compare equal to "是" in the
            // import below.
            return Convert.ToString(row.Cells[column].Value).Trim();
        }

        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            // Neither source is loaded, so return without a message.
            if (_ds == null && _dt_XmlDataTable == null)
                return;
            // dgv_Main has AllowUserToAddRows off, so Rows.Count is the number of data rows and
            // the loop below never meets a blank new row.
            if (dgv_Main.Rows.Count < 1)
            {
                MessageBox.Show("没有可导入的数据！");
                return;
            }
            if (!Check_条码唯一性及名称重复())
                return;
            // The progress window appears only above 100 rows. It is passed by ref to Load_顾客信息,
            // then closed and cleared afterwards.
            if (dgv_Main.Rows.Count > 100)
            {
                _frm_进度条 = new Frm_进度条();
                _frm_进度条.Show();
                _frm_进度条.Refresh();
            }
            List<o_Customer> list = new List<o_Customer>();
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                o_Customer o = new o_Customer();
                SetCustomerName(o, CellText(row, "顾客名称"));
                SetCustomerRegion(o, CellText(row, "所属区域"));
                // Only the exact text 是 gives 1; 否, a blank or any other text gives 0.
                SetCustomerAllowDebt(o, CellText(row, "是否允许欠款") == "是" ? 1 : 0);
                SetCustomerIsMember(o, CellText(row, "是否正式会员") == "是" ? 1 : 0);
                SetCustomerDisabled(o, CellText(row, "已停用") == "是" ? 1 : 0);
                // A blank birthday leaves the field unset. A non-blank one goes through
                // Convert.ToDateTime, which throws FormatException for text it cannot parse.
                if (CellText(row, "生日") != "")
                    SetCustomerBirthday(o, Convert.ToDateTime(CellText(row, "生日")));
                // A blank opening date becomes the moment of import.
                SetCustomerOpenDate(o, CellText(row, "开户日期") != "" ? Convert.ToDateTime(CellText(row, "开户日期")) : DateTime.Now);
                SetCustomerBarcode(o, CellText(row, "条码"));
                SetCustomerIdNumber(o, CellText(row, "证件号码"));
                o.拼音码 = CellText(row, "拼音码") != "" ? CellText(row, "拼音码") : My_数据转换.ShuRuMa(o.顾客名称).ToUpper();
                o.选定价格 = CellText(row, "选定价格");
                o.积分 = DataType.decimal_from_obj(row.Cells["积分"].Value);
                // One cell fills three fields: 期初应收额, 期初欠款额 and 应收额 all get the same decimal. The
                // next statement does the same for the two prepaid fields.
                o.期初应收额 = o.期初欠款额 = o.应收额 = DataType.decimal_from_obj(row.Cells["期初应收额"].Value);
                o.期初预收额 = o.预收款 = DataType.decimal_from_obj(row.Cells["期初预收额"].Value);
                o.联系电话 = CellText(row, "联系电话");
                o.联系方式2 = CellText(row, "联系电话2");
                o.顾客地址 = CellText(row, "顾客地址");
                o.联系人 = CellText(row, "联系人");
                o.传真号 = CellText(row, "传真");
                o.Email = CellText(row, "Email");
                o.QQ = CellText(row, "QQ");
                o.顾客备注 = CellText(row, "顾客备注");
                o.分类编号 = CellText(row, "分类编号");
                string type = CellText(row, "顾客类型");
                if (type != "")
                {
                    // Single quotes are doubled inside the filter text, so a type A'B gives
                    // 类型名称='A''B'.
                    string cond = "类型名称='" + type.Replace("'", "''") + "'";
                    o_CustomerType oType = biz_CustomerType.Query_oByCond(cond);
                    // An unknown type is created only when the box is ticked, with 折扣 10, and is
                    // then read back to get its new ID. If it is still not found, or the box is
                    // unticked, 顾客类型ID stays unset.
                    if (oType == null && chk_自动添加顾客类型.Checked)
                    {
                        o_CustomerType added = new o_CustomerType();
                        added.类型名称 = type;
                        added.折扣 = 10;
                        biz_CustomerType.保存顾客类型(added);
                        oType = biz_CustomerType.Query_oByCond(cond);
                    }
                    if (oType != null)
                        o.顾客类型ID = oType.顾客类型ID;
                }
                if (CellText(row, "默认业务员") != "")
                {
                    // The salesman is matched by 姓名; no match leaves 默认业务员ID unset.
                    o_Employee employee = biz_Employee.Query_oByCond(" where 姓名='" + CellText(row, "默认业务员").Replace("'", "''") + "'");
                    if (employee != null)
                        o.默认业务员ID = employee.员工ID;
                }
                list.Add(o);
            }

            // All customers are saved in one call. An empty return means success; any other text
            // is the error shown below.
            string ys = Parameters.ZiLiao.顾客.Load_顾客信息(list, ref _frm_进度条);
            if (_frm_进度条 != null)
            {
                _frm_进度条.Close();
                _frm_进度条 = null;
            }
            if (ys != "")
            {
                MessageBox.Show(ys);
                // On failure the message is shown and the result becomes Cancel. Only the success
                // path calls Close.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            MessageBox.Show("导入成功！");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
