/*
 * Keeps a list of permission records in an XML file whose root content is stored encrypted, and
 * answers menu and permission queries from it. ReadRight decrypts the file into a static cached
 * XmlDocument. Insert, Update, Delete and UpdateLocation edit that cached document and then call
 * WriteRight, which encrypts a copy and saves it. Insert and Delete also run SQL through
 * dbFunction. Queries load the document into a schema-typed DataSet, filter it with
 * DataTable.Select and copy the matches into a new table; operator and role queries first fetch
 * the allowed IDs from the database and keep only those rows.
 */
using Frame;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;

namespace Parameters
{
	public class db_Right : Frame.Database.base_db
	{		
        /// <summary>
        /// Key for SymmetryCrypt, used by both Add_Pass and Dec_Pass, so the file can only be read
        /// back with the same key it was written with.
        /// </summary>
        private string pword = global_Set.H("℥");
        /// <summary>
        /// Static cache shared by every instance; ReadRight hands out this same object, so the edit
        /// methods change the cache directly before saving.
        /// </summary>
        private static XmlDocument DocRight;
        /// <summary>
        /// Operator ID that OperatorAllRight was built for; a call with a different ID rebuilds the
        /// cache.
        /// </summary>
        private static string LastOperatorID;
        /// <summary>
        /// Cached full menu for LastOperatorID, returned as is when no condition is given, so
        /// callers must not modify it.
        /// </summary>
        private static DataSet OperatorAllRight;
        public db_Right()
        {
        }

