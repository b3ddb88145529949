/*
 * Fills two checked lists with business categories from the finance database, sending rows whose
 * 收支类型 is "收入" to the income list and all others to the expense list, and pre-checks every item
 * whose name appears in the comma-separated _ColumnNames. The caller must set _ColumnNames before
 * Load runs, because isSelect splits it. On closing, the form rewrites _ColumnNames from the
 * checked items of both lists.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Query
{
    public partial class FrmD_选择经营分类 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Comma-separated names, read on Load to pre-check items and overwritten on closing.
        /// </summary>
        public string _ColumnNames;
        public FrmD_选择经营分类()
        {
            InitializeComponent();
            // Each list starts with its type name as its first item, so the whole type can be
            // checked like a category.
            chk_经营分类_收入.Items.Clear();
            chk_经营分类_收入.Items.Add("收入");
            chk_经营分类_支出.Items.Add("支出");
        }

        private void FrmD_选择经营分类_Load(object sender, EventArgs e)
        {
            Parameters.db_Finance_JingYing ds = new Parameters.db_Finance_JingYing();
            DataSet _tm = ds.SelectAll();
            if (_tm == null)
            {
                return;
            }

            string a;
            string type;

            for (int i = 0; i < _tm.Tables[0].Rows.Count; i++)
            {
                type = _tm.Tables[0].Rows[i]["收支类型"].ToString();
                a = _tm.Tables[0].Rows[i]["经营类型"].ToString();
                if (type == "收入")
                {
                    chk_经营分类_收入.Items.Add(a);
                    if (isSelect(a))
                    {
                        // IndexOf returns the first match, so if a name repeats, only its first
                        // entry is checked.
                        chk_经营分类_收入.SetItemChecked(chk_经营分类_收入.Items.IndexOf(a), true);
                    }
                }
                else
                {
                    chk_经营分类_支出.Items.Add(a);
                    if (isSelect(a))
                    {
                        chk_经营分类_支出.SetItemChecked(chk_经营分类_支出.Items.IndexOf(a), true);
                    }
                }
            }

            if (isSelect("收入"))
            {
                chk_经营分类_收入.SetItemChecked(chk_经营分类_收入.Items.IndexOf("收入"), true);
            }
            if (isSelect("支出"))
            {
                chk_经营分类_支出.SetItemChecked(chk_经营分类_支出.Items.IndexOf("支出"), true);
            }

        }

        /// <summary>
        /// 是否在被选中的列表中
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool isSelect(string name)
        {
            // Matches whole pieces exactly with no trimming, so "A, B" matches "A" but not "B".
            string[] str = _ColumnNames.Split(',');
            foreach (string column in str)
            {
                if (column == name)
                {
                    return true;
                }
            }
            return false;
        }
        int i, o;

        private void FrmD_选择经营分类_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every name gets a leading comma, e.g. checked 收入 and X give ",收入,X"; isSelect's
            // empty first piece matches nothing.
            _ColumnNames = "";
            i = 0;
            o = 0;
            for (i = 0; i < chk_经营分类_收入.CheckedItems.Count; i++)
            {
                _ColumnNames += "," + chk_经营分类_收入.CheckedItems[i].ToString();
            }
            for (o = 0; o < chk_经营分类_支出.CheckedItems.Count; o++)
            {
                _ColumnNames += "," + chk_经营分类_支出.CheckedItems[o].ToString();
            }
        }
    }
}
