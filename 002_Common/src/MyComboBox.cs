// Common's drop-down (used by every part as Common.MyComboBox; nothing defined it). By ContentType it lists the
// warehouses, the small items of the category named by option, or the employees, from the lists that
// ComRefresh_小资料仓库 keeps; entries are bound as Text/Value rows, so DisplayMember "Text" shows them and
// SelectedValue gives the ID. Enter moves to the next control as in Frame.TextNumBox (Up/Down keep
// choosing entries; allowUp/allowDown are kept for the designers).
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace Common
{
    public class MyComboBox : ComboBoxEx
    {
        public static DataSet _ds_仓库;
        public static DataSet _ds_小资料;
        public static DataSet _ds_员工;
        public static DataSet _ds_付款方式;

        EnumContentType _ContentType = EnumContentType.none;
        string _option = "";
        bool _Add_Space;

        public bool allowEnter = true;
        public bool allowDown = true;
        public bool allowUp = true;
        public bool AlwaysEditState;

        public MyComboBox()
        {
            this.KeyDown += new KeyEventHandler(MyComboBox_KeyDown);
        }

        public EnumContentType ContentType
        {
            get { return _ContentType; }
            set { _ContentType = value; Refresh_Items(); }
        }

        /// <summary>Small-item category listed when ContentType is SmallDoc.</summary>
        public string option
        {
            get { return _option; }
            set { _option = value ?? ""; Refresh_Items(); }
        }

        /// <summary>Puts an empty entry first.</summary>
        public bool Add_Space
        {
            get { return _Add_Space; }
            set { _Add_Space = value; Refresh_Items(); }
        }

        /// <summary>Locks (false) or unlocks (true) typing into the box.</summary>
        public void SetBaseValue(bool value)
        {
            AlwaysEditState = value;
            TabStop = value;
        }

        /// <summary>Reloads the entries from the list its ContentType names.</summary>
        public void Refresh_Items()
        {
            string table = null, text = null, value = null, filter = "";
            if (_ContentType == EnumContentType.Libs)
            {
                if (_ds_仓库 == null) ComRefresh_小资料仓库.Refresh_小资料仓库员工("仓库");
                table = "仓库"; text = "仓库名称"; value = "仓库ID";
            }
            else if (_ContentType == EnumContentType.SmallDoc)
            {
                if (_ds_小资料 == null) ComRefresh_小资料仓库.Refresh_小资料仓库员工("小资料");
                table = "小资料"; text = "名称"; value = "MainID"; filter = "类别 = '" + _option.Replace("'", "''") + "'";
            }
            else if (_ContentType == EnumContentType.职员)
            {
                if (_ds_员工 == null) ComRefresh_小资料仓库.Refresh_小资料仓库员工("员工");
                table = "员工"; text = "姓名"; value = "员工ID";
            }
            if (table == null)
                return;
            DataSet ds = table == "仓库" ? _ds_仓库 : table == "小资料" ? _ds_小资料 : _ds_员工;

            DataTable items = new DataTable();
            items.Columns.Add("Text", typeof(string));
            items.Columns.Add("Value", typeof(object));
            if (_Add_Space)
                items.Rows.Add("", 0);
            if (ds != null && ds.Tables.Count > 0)
                foreach (DataRow dr in ds.Tables[0].Select(filter))
                    items.Rows.Add(dr[text].ToString(), dr[value]);
            DisplayMember = "Text";
            ValueMember = "Value";
            DataSource = items;
        }

        private void MyComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || !allowEnter || Parent == null)
                return;
            Control c = Parent.GetNextControl(this, true);
            if (c != null && c.TabStop)
            {
                c.Select();
                e.Handled = true;
            }
        }
    }
}
