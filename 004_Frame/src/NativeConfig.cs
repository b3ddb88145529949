/*
 * Keeps an XML file of recorded menu automation in memory and edits it. The file is
 * xml/task_config.xml under global_Set.AppStartPath. Each Moudle element carries type, formTitle
 * and title attributes and holds recorded Step elements; each Step has a description or event
 * child. One shared instance loads the file once, then indexes every Moudle by a composite key and
 * by its title. Each add, update or delete method changes the XmlDocument, saves it to disk and
 * calls loadConfig again so the index points at the current nodes. Static helpers turn a live form
 * into that key and find the focused control.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Windows.Forms;

/*
 这是个实现对软件的菜单栏实现自动化 操作的模块
 */

namespace Frame
{
    /// <summary>
    /// Only one instance is made, through getInstance. Outside code reads the indexed modules
    /// through getXmlNode, getMenutItems and getNativeVoList, and each write goes back to the same
    /// file.
    /// </summary>
    public class NativeConfig
    {
        /// <summary>
        /// Attribute names used when a Moudle element is created, so createMoudle and the readers
        /// agree on spelling.
        /// </summary>
        public const string title = "title";//标题
        public const string type = "type";//菜单类型，
        public const string formTitle = "formTitle";//窗体名称
        public const string step_contrlName = "contrlName";//控件名称
        public const string step_contrlType = "contrlType";//控件类型
        /// <summary>
        /// Holds the same text as type, because Moudle and Step elements both store their kind in a
        /// "type" attribute.
        /// </summary>
        public const string step_type = "type";//菜单类型，
        public const string step_formTitle = "formTitle";//窗体名称

        public const string step_colName = "colName";//数据源列名称

        public const string step_description_showTime = "showTime";//停留时间
        public const string step_description = "description";//描述内容

        public const string step_setValue_property = "property";
        public const string step_setValue_value = "value";
        public const string setp_event_eventType = "eventType";
        public const string setp_event_isEndEvent = "isEndEvent";



        /// <summary>
        /// 菜单文件
        /// </summary>
        private Dictionary<string, Dictionary<string, XmlNode>> menu_dictonary;
        /// <summary>
        /// Set once in the constructor; every Save and Load in this class uses this path.
        /// </summary>
        private string configPath; 
        /// <summary>
        /// Lazily created by getInstance and never reset, so the file is read from disk only once
        /// per process unless a write method reloads it.
        /// </summary>
        private static NativeConfig _nativeConfig;
        /// <summary>
        /// xml文档对象
        /// </summary>
        private XmlDocument configXml;

        public static bool is_确定菜单;
        public static string str_当前菜单名称 = "";
        /// <summary>
        /// 窗体标题
        /// </summary>
        public static string moudle_formTitle;
        /// <summary>
        /// 模块类型，进销存，生产管理
        /// </summary>
        public static string moudle_type;
        /// <summary>
        ///当前窗体 
        /// </summary>
        public static Control currentFormControl;//当前窗体;
        /// <summary>
        /// 形体在主窗体的位置
        /// </summary>
        public static System.Drawing.Point formShowLoaction;//窗体位置
        /// <summary>
        /// 此窗体的设置是否启用
        /// </summary>
        public static bool is_启用;
        /// <summary>
        /// 获取窗体的焦点对象
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        /// <summary>
        /// 调用方法给本项目配置菜单task_config.xml
        /// </summary>
        private NativeConfig()
        {
            // The path is built from the application start folder, so the file must sit in an xml
            // subfolder next to the program.
            configPath = global_Set.AppStartPath + @"/xml/task_config.xml";
            menu_dictonary = new Dictionary<string, Dictionary<string, XmlNode>>();
            configXml = new XmlDocument();
            // Loading happens inside the constructor, so the first getInstance call already has
            // the index filled.
            loadConfig();

        }

