/*
 * Reloads shared lookup data on request: each category name found in the passed text (仓库, 小资料, 员工,
 * 付款方式, 顾客类型) triggers a fresh query. The first four results replace static DataSets on
 * MyComboBox, while customer types stay in this class's static field, which Get_顾客类型 searches by
 * ID.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace Common
{
    public static class ComRefresh_小资料仓库
    {
        //---------------------------
        public static Parameters.os_CustomerType _os_顾客类型;
        //---------------------------------------------------------
        public static void Refresh_小资料仓库员工(string str_信息)
        {
            //---------------------仓库---------------------------------
            if (str_信息.Contains("仓库"))
            {
                MyComboBox._ds_仓库 = new Parameters.db_Lib().SelectByCond("Card_Print=true") as DataSet;
            }
            //---------------------小资料---------------------------------
            if (str_信息.Contains("小资料"))
            {
                MyComboBox._ds_小资料 = new Parameters.db_doc_small_items().SelectAll() as DataSet;
            }
            //-----------------------------------------------------------
            if (str_信息.Contains("员工"))
            {
                MyComboBox._ds_员工 = new Parameters.db_Employee().SelectAll() as DataSet;
            }
            //---------------------付款方式---------------------------------
            if (str_信息.Contains("付款方式"))
            {
                MyComboBox._ds_付款方式 = new Parameters.db_Finance_ZiChan().SelectByCond("XiaoKeXianJin=true") as DataSet;
            }
            //-----------------------------------------------------------
            if (str_信息.Contains("顾客类型"))
            {
                // Until a call containing "顾客类型" has run, this field stays null.
                _os_顾客类型 = Parameters.biz_CustomerType. QueryAll ();
            }
        }
        //---------------------------------------------------------
        public static Parameters.o_CustomerType Get_顾客类型(int int_顾客类型ID)
        {
            // Scans linearly and returns the first entry whose ID matches, or null when nothing
            // matches or types were never loaded.
            Parameters.o_CustomerType os_CustomerType_obj = null;
            if (_os_顾客类型 != null)
            {
                for (int i = 0; i < _os_顾客类型.objs.Length; i++)
                {
                    if (_os_顾客类型.objs[i].顾客类型ID == int_顾客类型ID)
                    {
                        os_CustomerType_obj = _os_顾客类型.objs[i];
                        break;
                    }
                }
            }
            return os_CustomerType_obj;
        }
        //---------------------------------------------------------
    }
}