        #region 基础
        /// <summary>
        /// Encrypts a copy, so the cached plain document stays readable; returns false on any
        /// exception instead of throwing.
        /// </summary>
        private bool WriteRight(XmlDocument tmp)
        {
            string fileName = global_Set.AppStartPath + global_Set.xml_RightFile;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.InnerXml = tmp.InnerXml;
                // InnerXml parses its value as markup, so Add_Pass replaces characters such as '&'
                // that would otherwise break parsing of the encrypted text.
                doc.DocumentElement.InnerXml = Add_Pass(doc.DocumentElement.InnerXml);
                doc.Save(fileName);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns the cache unless a reload is asked for. It has no try block, so load or decrypt
        /// errors reach the caller, and every caller wraps the call in one.
        /// </summary>
        private XmlDocument ReadRight(bool is每次加载文件 = false)
        {
            if (DocRight != null && is每次加载文件 == false)
                return DocRight;

            DocRight = new XmlDocument();
            DocRight.Load(global_Set.AppStartPath + global_Set.xml_RightFile);
            // After decryption the plain XML is parsed back under the unencrypted root element.
            DocRight.DocumentElement.InnerXml = Dec_Pass(DocRight.DocumentElement.InnerXml);
            return DocRight;            
        }

        /// <summary>
        /// Same as ReadRight(true): always reloads the file and replaces the shared cache.
        /// </summary>
        public XmlDocument ReadRight_重新读文件()
        {
            string safeStr = global_Set.AppStartPath + global_Set.xml_RightFile;
            DocRight = new XmlDocument();
            DocRight.Load(safeStr);
            DocRight.DocumentElement.InnerXml = Dec_Pass(DocRight.DocumentElement.InnerXml);
            return DocRight;
        }
        #endregion
        #region 插入轴
        /// <summary>
        /// Builds one record element with a child for each non-public instance field of o_Right.
        /// The field name, minus its first character, is used both as the element name and as the
        /// property name whose value is read.
        /// </summary>
        public bool Insert(o_Right obj1)
        {
            try
            {
                Type t = typeof(o_Right);
                FieldInfo[] fs = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                XmlDocument doc = ReadRight();
                XmlNode xdn = doc.CreateNode(OTE.XmlNodeType_Element, OTE.操作表_权限, "");
                // New ID is the current maximum plus one. With IDs 3 and 7 the new record gets 8,
                // and an empty file gives 1 because GetMaxID returns 0.
                obj1.权限ID = GetMaxID() + 1;
                string strValue;
                for (int i = 0; i < fs.Length; i++)
                {
                    XmlNode xchild = doc.CreateNode(OTE.XmlNodeType_Element, fs[i].Name.Substring(1), "");
                    strValue = Frame.CommonX.ReturnPropertyResult(obj1, fs[i].Name.Substring(1)).ToString();
                    // Empty values still add an element; they just leave it without text, so every
                    // field is present in each record.
                    if (strValue != "")
                        xchild.InnerText = strValue;
                    xdn.AppendChild(xchild);
                }
                doc.DocumentElement.AppendChild(xdn);
                // The file is saved before the SQL runs. A failed save skips the SQL, while a
                // failed SQL returns false even though the file already holds the new record.
                if (WriteRight(doc))
                    return dbFunction.ExecuteSQL(global_Set.H(8658) + obj1.权限ID.ToString() + OTE.结束符);
                else return false;
            }
            catch { return false; }
        }
		#endregion
		#region 更新表
        /// <summary>
        /// Replaces the record with the same 权限ID by removing it and appending a rebuilt node. An
        /// updated record therefore moves to the end of document order. No SQL runs, and the ID is
        /// not regenerated.
        /// </summary>
        public bool Update(o_Right obj1)
        {
            try
            {
                Type t = typeof(o_Right);
                FieldInfo[] fs = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
                XmlDocument doc = ReadRight();
                XmlNode xdn, xchild;
                // XPath made from OTE fragments around the ID value, matching a direct child of
                // the root whose ID field equals the value.
                xdn = doc.DocumentElement.SelectSingleNode(OTE.操作表_权限 + OTE.带有属性的字段ID + OTE.字段_权限ID + OTE.带有属性的字段VALUE1 + obj1.权限ID + OTE.带有属性的字段VALUE2);
                if (xdn == null) return false;
                doc.DocumentElement.RemoveChild(xdn);

                xdn = doc.CreateNode(OTE.XmlNodeType_Element, OTE.操作表_权限, "");
                for (int i = 0; i < fs.Length; i++)
                {
                    xchild = doc.CreateNode(OTE.XmlNodeType_Element, fs[i].Name.Substring(1), "");
                    string strValue = Frame.CommonX.ReturnPropertyResult(obj1, fs[i].Name.Substring(1)).ToString();
                    if (strValue != "")
                        xchild.InnerText = strValue;
                    xdn.AppendChild(xchild);
                }
                doc.DocumentElement.AppendChild(xdn);
                return WriteRight(doc);
            }
            catch { return false; }
        }
        #endregion
		#region 删除表
        /// <summary>
        /// Removes the record from the cached document, saves the file, then deletes the matching
        /// row in the database with the ID quote-escaped by SqlText. Returns false when no record
        /// matches.
        /// </summary>
        public bool Delete(string str_ID_Value)
        {
            try
            {
                XmlDocument doc = ReadRight();
                XmlNode xdn = doc.DocumentElement.SelectSingleNode(OTE.操作表_权限 + OTE.带有属性的字段ID + OTE.字段_权限ID + OTE.带有属性的字段VALUE1 + str_ID_Value + OTE.带有属性的字段VALUE2);

                if (xdn != null)
                {
                    doc.DocumentElement.RemoveChild(xdn);
                    string safeStr = "delete from " + OTE.操作表_权限 + OTE.条件前缀 + OTE.字段_权限ID + "=" + SqlText(str_ID_Value);
                    if (WriteRight(doc))                        
                        return dbFunction.ExecuteSQL(safeStr);
                    else return false;
                }
                else return false;                    
            }
            catch { return false; }
        }
        /// <summary>
        /// Always returns false without touching file or database.
        /// </summary>
        public bool DeleteByCond(string str_Cond)
        {
            return false;
        }
        #endregion
        #region 局部更新
        /// <summary>
        /// Changes only the X and Y children of one record and saves. Returns false if the record
        /// or either child is missing, leaving the file unwritten.
        /// </summary>
        public bool UpdateLocation(string sRightID, int newX, int newY)
        {
            try
            {
                XmlDocument doc = ReadRight();
                XmlNode xdn = doc.DocumentElement.SelectSingleNode(OTE.操作表_权限 + OTE.带有属性的字段ID + OTE.字段_权限ID + OTE.带有属性的字段VALUE1 + sRightID + OTE.带有属性的字段VALUE2);
                if (xdn != null)
                {
                    XmlNode xchildX = xdn.SelectSingleNode(OTE.字段_X轴);
                    XmlNode xchildY = xdn.SelectSingleNode(OTE.字段_Y轴);
                    if (xchildX == null || xchildY == null) return false;
                    xchildX.InnerText = newX.ToString();
                    xchildY.InnerText = newY.ToString();
                }
                else return false;
                return WriteRight(doc);
            }
            catch { return false; }
        }
        #endregion
        #region 查询操作
        /// <summary>
        /// 查询全部
        /// </summary>
        public DataSet SelectAll()
        {
            // Null condition, so AllMenuInXML falls back to its default filter.
            return AllMenuInXML();
        }
        /// <summary>
        /// 执行条件查询
        /// </summary>
        public DataSet SelectByCondition(string strCond)
        {
            return AllMenuInXML(strCond);
        }
        /// <summary>
        /// 通过ID查询
        /// </summary>
        public DataSet Select_oByID(string str_权限ID)
        {
            // Filter expression made from the ID field name, the OTE comparison fragment and the
            // raw ID text.
            return AllMenuInXML(OTE.字段_权限ID + OTE.条件后缀 + str_权限ID);
        }
        /// <summary>
        /// 通过TYPE查询
        /// </summary>
        public DataSet SelectByCond(string strType, string strRoleID)
        {
            // A non-empty role ID limits the result to that role's rights; otherwise all records
            // of the type are returned.
            string strCond = global_Set.H(-1582) + strType + global_Set.H(4285);
            if (strRoleID != null && strRoleID != "")
                return SelectRoleRightByCond(strRoleID, strCond);
            else return AllMenuInXML(strCond);
        }

        /// <summary>
        /// 通过TYPE查询,不根据用户权限列出菜单，主要特殊用途，如操作日志，只列出操作列
        /// </summary>
        public DataSet SelectByType(string strType)
        {
            // Same type prefix as SelectByCond but a different suffix fragment, and it never
            // applies operator or role limits.
            string strCond = global_Set.H(-1582) + strType + global_Set.H(4757);
            return AllMenuInXML(strCond);
        }
        /// <summary>
        /// 通过TYPE查询,不根据用户权限列出菜单，主要特殊用途，如操作日志，只列出操作列
        /// </summary>
        public DataSet SelectByTypeName(string strcond)
        {
            return AllMenuInXML(strcond);
        }
        /// <summary>
        /// 通过TYPE查询
        /// </summary>
        public DataSet SelectByOperator(string strType, string strOperatorID)
        {
            // Uses only the rights tied directly to the operator, not those through roles; an
            // empty operator ID returns every record of the type.
            string strCond = global_Set.H(-1582) + strType + global_Set.H(4285);
            if (strOperatorID != null && strOperatorID != "")
                return SelectOnlyOperatorRightByCond(strOperatorID, strCond);
            else return AllMenuInXML(strCond);
        }
        #endregion

        /// <summary>
        /// 查询全部
        /// </summary>
        public DataSet AllMenuInXML()
        {
            return AllMenuInXML(null);
        }

        /// <summary>
        /// 执行条件查询,Select Cond
        /// </summary>
        public DataSet AllMenuInXML(string str_Cond,bool is每次加载文件= false)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                XmlDocument doc = ReadRight(is每次加载文件);
                doc.Save(ms);
                // Save leaves the stream at its end; rewinding lets ReadXml read from the
                // beginning.
                ms.Position = 0;
                DataSet allDs = new DataSet();
                // Schema is read before the data, so rows take its table and column types instead
                // of inferred string columns.
                allDs.ReadXmlSchema(global_Set.AppStartPath + OTE.RightFileSchema);
                allDs.ReadXml(ms);
                if (allDs == null || allDs.Tables[0].Rows.Count < 1) return null;

                // An empty or null condition is replaced by a fixed default filter expression.
                if (str_Cond == null || str_Cond == "") str_Cond = global_Set.H(9030);
                // Clone copies the structure without rows. A DataRow belongs to one table, so
                // matches are copied by ItemArray into new rows.
                DataTable dt = allDs.Tables[0].Clone();
                DataRow[] drs = allDs.Tables[0].Select(str_Cond, global_Set.H(9044));
                if (drs == null || drs.Length < 1) return null;
                for (int i = 0; i < drs.Length; i++)
                {
                    DataRow drNew = dt.NewRow();
                    drNew.ItemArray = drs[i].ItemArray;
                    dt.Rows.Add(drNew);
                }
                if (dt.Rows.Count < 1) return null;
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                return ds;
            }
            catch { return null; }
        }
        #region 返回用户菜单权限
        /// <summary>
        /// 返回所有权限 同map
        /// </summary>
        public DataSet SelectAllMenu(string strOperatorID)
        {
            // Operator's cached menu, filtered by the condition passed through global_Set.H.
            return SelectOperatorRightByCond(strOperatorID, global_Set.H("权限TYPE<>'Button'"));
        }
        public DataSet SelectAllByOperator(string strOperatorID)
        {
            return SelectOperatorRightByCond(strOperatorID, null);
        }

