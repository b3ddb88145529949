/*
 * Turns picture records from ADO.NET data into objects: o_Picture fills its fields from one
 * DataRow and decodes a stored byte array into a Bitmap, and os_Picture builds one o_Picture for
 * each row of the first table in a DataSet. A caller creates an os_Picture, calls Mapping with a
 * query result, and reads objs only when Mapping returns true, because objs is null otherwise.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;

namespace Parameters
{
    /// <summary>
    /// 数据表T_SP_PICTURE
    /// </summary>
    public class o_Picture
    {
        ///<summary>
        ///图片ID
        ///</summary>
        private int _PIC_ID;
        public int PIC_ID
        {
            get{return _PIC_ID;}
            set{_PIC_ID=value ;} 
        }

        /// <summary>
        /// 图片分组，用于区分单据类型
        /// </summary>
        private string _分组;
        public string 分组
        {
            get { return _分组; }
            set { _分组 = value; }
        }


        ///<summary>
        ///名称
        ///</summary>
        private string _名称;
        public string 名称
        {
            get{return _名称;}
            set{_名称=value ;} 
        }	

        private string _状态;
        public string 状态
        {
            get{return _状态;}
            set{_状态=value ;} 
        }	

        ///<summary>
        ///数据流长度
        ///</summary>
        private int _长度;
        public int 长度
        {
            get{return _长度;}
            set{_长度=value ;} 
        }	

        ///<summary>
        ///图片
        ///</summary>
        private Bitmap _数据;
        public Bitmap 数据
        {
            get { return _数据; }
            set { _数据 = value; } 
        }

        ///<summary>
        ///图片格式
        ///</summary>
        private string _图片格式;
        public string 图片格式
        {
            get{return _图片格式;}
            set{_图片格式=value ;} 
        }	

        ///<summary>
        ///备注
        ///</summary>
        private string _备注;
        public string 备注
        {
            get{return _备注;}
            set{_备注=value ;} 
        }

        /// <summary>
        /// Every field gets a defined value here, so a column that is DBNull keeps an empty string,
        /// zero or a null image after Mapping.
        /// </summary>
        public o_Picture()
        {
            _PIC_ID = 0;
            _名称 = "";
            _状态 = "";
            _长度 = 0;
            _分组 = "";
            _数据 = null;
            _备注 = "";
            _图片格式 = "";
        }

        /// <summary>
        /// A column is copied only when it is not DBNull. Only the image column is checked for
        /// existence, so if any other named column is missing, the row indexer throws. Integer
        /// columns are parsed from their text form, so non-numeric text throws FormatException out
        /// of this method.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr[Constants.CST_SPRT_PIC_IDdotPIC_ID] != DBNull.Value)
                _PIC_ID = int.Parse(dr[Constants.CST_SPRT_PIC_IDdotPIC_ID].ToString());

            // 注意，enum的字段在数据库是 numeric型， 而类enum的数据存储在里面的字段是String型， 所以先用ToString转一下
            if (dr[Constants.CST_SPRT_PIC_IddotSTATU] != DBNull.Value)
                _状态 = dr[Constants.CST_SPRT_PIC_IddotSTATU].ToString();

            //------------------------------------------------------------------------------
            //以下两步必不可移

            if (dr.Table.Columns.Contains(Constants.CST_SPRT_PIC_IddotVALUE))
            {
                if (dr[Constants.CST_SPRT_PIC_IddotVALUE] != DBNull.Value)
                {
                    try
                    {   
                        // The cast fails for a value that is not a byte array. That exception,
                        // like any error from decoding, is caught below and leaves the image null.
                        byte[] picData = (byte[])(dr[Constants.CST_SPRT_PIC_IddotVALUE]);     
                        MemoryStream mem = null;
                        if (picData != null)
                        {
                            // An empty array skips decoding, so the image stays null as the
                            // constructor set it.
                            if (picData.Length > 0)
                            {
                                mem = new MemoryStream(picData, true); 
                                mem.Write(picData, 0, picData.Length); 
                                // The Bitmap reads its pixels from the stream, so bytes that are
                                // not an image format it understands throw here.
                                _数据 = new Bitmap((Stream)mem); 
                            }
                        }
                    }
                    catch
                    {
                        _数据 = null;
                    }
                }
            }

            if (dr[Constants.CST_SPRT_PIC_IddotREMARK] != DBNull.Value)
            _备注 = dr[Constants.CST_SPRT_PIC_IddotREMARK].ToString();

            //------------------------------------------------------------------------------

            if (dr[Constants.CST_SPRT_PIC_IddotLEN] != DBNull.Value)
                _长度 = int.Parse(dr[Constants.CST_SPRT_PIC_IddotLEN].ToString());

            if (dr[Constants.CST_SPRT_PIC_idNAME] != DBNull.Value)
                _名称 = dr[Constants.CST_SPRT_PIC_idNAME].ToString();


            if (dr[Constants.CST_SPRT_PIC_IddotTYPE] != DBNull.Value)
                _图片格式 = dr[Constants.CST_SPRT_PIC_IddotTYPE].ToString();

            if (dr[Constants.CST_SPRT_PIC_idGROUP] != DBNull.Value)
                _分组 = dr[Constants.CST_SPRT_PIC_idGROUP].ToString();

        }

    }

    /// <summary>
    /// 多个数据表T_SP_PICTURE
    /// </summary>
    public class os_Picture
    {
        public o_Picture[] objs;

        public bool isValid;

        public os_Picture()
        {
            objs = null;
            isValid = false;

        }

        /// <summary>
        /// When the DataSet is null, has no tables, or its first table has no rows, this returns
        /// false and leaves objs and isValid as they were. Any tables after the first are ignored.
        /// </summary>
        public bool Mapping(DataSet ds)
        {
            if (ds == null) return false;

            if (ds.Tables.Count == 0) return false;

            if (ds.Tables[0].Rows.Count < 1) return false;

            DataTable dt = ds.Tables[0];

            // isValid is set only on this path, so a new instance reports false until a non-empty
            // table has been mapped.
            isValid = true;
            objs = new o_Picture[dt.Rows.Count];

            // objs[i] matches row i. If a row's Mapping throws, the later entries stay null while
            // isValid is already true.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_Picture();
                objs[i].Mapping(dt.Rows[i]);
            }


            return true;
        }
    }
}