        /// <summary>
        /// Creates the instance on first use and returns the same one afterwards. There is no
        /// locking, so the first call decides when the file is read.
        /// </summary>
        public static NativeConfig getInstance()
        {
            if (_nativeConfig == null)
            {
                _nativeConfig = new NativeConfig();
            }
            return _nativeConfig;
        }
        /// <summary>
        /// Only forces the singleton to be built, which loads the file early; the returned instance
        /// is discarded.
        /// </summary>
        public static void Load_配置文件()
        {
            var xx = NativeConfig.getInstance();
        }
        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void loadConfig()
        {
            string key;
            Dictionary<string, XmlNode> dict;
            // The map is cleared before reloading, so nodes that were removed from the document do
            // not stay reachable through old keys.
            this.menu_dictonary.Clear();
            // If the file is missing, the map stays empty and configXml holds no nodes. Later
            // calls to getMoudlesXmlNode or getXmlNode on that empty state will fail.
            if (System.IO.File.Exists(configPath))
            {
                configXml.Load(configPath);
            }
            else
            {
                return;
            }
            
            // The "//" search matches Moudle elements under a Moudles element at any depth, while
            // the write methods look only under Configuration/Moudles.
            foreach(XmlNode xmlNode in  configXml.SelectNodes("//Moudles/Moudle"))
            {
                // The key joins type and formTitle (see getkey), and the title is the inner key.
                // Each of these three attributes must exist, or reading .Value throws.
                key = getkey(xmlNode.Attributes["type"].Value, xmlNode.Attributes["formTitle"].Value);
                dict = new Dictionary<string, XmlNode>();
                // This new dictionary is only used when the key is new. For a known key, the node
                // is added to the existing inner map, and Dictionary.Add throws on a second Moudle
                // with the same title under that key.
                dict.Add(xmlNode.Attributes["title"].Value, xmlNode);
                if (menu_dictonary.ContainsKey(key))
                {
                    menu_dictonary[key].Add(xmlNode.Attributes["title"].Value, xmlNode);
                }
                else
                {
                    menu_dictonary.Add(key, dict);
                }
                
            }
        }
        /// <summary>
        /// 删除菜单模块
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formTitle"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public Boolean delMoudle(string type, string formTitle, string title)
        {
            XmlNode moudles;
            XmlNodeList moudleList;
            Boolean result = false;
            // getMoudlesXmlNode is read from the document each time, not cached, so it reflects
            // any earlier changes.
            moudles = getMoudlesXmlNode();
            // Only direct Moudle children of Configuration/Moudles are searched.
            moudleList = moudles.SelectNodes("Moudle");
            if (moudleList.Count <= 0) 
            {
              
                return false;
            }
            foreach (XmlNode xmlNode in moudleList)
            {
                // All three attributes must match exactly. Only the first match is removed,
                // because the loop breaks after it.
                if (xmlNode.Attributes["type"].Value == type && xmlNode.Attributes["title"].Value == title && xmlNode.Attributes["formTitle"].Value == formTitle)
                {
                    // Save and reload happen inside the loop before the break, so the modified
                    // collection is not enumerated again.
                    xmlNode.ParentNode.RemoveChild(xmlNode);
                    configXml.Save(configPath);
                    loadConfig();
                    result = true;
                    break;
                }

            }

            return result;
        }
        /// <summary>
        /// 删除Step步骤
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formTitle"></param>
        /// <param name="title"></param>
        /// <param name="nv"></param>
        /// <returns></returns>
        public Boolean delStep(string type,string formTitle, string title, NativeVo nv)
        {
            XmlNode xmlMoudle;
            XmlNodeList stepList;
            Boolean result=false;
            string colName;
            // Finds the module through the in-memory index. An unknown key or title throws
            // KeyNotFoundException from the dictionary lookup.
            xmlMoudle = getXmlNode(getkey(type, formTitle), title);
            // Selects Step elements that are direct children of the Moudle node.
            stepList = xmlMoudle.SelectNodes("Step");

            if (stepList.Count == 0)
            {
                return false;
            }
            foreach (XmlNode xmlNode in stepList)
            {
                // A missing colName counts as "", so it matches a NativeVo whose colName is "".
                if (xmlNode.Attributes["colName"] != null)
                {
                    colName = xmlNode.Attributes["colName"].Value;
                }
                else
                {
                    colName = "";
                }
                // A step matches when control name, type, form title and column name are all
                // equal. The step kind is then checked against the child element the step actually
                // has.
                if (xmlNode.Attributes["contrlName"].Value == nv.contrlName && xmlNode.Attributes["type"].Value == nv.type && xmlNode.Attributes["formTitle"].Value == nv.formTitle && colName == nv.colName)
                {
                    // Description steps are removed only if they have a description child.
                    // SetValue and Click steps are removed only if they have an event child. Every
                    // matching step is removed, not just the first.
                    if (nv.getStepType() == StepType.Description)
                    {
                        if (xmlNode.SelectNodes("description").Count > 0)
                        {
                            xmlNode.ParentNode.RemoveChild(xmlNode);
                            result = true;
                        }
                    }
                    if (nv.getStepType() == StepType.SetValue)
                    {
                        if (xmlNode.SelectNodes("event").Count > 0)
                        {
                            xmlNode.ParentNode.RemoveChild(xmlNode);
                            result = true;
                        }
                    }
                    if (nv.getStepType() == StepType.Click)
                    {
                        if (xmlNode.SelectNodes("event").Count > 0)
                        {
                            xmlNode.ParentNode.RemoveChild(xmlNode);
                            result = true;
                        }
                    }
                }
            }
            // The file is saved and reloaded even when nothing was removed; the return value alone
            // tells whether a step was deleted.
            configXml.Save(configPath);
            loadConfig();

            return result;
        }
        /// <summary>
        /// 添加步骤
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formTitle"></param>
        /// <param name="title"></param>
        /// <param name="nv"></param>
        /// <returns></returns>
        public Boolean addStep(string type, string formTitle, string title, NativeVo nv)
        {
            XmlNode xmlMoudle;
            XmlNodeList stepsList;
            XmlNode xmlSteps, xmlStep, xmlChild;
            // New steps are placed under a single Steps container inside the module. It is created
            // on first use, and later calls reuse the first one found.
            xmlMoudle = getXmlNode(getkey(type, formTitle), title);
            stepsList = xmlMoudle.SelectNodes("Steps");
            if (stepsList.Count == 0)
            {
                xmlSteps = configXml.CreateElement("Steps");
                xmlMoudle.AppendChild(xmlSteps);
            }
            else
            {
                xmlSteps = stepsList[0];
            }
            xmlStep = configXml.CreateElement("Step");
            xmlStep.Attributes.Append(CreateAttribute(xmlStep, "contrlName", nv.contrlName));
            xmlStep.Attributes.Append(CreateAttribute(xmlStep, "type", nv.type));
            xmlStep.Attributes.Append(CreateAttribute(xmlStep, "formTitle", nv.formTitle));
            xmlStep.Attributes.Append(CreateAttribute(xmlStep, "contrlType", nv.contrlType));
            // colName is written only when it is non-empty, which is why the readers treat a
            // missing colName as "".
            if (nv.colName != null && nv.colName != "")
            {
                xmlStep.Attributes.Append(CreateAttribute(xmlStep, "colName", nv.colName));
            }
            // Stays null when the step kind is not Description, SetValue or Click. The method then
            // returns false before anything is appended or saved.
            xmlChild = null;
            if (nv.getStepType() == StepType.Description)
            {
                xmlChild = configXml.CreateElement("description");
                // Stores showTime as the integer's string form, for example 300 becomes "300".
                // getDescriptionShowTime reads it back.
                xmlChild.Attributes.Append(CreateAttribute(xmlChild, "showTime", nv.description_showTime.ToString()));
                xmlChild.InnerText = nv.description_showMessage;
            }
            if (nv.getStepType() == StepType.SetValue)
            {
                xmlChild = configXml.CreateElement("event");
                xmlChild.Attributes.Append(CreateAttribute(xmlChild, "property", nv.setValue_property));
                xmlChild.Attributes.Append(CreateAttribute(xmlChild, "value", nv.setValue_value));
            }
            if (nv.getStepType() == StepType.Click)
            {
                xmlChild = configXml.CreateElement("event");
                xmlChild.Attributes.Append(CreateAttribute(xmlChild, "eventType", nv.event_eventType));
            }
            // If it returns here, the Steps element created above stays in memory only; it is not
            // saved to disk until a later write.
            if (xmlChild == null)
            {
                return false;
            }
            // The child goes into the Step first and the Step into Steps, and only then is the
            // whole document saved and reindexed.
            xmlStep.AppendChild(xmlChild);
            xmlSteps.AppendChild(xmlStep);
            configXml.Save(configPath);
            loadConfig();
            return true;
        }
        /// <summary>
        /// 更新步骤
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formTitle"></param>
        /// <param name="title"></param>
        /// <param name="nv"></param>
        /// <returns></returns>
        public Boolean updateStep(string type, string formTitle, string title, NativeVo nv)
        {
            XmlNode xmlMoudle;
            XmlNodeList stepList;
            Boolean result = false;
            string colName;
            XmlNode xmlNode2, xmlNode3;
            // Uses the same lookup and the same Step selection as delStep, so the same matching
            // rules apply.
            xmlMoudle = getXmlNode(getkey(type, formTitle), title);
            stepList = xmlMoudle.SelectNodes("Step");
            if (stepList.Count == 0)
            {
                return false;
            }
            foreach (XmlNode xmlNode in stepList)
            {
                if (xmlNode.Attributes["colName"] != null)
                {
                    colName = xmlNode.Attributes["colName"].Value;
                }
                else
                {
                    colName = "";
                }

                // Same four-way match as delStep. Every matching step is updated, and result
                // becomes true if at least one was changed.
                if (xmlNode.Attributes["contrlName"].Value == nv.contrlName && xmlNode.Attributes["type"].Value == nv.type && xmlNode.Attributes["formTitle"].Value == nv.formTitle && colName == nv.colName)
                {
                    if (nv.getStepType() == StepType.Description)
                    {
                        if (xmlNode.SelectNodes("description").Count > 0)
                        {
                            // Only the first description child is updated. It must already have a
                            // showTime attribute, or the assignment throws.
                            xmlNode2 = xmlNode.SelectNodes("description")[0];
                            xmlNode2.Attributes["showTime"].Value = nv.description_showTime.ToString();
                            xmlNode2.InnerText = nv.description_showMessage;
                            result = true;
                        }
                      
                    }
                    if (nv.getStepType() == StepType.SetValue)
                    {
                        if (xmlNode.SelectNodes("event").Count > 0)
                        {
                            xmlNode3 = xmlNode.SelectNodes("event")[0];
                            // For SetValue, only the value attribute is rewritten; the stored
                            // property name is kept.
                            xmlNode3.Attributes["value"].Value = nv.setValue_value;
                            result = true;
                        }
                       
                    }
                }
            }
            // The file is written only when at least one step changed, unlike delStep, which
            // always saves.
            if (result)
            {
                configXml.Save(configPath);
                loadConfig();
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 自动操作菜单模块，作为保存新的模块
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formTitlte"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public Boolean createMoudle(string type, string formTitlte, string title)
        {
            XmlNode xmlNode;
            // The new Moudle starts with no Steps. addStep creates that container later.
            xmlNode = configXml.CreateElement("Moudle");
            xmlNode.Attributes.Append(CreateAttribute(xmlNode, NativeConfig.title, title));
            xmlNode.Attributes.Append(CreateAttribute(xmlNode, NativeConfig.formTitle, formTitlte));
            xmlNode.Attributes.Append(CreateAttribute(xmlNode, NativeConfig.type, type));

            // Appends to Configuration/Moudles. Nothing checks for duplicates here, so callers can
            // use isHaveMenu first. A second module with the same key and title would make
            // loadConfig throw on Dictionary.Add.
            getMoudlesXmlNode().AppendChild(xmlNode);
            configXml.Save(configPath);
            loadConfig();

            return true;

        }
        /// <summary>
        /// Renames the first module matching type, formTitle and oldTitle, then saves and
        /// reindexes. It returns false when no module matches or the list is empty.
        /// </summary>
        public Boolean updateMoudleTitlte(string type, string formTitle, string oldTitle, string newTitle)
        {

            Boolean re = false;
            XmlNode moudles;
            XmlNodeList moudleList;
            moudles = getMoudlesXmlNode();
            moudleList = moudles.SelectNodes("Moudle");
            if (moudleList.Count <= 0)
            {

                return false;
            }
            foreach (XmlNode xmlNode in moudleList)
            {
                // The match is exact and case-sensitive, like the other lookups. After the rename,
                // the module is indexed under newTitle once loadConfig runs.
                if (xmlNode.Attributes["title"].Value == oldTitle && xmlNode.Attributes["formTitle"].Value == formTitle && xmlNode.Attributes["type"].Value == type)
                {
                    xmlNode.Attributes["title"].Value = newTitle;
                    configXml.Save(configPath);
                    loadConfig();

                    re = true;
                    break;
                }


            }
            return re;

        }

        /// <summary>
        /// 创建属性
        /// </summary>
        /// <param name="node"></param>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private XmlAttribute CreateAttribute(XmlNode node, string attributeName,string value )
        {
            XmlAttribute attr;

            try
            {
                // The attribute is created by the node's own document, so it can be attached to
                // that node.
                XmlDocument doc = node.OwnerDocument;
                attr = doc.CreateAttribute(attributeName);
                attr.Value = value;
                // SetNamedItem already attaches the attribute to the node and replaces any
                // existing one with the same name. The callers' Attributes.Append then only moves
                // it within the same collection. Any exception here yields null instead of an
                // attribute.
                node.Attributes.SetNamedItem(attr);
                return attr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 构造key
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formTitle"></param>
        /// <returns></returns>
        public string getkey(string type ,string formTitle) 
        {
            // For example, type "FrmStock" and formTitle "Inbound" give "FrmStockcolorInbound".
            // loadConfig, the step methods and the static getKey all build keys this way, so they
            // must stay in step.
            return type + "color" + formTitle;
        }
        /// <summary>
        /// 加载本地存储的菜单
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<NativeVo> getNativeVoList(string key, string title)
        {
            List<NativeVo> list = new List<NativeVo>();
            // Throws if the key or title is not indexed. Callers can check with isHaveMenu(key)
            // and getMenutItems first.
            XmlNode xn = getXmlNode(key, title);

            NativeVo nv;
            // Reads Step elements that are direct children of the module node and builds one
            // NativeVo per Step, in document order.
            XmlNodeList xmlList = xn.SelectNodes("Step");


            foreach (XmlNode xml in xmlList)
            {
                nv = new NativeVo();
                nv.contrlName = xml.Attributes["contrlName"].Value;
                nv.type = xml.Attributes["type"].Value;
                nv.formTitle = xml.Attributes["formTitle"].Value;
                
                // A missing colName becomes "", matching the "" that delStep and updateStep use
                // when comparing.
                nv.colName = xml.Attributes["colName"]==null?"":xml.Attributes["colName"].Value;
                
                nv.description_showMessage =this.getStepDescription(xml);
                nv.description_showTime = this.getDescriptionShowTime(xml);
                
                nv.setValue_property = this.getSetValueProperty(xml);
                nv.setValue_value = this.getSetValueValue(xml);
                nv.event_eventType = this.getEventType(xml);
                // contrlType is required here; a Step without it throws on .Value.
                nv.contrlType = xml.Attributes["contrlType"].Value;//控件类型
                list.Add(nv);
            }
            return list;
        }
        /// <summary>
        /// 检查此菜单中是否含有此子菜单
        /// </summary>
        /// <param name="title"></param>
        /// <param name="formTitle"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public Boolean isHaveMenu(string title, string formTitle, string type)
        {
            XmlNode moudles;
            XmlNodeList moudleList;
            Boolean result = false;
            moudles = getMoudlesXmlNode();
            moudleList = moudles.SelectNodes("Moudle");
            
            if (moudleList.Count <= 0)
            {
                return false;
            }
            foreach (XmlNode xmlNode in moudleList)
            {
                // Scans every module without stopping early and returns true if any module has all
                // three attributes equal.
                if (xmlNode.Attributes["title"].Value == title && xmlNode.Attributes["formTitle"].Value == formTitle && xmlNode.Attributes["type"].Value == type)
                {
                    result = true;
                }

            }
          
            return result;
        }
        /// <summary>
        /// 检查窗中这个步骤
        /// </summary>
        /// <param name="title"></param>
        /// <param name="ft"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public Boolean isHaveStep(string title, string ft, string type)
        {
            XmlNode moudles;
            XmlNodeList moudleList;
            Boolean result = false;
            moudles = getMoudlesXmlNode();
            moudleList = moudles.SelectNodes("Moudle");

            if (moudleList.Count <= 0)
            {
                return false;
            }
            foreach (XmlNode xmlNode in moudleList)
            {
                if (xmlNode.Attributes["title"].Value == title && xmlNode.Attributes["type"].Value == type && xmlNode.Attributes["formTitle"].Value == ft)
                {
                    // A module counts as having steps once it has a Steps element, even if that
                    // element is empty.
                    if (xmlNode.SelectNodes("Steps").Count != 0)
                    {
                        result = true;
                        break;
                    }
                }

            }

            return result;
        }
        /// <summary>
        /// 检查集合中是否是否有该菜单
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Boolean isHaveMenu(string key)
        {

            // Checks only the in-memory index built by loadConfig, so it reflects the file as of
            // the last reload.
            return this.menu_dictonary.ContainsKey(key);
        }

        public List<string> getMenutItems(string key)
        {
            List<string> list = new List<string>();
            // Returns the titles indexed under the key, in the inner dictionary's enumeration
            // order. An unknown key gives an empty list rather than an exception.
            if (this.menu_dictonary.ContainsKey(key)&&this.menu_dictonary[key].Keys.Count != 0)
            {
                foreach (string name in this.menu_dictonary[key].Keys)
                {
                    list.Add(name);
                }
            }
           
            return list;
            
        }

        /// <summary>
        /// 获取菜单模块
        /// </summary>
        /// <returns></returns>
        private XmlNode getMoudlesXmlNode()
        {
            // Expects a root element named Configuration. If there is none, the list is empty and
            // indexing [0] returns null, so callers then fail when they use the node.
            return configXml.SelectNodes("Configuration/Moudles")[0];
        }
     
        /// <summary>
        /// 获取菜单节点
        /// </summary>
        /// <param name="key"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public XmlNode getXmlNode(string key, string title)
        {
            Dictionary<string, XmlNode> dict;
            // Both lookups use the indexer, so a missing key or title throws KeyNotFoundException
            // instead of returning null.
            dict = menu_dictonary[key];
            return dict[title];
        }
        /// <summary>
        /// 获取当前控件名称
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public string getStepControlName(XmlNode xmlNode)
        {
            
            return xmlNode.Attributes["contrlName"].Value;
        }
        /// <summary>
        /// 获取数据源列名称
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public string getStepColName(XmlNode xmlNode)
        {
            // Unlike getNativeVoList, a missing colName gives null here, not "".
            if (xmlNode.Attributes["colName"] == null)
            {
                return null;
            }
            return xmlNode.Attributes["colName"].Value;
        }
        /// <summary>
        /// 获取停留时间
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public int getDescriptionShowTime(XmlNode xmlNode)
        {
           
            // Returns 100 when there is no description child or no showTime attribute. Otherwise
            // the stored text is converted by DataType.strToInt.
            if (xmlNode.SelectNodes("description").Count > 0)
            {
                XmlNode xmlNode1 = xmlNode.SelectNodes("description")[0];
                if (xmlNode1.Attributes["showTime"] == null)
                {
                    return 100;
                }
                return DataType.strToInt(xmlNode1.Attributes["showTime"].Value);
            }
            return 100;
        }
        /// <summary>
        /// 是否有停留时间
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public Boolean isDescription(XmlNode xmlNode)
        {
            XmlNodeList list;
            list = xmlNode.SelectNodes("description");
            // True only when a description child exists and its text is non-empty. A description
            // with an empty message counts as false.
            if (list.Count != 0)
            {
                if (list[0].InnerText != "")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取描述内容
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public string getStepDescription(XmlNode xmlNode)
        {

            // A step with no description child gives "", so callers get an empty string rather
            // than null.
            if (xmlNode.SelectNodes("description").Count == 0)
            {
                return "";
            }
            return xmlNode.SelectNodes("description")[0].InnerText;
        }
        /// <summary>
        /// 窗体操作是否是SetValue
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public Boolean isSetValue(XmlNode xmlNode)
        {
            if (xmlNode.SelectNodes("event").Count >0)
            {
                return true;
            }
            return false;
        }

        public Boolean isEvent(XmlNode xmlNode)
        {
            if (xmlNode.SelectNodes("event").Count > 0)
            {
                return true;
            }
            return false;
        }

        public string getEventType(XmlNode xmlNode)
        {
            if (xmlNode.SelectNodes("event").Count ==0)
            {
                return "";
            }
            // Takes the first event child. If that child has no eventType attribute, as SetValue
            // events written by addStep do not, reading .Value throws.
            string result = xmlNode.SelectNodes("event")[0].Attributes["eventType"].Value;
            return result;
        }

        public Boolean getIsEndEvent(XmlNode xmlNode)
        {
            // Assumes at least one event child exists. A missing isEndEvent attribute means false,
            // and any other value goes through Boolean.Parse, so only "true" or "false" (any case)
            // is accepted.
            if (xmlNode.SelectNodes("event")[0].Attributes["isEndEvent"] == null)
            {
                return false;
            }
            return Boolean.Parse(xmlNode.SelectNodes("event")[0].Attributes["isEndEvent"].Value);
        }
        /// <summary>
        /// 获取控件属性
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public string getSetValueProperty(XmlNode xmlNode)
        {
            if (xmlNode.SelectNodes("event").Count == 0)
            {
                return "";
            }
            // Reads the property attribute of the first event child. A Click event written by
            // addStep has no such attribute, so reading it throws.
            string result = xmlNode.SelectNodes("event")[0].Attributes["property"].Value;
            return result;
        }
        /// <summary>
        /// 获取控件属性的值
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public string getSetValueValue(XmlNode xmlNode)
        {
            if (xmlNode.SelectNodes("event").Count == 0)
            {
                return "";
            }
            // Same rule as getSetValueProperty, but for the value attribute.
            string result = xmlNode.SelectNodes("event")[0].Attributes["value"].Value;
            return result;
        }


        /// <summary>
        /// 获取当前从Control控件参数的窗体
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static Control getCurrentForm(Control c)
        {
            // Returns null when the control is not on a form.
            return c.FindForm();
        }
        /// <summary>
        /// 获取当前窗体的标题
        /// </summary>
        /// <param name="formControl"></param>
        /// <returns></returns>
        public static string getFormTitle(Control formControl)
        {
            // Uses the control's own Text when it is not empty. Otherwise it uses the
            // grandparent's Text, and returns "" if there is no parent or grandparent.
            if (formControl.Text != "")
            {
                return formControl.Text;
            }
            if (formControl.Parent == null || formControl.Parent.Parent == null)
            {
                return "";
            }
            return formControl.Parent.Parent.Text;
        }
        /// <summary>
        /// 获取窗口在配置文件窗口中的Key
        /// </summary>
        /// <param name="formControl"></param>
        /// <returns></returns>
        public static string getKey(Control formControl)
        {
            string formType;
            if (formControl == null)
            {
                return "";
            }
            else
            {
                // The runtime type's full name, including namespace, becomes the type part of the
                // key. It must match the type attribute saved for the module.
                formType = formControl.GetType().ToString();
            }
            // The cast requires formControl to be an FrmBaseFrame or a subclass, or it throws
            // InvalidCastException. The variable is not used after that.
            FrmBaseFrame xForm = (FrmBaseFrame)formControl;
            

                // Builds the same key that loadConfig uses, from the form's type name and the
                // title chosen by getFormTitle.
                return NativeConfig.getInstance().getkey(formType, NativeConfig.getFormTitle(formControl));
        }

        /// <summary>
        /// 获取当前的控件焦点，
        /// </summary>
        /// <returns></returns>
        public static Control GetFocusedControl()
        {
            Control focusedControl=null; // To hold the focused control
            IntPtr focusedHandle = IntPtr.Zero;
            // To hold the focused handle
            focusedHandle = GetFocus();
            // GetFocus returns zero when no window attached to the calling thread has keyboard
            // focus.
            if (focusedHandle != IntPtr.Zero)
            {
                // Note that if the focused Handle is not a .Net... etc
                // a null reference is returned.

                focusedControl = Control.FromHandle(focusedHandle);
            }
            // Null when nothing has focus or when the handle does not belong to a WinForms control
            // in this process.
            return focusedControl;
        }
    }
}