        /// <summary>
        /// Passes true so the operator cache is rebuilt even for the same operator.
        /// </summary>
        public DataSet SelectAllByOperator_强制读取(string strOperatorID)
        {
            return SelectOperatorRightByCond(strOperatorID, null, true);
        }
        /// <summary>
        /// Role-based rights, rebuilt from the database on every call with no caching.
        /// </summary>
        public DataSet SelectRoleRight(string strOperatorID)
        {
            return SelectOperatorRoleRightByCond(strOperatorID, global_Set.H("权限TYPE<>'Button'"));
        }
        /// <summary>
        /// 根据条件返回受权限控制菜单
        /// </summary>
        public DataSet SelectMenuByLevel(string strOperatorID, int iLevel, string programName)
        {
            // Level and program name are spliced between H fragments into one filter expression,
            // after the type condition.
            string strCond = "" + global_Set.H("权限TYPE='Menu'") + " and " + global_Set.H(-621) + iLevel.ToString() + global_Set.H(-764) + programName + global_Set.H("'");
            return SelectOperatorRightByCond(strOperatorID, strCond);
        }

        /// <summary>
        /// 根据条件返回受权限控制菜单
        /// </summary>
        public DataSet SelectMenuByParent(string strOperatorID, int iParentID)
        {
            // Selects children of the given parent ID from the operator's cached menu.
            string strCond = global_Set.H(1338) + iParentID.ToString();
            return SelectOperatorRightByCond(strOperatorID, strCond);
        }
        #endregion

