/*
 * Static helpers wrap db_CustomerType calls for customer types. Each write method creates a fresh
 * db_CustomerType and passes back its bool result. Each query casts a select result to DataSet,
 * maps it through os_CustomerType.Mapping and returns null when mapping reports failure; the
 * single-object queries return objs[0], the first mapped element. 保存顾客类型 and 删除顾客类型 build on
 * these: they check input and related records first and report problems as a message string, with
 * an empty string when nothing is wrong.
 */
using System;
using System.Data;

namespace Parameters
{
	public class biz_CustomerType
	{
		public biz_CustomerType()
		{
		}

		/// <summary>
		/// 仅用于添加没有自动编号的数据
		/// </summary>
		static public bool Add(o_CustomerType obj1)
		{
			//新增
			db_CustomerType db_obj1=new db_CustomerType();
			if( db_obj1.Insert(obj1) )
				return true;
			else
				return false;
		}

		static public bool Modify(o_CustomerType obj1)
		{
			//修改
			db_CustomerType db_obj1=new db_CustomerType();
			if( db_obj1.Update(obj1) )
				return true;
			else
				return false;
		}

		/// <summary>
		///  删除
		/// </summary>
		/// <returns>返回是否删除成功</returns>
		static public bool Delete(string str_顾客类型ID)
		{
			//删除
			db_CustomerType db_obj1=new db_CustomerType();
			if( db_obj1.Delete(str_顾客类型ID) )	//注意此处
				return true;
			else
				return false;
		}

		static public os_CustomerType QueryAll()
		{
			db_CustomerType db_obj1;
			DataSet temp_ds;
			os_CustomerType temp_os;
			bool flag;
			//首先查询，返回DataSet
			db_obj1=new db_CustomerType();
			temp_ds=(DataSet)db_obj1.SelectAll();
			//其次，将DataSet转换为List并返回
			temp_os=new os_CustomerType();
			flag=temp_os.Mapping(temp_ds);
			if( flag==true )
				return temp_os;
			else
				return null;
		}

		static public o_CustomerType Query_oByID(string str_顾客类型ID)
		{
			db_CustomerType db_obj1;
			DataSet temp_ds;
			os_CustomerType temp_os;
			bool flag;
			//首先查询，返回DataSet
			db_obj1=new db_CustomerType();
			temp_ds=(DataSet)db_obj1.SelectByID(str_顾客类型ID);
			//其次，将DataSet转换为List并返回
			temp_os=new os_CustomerType();
			flag=temp_os.Mapping(temp_ds);
			if( flag==true )
				return temp_os.objs[0];
			else
				return null;
		}

		static public o_CustomerType Query_oByCond(string cond)
		{
			db_CustomerType db_obj1;
			DataSet temp_ds;
			os_CustomerType temp_os;
			bool flag;
			//首先查询，返回DataSet
			db_obj1=new db_CustomerType();
			temp_ds=(DataSet)db_obj1.SelectByCond(cond);
			//其次，将DataSet转换为List并返回
			temp_os=new os_CustomerType();
			flag=temp_os.Mapping(temp_ds);
			// Only the first mapped element is returned, so a condition that matches several rows
			// yields just one of them; 保存顾客类型 uses this as an existence test.
			if( flag==true )
				return temp_os.objs[0];
			else
				return null;
		}

		static public os_CustomerType Query_osByCond(string cond)
		{
			db_CustomerType db_obj1;
			DataSet temp_ds;
			os_CustomerType temp_os;
			bool flag;
			//首先查询，返回DataSet
			db_obj1=new db_CustomerType();
			temp_ds=(DataSet)db_obj1.SelectByCond(cond);
			//其次，将DataSet转换为List并返回
			temp_os=new os_CustomerType();
			flag=temp_os.Mapping(temp_ds);
			if( flag==true )
				return temp_os;
			else
				return null;
		}

		//开始写自定义函数

		static public string 保存顾客类型(o_CustomerType saveCustomerType)
        {
            // A null argument returns an empty string without touching the database.
            if (saveCustomerType == null)
            {
                return "";
            }
            if (string.IsNullOrEmpty(saveCustomerType.类型名称))
            {
                return "类型名称不能为空！";
            }
            // The discount must lie in the range (0, 10]: for example 9.5 passes, while 0 or 10.5
            // returns an error message.
            if (saveCustomerType.折扣 <= 0)
            {
                return "折扣不能小于等于0！";
            }
            if (saveCustomerType.折扣 > 10)
            {
                return "折扣不能大于10！";
            }
            object[] objs = new object[4];
            // Builds a duplicate-name condition. Single quotes in the name are doubled so they
            // stay inside the SQL literal, and the record's own ID is excluded so an edit that
            // keeps its name is not flagged. For the name A'B with ID 5, the condition is
            // 类型名称='A''B' and 顾客类型ID<>5.
            objs[0] = "类型名称='";
            objs[1] = saveCustomerType.类型名称.Replace("'", "''");
            objs[2] = "' and 顾客类型ID<>";
            objs[3] = saveCustomerType.顾客类型ID;
            string strCond = (string)string.Concat(objs);
            if (Query_oByCond(strCond) != null)
            {
                return "类型名称已经存在于其他记录中！";
            }
            // An ID of 0 marks a new record and goes to Add; any other ID updates through Modify.
            if (saveCustomerType.顾客类型ID == 0)
            {
                if (Add(saveCustomerType))
                {
                    return "";
                }
                return "添加顾客类型信息失败！";
            }
            if (Modify(saveCustomerType))
            {
                return "";
            }
            return "修改顾客类型信息失败！";
        }

        static public string 删除顾客类型(int customerTypeID)
        {
            // The type is looked up first so a missing ID gives an error message. Any customer
            // whose 顾客类型ID matches then blocks the delete, and the message quotes the type's own
            // name.
            if (customerTypeID != 0)
            {
                o_CustomerType thisCustomerType=null;
                thisCustomerType = Query_oByID(customerTypeID.ToString());
                if (thisCustomerType == null)
                {
                    return "记录已不存在，删除不成功，内部错误！";
                }
                o_Customer o_customer = biz_Customer.Query_oByCond("顾客类型ID=" + thisCustomerType.顾客类型ID.ToString());
                if (o_customer != null)
                {
                    return "所删类型已经被顾客【" + thisCustomerType.类型名称 + "】使用，无权删除！";
                }
            }
            else
            {
                // An ID of 0 returns this message and nothing is deleted.
                return "字段本记录ID必须为零";
            }
            
            // Delete runs only after both checks pass, and the method returns an empty string
            // whatever Delete reports.
            if (Delete(customerTypeID.ToString()))
            {
                return "";
            }
            return "";
        }
	}
}
