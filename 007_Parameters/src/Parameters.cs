/*
 * Builds file records out of ADO.NET data: os_Files.Mapping takes the first table of a DataSet,
 * creates one o_Files per row and hands each row to o_Files.Mapping. That method copies each
 * column that is present and not DBNull into the matching field, and otherwise keeps the values
 * the constructor set. Column names are fetched by numeric id through GetText. os_Files sets
 * isValid and objs only when the first table has at least one row.
 */
using System;
using System.Data;

namespace Parameters
{
    //文件类

    public class o_Files
    {
        /// <summary>
        /// These defaults (zero, empty strings, null 数据) are what a fresh object keeps for any
        /// column that Mapping finds absent or DBNull.
        /// </summary>
        public o_Files()
        {
            _FileID = 0;
            _关联类型 = "";
            _文件名称 = "";
            _文件格式 = "";
            _数据 = null;
            _长度 = 0;
            _备注 = "";
        }
        private int _FileID;

        public int FileID
        {
            get
            {
                return _FileID;
            }
            set
            {
                _FileID = value;
            }
        }
        private string _关联类型;

        public string 关联类型
        {
            get
            {
                return _关联类型;
            }
            set
            {
                _关联类型 = value;
            }
        }
        private string _文件名称;

        public string 文件名称
        {
            get
            {
                return _文件名称;
            }
            set
            {
                _文件名称 = value;
            }
        }
        private string _文件格式;

        public string 文件格式
        {
            get
            {
                return _文件格式;
            }
            set
            {
                _文件格式 = value;
            }
        }
        private byte[] _数据;

        public byte[] 数据
        {
            get
            {
                return _数据;
            }
            set
            {
                _数据 = value;
            }
        }
        private int _长度;

        public int 长度
        {
            get
            {
                return _长度;
            }
            set
            {
                _长度 = value;
            }
        }
        private string _备注;

        public string 备注
        {
            get
            {
                return _备注;
            }
            set
            {
                _备注 = value;
            }
        }

        /// <summary>
        /// Casts to string whatever the static call returns for id; every column name in Mapping
        /// comes through here, so a non-string result throws InvalidCastException.
        /// </summary>
        private static string GetText(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        /// <summary>
        /// Every field follows the same steps: find the column index by name, skip it when the
        /// index is negative (no such column), skip it when the value is DBNull, and otherwise
        /// convert the value. On a reused object, skipped fields keep their earlier values.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            int iIndex = 0;
            iIndex = dr.Table.Columns.IndexOf(GetText(86960));
            if (iIndex >= 0)
            {
                // int.Parse on the text form throws for values such as "12.5" or "3000000000", and
                // nothing here catches that, so the exception leaves Mapping.
                if (dr[GetText(86960)] != (object)System.DBNull.Value)
                    _FileID = int.Parse(dr[GetText(86960)].ToString());
            }
            iIndex = dr.Table.Columns.IndexOf(GetText(86976));
            if (iIndex >= 0)
            {
                if (dr[GetText(86976)] != (object)System.DBNull.Value)
                    _关联类型 = dr[GetText(86976)].ToString();
            }
            iIndex = dr.Table.Columns.IndexOf(GetText(86988));
            if (iIndex >= 0)
            {
                if (dr[GetText(86988)] != (object)System.DBNull.Value)
                    _文件名称 = dr[GetText(86988)].ToString();
            }
            iIndex = dr.Table.Columns.IndexOf(GetText(87000));
            if (iIndex >= 0)
            {
                if (dr[GetText(87000)] != (object)System.DBNull.Value)
                    _文件格式 = dr[GetText(87000)].ToString();
            }
            iIndex = dr.Table.Columns.IndexOf(GetText(87012));
            if (iIndex >= 0)
            {
                // If the value is not a byte[], the cast throws and the catch sets _数据 to null; a
                // zero-length array is ignored, leaving the previous _数据 in place.
                if (dr[GetText(87012)] != (object)System.DBNull.Value)
                    try
                    {
                        byte[] b = (byte[])dr[GetText(87012)];
                        if (b.Length > 0)
                            _数据 = b;
                    }
                    catch { _数据 = null; }
            }
            iIndex = dr.Table.Columns.IndexOf(GetText(87020));
            if (iIndex >= 0)
            {
                if (dr[GetText(87020)] != (object)System.DBNull.Value)
                    _长度 = int.Parse(dr[GetText(87020)].ToString());
            }
            iIndex = dr.Table.Columns.IndexOf(GetText(228));
            if (iIndex >= 0)
            {
                if (dr[GetText(228)] != (object)System.DBNull.Value)
                    _备注 = dr[GetText(228)].ToString();
            }
        }
    }
    //文件列表集合类

    public class os_Files
    {
        public os_Files()
        {
            isValid = false;
        }

        /// <summary>
        /// objs stays null until a Mapping call succeeds.
        /// </summary>
        public o_Files[] objs;
        public bool isValid;

        /// <summary>
        /// Returns false and leaves isValid and objs untouched for a null set, no tables, or an
        /// empty first table; any later tables are ignored. With 3 rows, objs gets length 3 and
        /// objs[i] is filled from row i.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if (ds == null)
                return false;
            if (ds.Tables.Count == 0)
                return false;
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count < 1)
                return false;
            isValid = true;
            objs = new o_Files[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Files();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