        #region 查询

        /// <summary>
        /// Builds the operator's menu directly without touching OperatorAllRight; the flag can
        /// force a file reload.
        /// </summary>
        public DataSet SelectOperatorRightByCond(string strOperatorID, bool is每次加载文件= false)
        {
            DataSet allIDDs = CreateFullMenu(SelectAllMenuID(strOperatorID), "", is每次加载文件);//菜单树
            return allIDDs;
        }

        /// <summary>
        /// 查询在权限内的Menu
        /// </summary>
        public DataSet SelectOperatorRightByCond(string strOperatorID, string str_Cond,bool is强制读取)
        {
            if (is强制读取 || OperatorAllRight == null || string.Compare(strOperatorID, LastOperatorID) != 0) //同一操作员就不再弄OperatorAllRight 
            {
                OperatorAllRight = CreateFullMenu(SelectAllMenuID(strOperatorID), "", false);
                LastOperatorID = strOperatorID;
                if (OperatorAllRight == null)
                    return null;
            }
            if (str_Cond == null || str_Cond == "")
                return OperatorAllRight;

            DataTable dt = OperatorAllRight.Tables[0].Clone();
            // Filter on the cached rows, copied into a new table so the cache itself is not
            // altered.
            DataRow[] drs = OperatorAllRight.Tables[0].Select(str_Cond, global_Set.H(9044));
            if (drs == null || drs.Length < 1)
                return null;
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow drNew = dt.NewRow();
                drNew.ItemArray = drs[i].ItemArray;
                dt.Rows.Add(drNew);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }
        public DataSet SelectOperatorRightByCond(string strOperatorID, string str_Cond)
        {
            return SelectOperatorRightByCond(strOperatorID, str_Cond, false);
        }
        /// <summary>
        /// 查询在权限内的Menu
        /// </summary>
        DataSet SelectOperatorRoleRightByCond(string strOperatorID, string str_Cond)
        {
            // IDs reachable through the operator's roles, then filtered.
            DataSet allIDDs = CreateFullMenu(SelectRightRoleMenuID(strOperatorID),"", false);
            return FilterMenu(allIDDs, str_Cond);
        }
        /// <summary>
        /// 权限内角色，条件查询
        /// </summary>
        private DataSet SelectOnlyOperatorRightByCond(string strOperatorID, string str_Cond)
        {
            DataSet allIDDs = CreateFullMenu(SelectOperatorMenuID(strOperatorID),"", false);
            return FilterMenu(allIDDs, str_Cond);
        }
        /// <summary>
        /// 查询角色内数据
        /// </summary>
        private DataSet SelectRoleRightByCond(string strRoleID, string str_Cond)
        {
            DataSet allIDDs = CreateFullMenu(SelectRoleMenuID(strRoleID),"", false);
            return FilterMenu(allIDDs, str_Cond);
        }
        /// <summary>
        /// Passes null through, returns the input unchanged for an empty condition, and returns
        /// null when nothing matches.
        /// </summary>
        private DataSet FilterMenu(DataSet allIDDs, string str_Cond)
        {
            if (allIDDs == null) return null;
            if (str_Cond == null || str_Cond == "") return allIDDs;

            DataTable dt = allIDDs.Tables[0].Clone();
            DataRow[] drs = allIDDs.Tables[0].Select(str_Cond, global_Set.H(9044));
            if (drs == null || drs.Length < 1) return null;
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow drNew = dt.NewRow();
                drNew.ItemArray = drs[i].ItemArray;
                dt.Rows.Add(drNew);
            }
            DataSet returnDResultset = new DataSet();
            returnDResultset.Tables.Add(dt);
            return returnDResultset;
        }
        #endregion

        #region 显示控制
        /// <summary>
        /// 查询权限内字段-目前用于显示控制
        /// </summary>
        public string getFormLimitStr(string sRightId)
        {
            // Returns the LimitStr column of the first record with the given ID, or an empty
            // string when none is found.
            string str = global_Set.H("权限ID=") + sRightId;
            DataSet ds = AllMenuInXML(str,false);
            if (ds != null && ds.Tables[0].Rows.Count >= 1)
                return ds.Tables[0].Rows[0][OTE.字段_权限LimitStr].ToString();
            else
                return "";
        }
        #endregion

        /// <summary>
        /// 得到最大的ID
        /// </summary>
        private int GetMaxID()
        {
            try
            {
                int Max = 0;
                XmlDocument doc = ReadRight();
                System.Collections.IEnumerator enumerator = doc.DocumentElement.SelectNodes(OTE.操作表_权限 + "/" + OTE.字段_权限ID).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    XmlNode xn = (XmlNode)enumerator.Current;
                    Max = (Max > int.Parse(xn.InnerText))? Max : int.Parse(xn.InnerText);
                }
                return Max;
            }
            catch { return 0; }
        }

        #region 私有方法
        /// <summary>
        /// 菜单权限控制
        /// </summary>
        /// <param name="dsMenuID">指定菜单ID，等于限制</param>
        private DataSet CreateFullMenu(DataSet dsMenuID, string str_Cond, bool is每次加载文件 = false)
        {
            if (dsMenuID == null) return null;
            DataSet allDs = AllMenuInXML(str_Cond, is每次加载文件);//菜单树
            if (allDs == null) return null;
            DataTable dt = allDs.Tables[0].Clone();
            if (dt == null) return null;
           
            foreach (DataRow drID in dsMenuID.Tables[0].Rows)
            {
                DataRow[] drsMenu = allDs.Tables[0].Select(OTE.字段_权限ID + OTE.条件后缀 + drID[0] + OTE.结束符);
                if (drsMenu != null && drsMenu.Length >= 1)
                {
                    DataRow drNew = dt.NewRow();
                    drNew.ItemArray = drsMenu[0].ItemArray;
                    dt.Rows.Add(drNew);
                }
            }
            if (dt == null || dt.Rows.Count < 1) return null;
            DataSet returnDResultset = new DataSet();
            returnDResultset.Tables.Add(dt);

            // Result is reordered by the same sort expression the query methods use.
            return Sort(returnDResultset, global_Set.H(9044));
        }
        /// <summary>
        /// DataSet没有排序功能
        /// </summary>
        private DataSet Sort(DataSet ds, string sort)
        {
            if (ds == null) return null;
            if (sort == null || sort == "") return null;
            DataRow[] drs = ds.Tables[0].Select(global_Set.H(9290), sort);
            if (drs == null) return null;
            DataTable dt = ds.Tables[0].Clone();
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr.ItemArray = drs[i].ItemArray;
                dt.Rows.Add(dr);
            }
            DataSet returnDResultset = new DataSet();
            returnDResultset.Tables.Add(dt);
            return returnDResultset;
        }
        #endregion

        #region 返回权限SQL(SelectECS)
        /// <summary>
        /// 返回权限树
        /// </summary>
        private DataSet SelectAllMenuID(string strOperatorID)
        {
            // SQL template whose OTE.sOperatorID placeholder is replaced by the quote-escaped
            // operator ID.
            string strTemp = global_Set.H(27500);
            strTemp = strTemp.Replace(OTE.sOperatorID, SqlText(strOperatorID));
            return (DataSet)dbFunction.GetDataSet(strTemp);
        }
        /// <summary>
        /// 返回权限树
        /// </summary>
        private DataSet SelectRightRoleMenuID(string strOperatorID)
        {
            string strTemp = global_Set.H(27922);
            strTemp = strTemp.Replace(OTE.sOperatorID, SqlText(strOperatorID));
            return (DataSet)dbFunction.GetDataSet(strTemp);
        }
        /// <summary>
        /// 返回权限树
        /// </summary>
        private DataSet SelectOperatorMenuID(string strOperatorID)
        {
            // Escaped ID is appended to the end of the SQL text, not put into a placeholder.
            string strTemp = global_Set.H(28366) + SqlText(strOperatorID);
            return (DataSet)dbFunction.GetDataSet(strTemp);
        }
        /// <summary>
        /// 返回权限树
        /// </summary>
        private DataSet SelectRoleMenuID(string strRoleID)
        {
            string strTemp = global_Set.H(28532) + SqlText(strRoleID);
            return (DataSet)dbFunction.GetDataSet(strTemp);
        }
        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, turning a'b into
        /// a''b. Null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// 返回查询权限树节点有无重复的
        /// </summary>
        public string Compare()
        {
            try
            {
                XmlDocument docUserInstall = ReadRight();
                List<string> li = new List<string>();
                foreach (Match s in Regex.Matches(docUserInstall.InnerXml, global_Set.H(28735)))
                    li.Add(s.Value.Replace("<" + OTE.字段_权限ID + ">", "").Replace("<", ""));
                if (li == null || li.Count < 1) return global_Set.H(28792);
                DataSet ds = (DataSet)dbFunction.GetDataSet(global_Set.H(28802));
                if (ds == null || ds.Tables[0].Rows.Count < 1)
                {
                    // With no database rows, every file ID is inserted in one pass.
                    if (Add(li))    return "";
                    else return global_Set.H(28875);
                }
                bool isReg = false;
                foreach (string str in li)
                {
                    isReg = false;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (string.Compare(str, dr[0].ToString()) == 0)
                        {
                            // Each matched row is removed, so a repeated file ID needs its own
                            // database row. The break right after removal ends the foreach before
                            // the changed collection is enumerated again.
                            ds.Tables[0].Rows.Remove(dr);
                            isReg = true; break;
                        }
                    }
                    if (!isReg)
                    {
                        if (!Add(str))  return global_Set.H(28970);
                    }
                }
                return "";
            }
            catch (Exception e) { return e.Message; }
        }
        /// <summary>
        /// Stops at the first failed insert; earlier inserts are kept.
        /// </summary>
        private bool Add(List<string> list_权限ID)
        {
            foreach (string str in list_权限ID)
                if (!Add(str)) return false;
            return true;
        }

        private bool Add(string str_权限ID)
        {
            // Empty IDs are rejected without running SQL.
            if (str_权限ID == "") return false;
            string strSQL = global_Set.H(-1848) + SqlText(str_权限ID) + OTE.结束符;
            return dbFunction.ExecuteSQL(strSQL);
        }
        /// <summary>
        /// Deletes the record row for each ID in the first column, stopping at the first failure; a
        /// null DataSet returns false.
        /// </summary>
        private bool Del(DataSet ds)
        {
            string strSQL = "";
            if (ds == null)  return false;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                strSQL = "delete from " + OTE.操作表_权限 + OTE.条件前缀 + OTE.字段_权限ID + "=" + SqlText(dr[0].ToString());
                if (dbFunction.ExecuteSQL(strSQL))
                    continue;
                else
                    return false;
            }
            return true;
        }
        #region 通用加密-防篡改
        /*
        加密密码 - 加防篡改
        */
        private string Add_Pass(string strNoMM)
        {
            string strMM = string.Empty;
            SymmetryCrypt symC = new SymmetryCrypt(pword);
            strMM = symC.EncryptString(strNoMM);
            strMM = strMM.Replace("&", "%38%16%17%17%17");
            strMM = strMM.Replace(" ", "%40%16%15%15%15");
            strMM = strMM.Replace(global_Set.H(11128), global_Set.H(11134));

            return  global_Set.H(-32) + strMM;
        }
        /*
        解密密码 - 加防篡改
        */
        private string Dec_Pass(string strMM)
        {
            string strNoMM = strMM;
            // Drops the single leading character that precedes the encrypted text.
            strNoMM = strNoMM.Substring(1);
            // Token replacements are undone before decryption so the cipher text matches what
            // EncryptString produced.
            strNoMM = strNoMM.Replace("%38%16%17%17%17", "&");
            strNoMM = strNoMM.Replace("%40%16%15%15%15", " ");
            strNoMM = strNoMM.Replace(global_Set.H(11134), global_Set.H(11128));

            SymmetryCrypt symC = new SymmetryCrypt(pword);
            return symC.DecryptString(strNoMM);
        }
        #endregion
    }
}
