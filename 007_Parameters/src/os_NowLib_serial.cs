/*
 * Turns the first table of a DataSet into an array of o_NowLib_serial records, one per row, each
 * filled by its own Mapping.
 */
using System;
using System.Data;


//以下所有类，命名规则
//1、进行特殊类型转换后的类，使用c 字样打头，（c = common）
//2、查询条件客户端传递的条件类型，使用q字样打头， （q=query）
//3、查询结果集记录类，使用o 字样打头，（o=object）
//4、查询结果集数据集 类（一个集合,包括记录总数和其它属性等)，使用，os字样打头：（os = objects）

namespace Parameters
{
    public class os_NowLib_serial
    {
        public o_NowLib_serial[] objs;
        public bool isValid = false;
        public os_NowLib_serial()
        {
            // Starts as an empty array, so callers can iterate objs before any successful Mapping.
            objs = new o_NowLib_serial[0];


        }

        public bool Mapping(System.Data.DataSet ds)
        {
            // Null, table-less or row-less input returns false without touching objs or isValid,
            // so an earlier result stays in place.
            if (ds == null || ds.Tables.Count == 0)
                return false;

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count < 1)
                return false;

            isValid = true;
            objs = new o_NowLib_serial[dt.Rows.Count] ;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_NowLib_serial();
                objs[i].Mapping(dt.Rows[i]);
            }

            return true;
        }

    } //End of class os_NowLib_serial
} //end of namespace Parameters
