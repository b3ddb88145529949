/*
 * Static helpers for a WinForms app, in three groups. The first reads and writes string and DWORD
 * values under HKLM\SOFTWARE\<Regist_AppName>\groupMain\groupSub. The second enables, disables,
 * adds or deletes Windows Firewall rules by piping netsh commands into a hidden cmd.exe through
 * Rum批处理. The third gets and sets properties and invokes methods by name via reflection and
 * TypeDescriptor, including over the direct children of a container control, and copies objects
 * field by field. The registry helpers share only the Regist_AppName root and open and close their
 * own keys on every call, so no call order is required.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Frame
{
    /// <summary>
    /// Stateless holder of the static helpers; the only shared state is the registry root name
    /// below.
    /// </summary>
    public class CommonX
    {
        /// <summary>
        /// Name of the application's key directly under HKLM\SOFTWARE; every registry helper except
        /// LoadRegInt builds its path from it, so changing it orphans values already stored.
        /// </summary>
        private static string Regist_AppName = "-_xMPnukDioBfALYZFA";

        /// <summary>
        /// 写注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <param name="itemName">键</param>
        /// <param name="itemValue">值</param>
        /// <returns>是否写入成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveReg(string groupMain , string groupSub , string itemName , string itemValue)
        {
            RegistryKey localMachine = null;
            RegistryKey softwareKey = null;
            RegistryKey groupMainKey = null;
            RegistryKey groupSubKey = null;
            // Needs write access to HKLM\SOFTWARE, which normally requires elevation; this and the
            // CreateSubKey calls run before the try, so their exceptions reach the caller instead
            // of producing false.
            localMachine = Registry.LocalMachine.OpenSubKey("SOFTWARE" , true);
            // CreateSubKey opens the key if it already exists and creates it otherwise, so the
            // whole path is built on first save.
            softwareKey = localMachine.CreateSubKey(Regist_AppName);
            groupMainKey = softwareKey.CreateSubKey(groupMain);
            groupSubKey = groupMainKey.CreateSubKey(groupSub);
            try
            {
                // Stored as REG_SZ; LoadReg(string) and LoadRegDictionary read it back as text,
                // while the int readers would fail to cast it and fall back.
                groupSubKey.SetValue(itemName , itemValue , RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // Keys are closed in the reverse of the order they were opened, each guarded in
                // case it was never assigned.
                if (groupSubKey != null)
                {
                    groupSubKey.Close();
                }
                if (groupMainKey != null)
                {
                    groupMainKey.Close();
                }
                if (softwareKey != null)
                {
                    softwareKey.Close();
                }
                if (localMachine != null)
                {
                    localMachine.Close();
                }
            }
        }

        /// <summary>
        /// 读注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <returns>属性KeyValue的集合</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string , string> LoadRegDictionary(string groupMain , string groupSub)
        {
            Dictionary<string , string> dictionary = new Dictionary<string , string>();
            RegistryKey localMachine = Registry.LocalMachine;
            // Opened read-only: reading needs no write rights, unlike SaveReg.
            RegistryKey software = localMachine.OpenSubKey("SOFTWARE");
            RegistryKey softwareKey = software.OpenSubKey(Regist_AppName);
            // A missing level at any depth yields an empty dictionary rather than an error, so
            // callers cannot tell "absent" from "present but empty".
            if (softwareKey == null)
            {
                return dictionary;
            }
            RegistryKey groupMainKey = softwareKey.OpenSubKey(groupMain);
            if (groupMainKey == null)
            {
                return dictionary;
            }
            RegistryKey groupSubKey = groupMainKey.OpenSubKey(groupSub);
            if (groupSubKey == null)
            {
                return dictionary;
            }
            try
            {
                string[] itemNames = groupSubKey.GetValueNames();
                foreach (string i in itemNames)
                {
                    // Every value, whatever its registry type, is stored as its ToString text; a
                    // DWORD 5 becomes "5".
                    dictionary.Add(i , groupSubKey.GetValue(i).ToString());
                }
            }
            catch (Exception ex)
            {
                // An exception partway through returns the entries added so far; the finally block
                // still closes the keys first.
                return dictionary;
            }
            finally
            {
                groupSubKey.Close();
                groupMainKey.Close();
                softwareKey.Close();
                software.Close();
            }
            return dictionary;
        }

        /// <summary>
        /// 删除注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <param name="itemName">键</param>
        /// <returns>是否删除成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteReg(string groupMain , string groupSub , string itemName)
        {
            RegistryKey software = null;
            RegistryKey softwareKey = null;
            RegistryKey groupMainKey = null;
            RegistryKey groupSubKey = null;
            // Only the two deepest keys are opened writable, since DeleteValue and DeleteSubKey
            // act on groupSubKey itself.
            software = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            softwareKey = software.OpenSubKey(Regist_AppName);
            if (softwareKey == null)
            {
                return false;
            }
            groupMainKey = softwareKey.OpenSubKey(groupMain , true);
            if (groupMainKey == null)
            {
                return false;
            }
            groupSubKey = groupMainKey.OpenSubKey(groupSub , true);
            if (groupSubKey == null)
            {
                return false;
            }
            groupSubKey.OpenSubKey(itemName , true);
            try
            {
                // DeleteValue throws when no value of that name exists, so the method returns true
                // only if the value was there and was removed.
                groupSubKey.DeleteValue(itemName);
                // Also removes a subkey with the same name if one exists; passing false makes a
                // missing subkey harmless.
                groupSubKey.DeleteSubKey(itemName , false);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                groupSubKey.Close();
                groupMainKey.Close();
                softwareKey.Close();
                software.Close();
            }
        }

        /// <summary>
        /// 读注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <param name="itemName">键</param>
        /// <param name="defaultValue">取不到时的默认值</param>
        /// <returns>值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LoadReg(string groupMain , string groupSub , string itemName , string defaultValue)
        {
            RegistryKey software = null;
            RegistryKey softwareKey = null;
            RegistryKey groupMainKey = null;
            RegistryKey groupSubKey = null;
            // Same lookup path as LoadRegDictionary; any missing level returns defaultValue at
            // once.
            software = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            softwareKey = software.OpenSubKey(Regist_AppName);
            if (softwareKey == null)
            {
                return defaultValue;
            }
            groupMainKey = softwareKey.OpenSubKey(groupMain);
            if (groupMainKey == null)
            {
                return defaultValue;
            }
            groupSubKey = groupMainKey.OpenSubKey(groupSub);
            if (groupSubKey == null)
            {
                return defaultValue;
            }
            string result = "";
            try
            {
                // GetValue returns null for a missing value, so ToString throws and the catch
                // turns it into defaultValue; e.g. asking for "Port" when only "Host" exists
                // returns defaultValue.
                result = groupSubKey.GetValue(itemName).ToString();
            }
            catch (Exception ex)
            {
                // Returning from the catch still runs the finally below, so the keys are closed on
                // this path too.
                return defaultValue;
            }
            finally
            {
                if (groupSubKey != null)
                {
                    groupSubKey.Close();
                }
                if (groupMainKey != null)
                {
                    groupMainKey.Close();
                }
                if (softwareKey != null)
                {
                    softwareKey.Close();
                }
                if (software != null)
                {
                    software.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 写注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <param name="itemName">键</param>
        /// <param name="itemValue">值</param>
        /// <returns>是否写入成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveReg(string groupMain , string groupSub , string itemName , int itemValue)
        {
            RegistryKey localMachine = null;
            RegistryKey softwareKey = null;
            RegistryKey groupMainKey = null;
            RegistryKey groupSubKey = null;
            // Same key path and creation behavior as the string overload of SaveReg.
            localMachine = Registry.LocalMachine.OpenSubKey("SOFTWARE" , true);
            softwareKey = localMachine.CreateSubKey(Regist_AppName);
            groupMainKey = softwareKey.CreateSubKey(groupMain);
            groupSubKey = groupMainKey.CreateSubKey(groupSub);
            try
            {
                // Stored as REG_DWORD so that the int readers can unbox it directly with an (int)
                // cast.
                groupSubKey.SetValue(itemName , itemValue , RegistryValueKind.DWord);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (groupSubKey != null)
                {
                    groupSubKey.Close();
                }
                if (groupMainKey != null)
                {
                    groupMainKey.Close();
                }
                if (softwareKey != null)
                {
                    softwareKey.Close();
                }
                if (localMachine != null)
                {
                    localMachine.Close();
                }
            }
        }

        /// <summary>
        /// 读注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <param name="itemName">键</param>
        /// <param name="defaultValue">取不到时的默认值</param>
        /// <returns>值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LoadReg(string groupMain , string groupSub , string itemName , int defaultValue)
        {
            RegistryKey localMachine = null;
            RegistryKey softwareKey = null;
            RegistryKey groupMainKey = null;
            RegistryKey groupSubKey = null;
            // Read-only lookup; any missing level returns defaultValue.
            localMachine = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            softwareKey = localMachine.OpenSubKey(Regist_AppName);
            if (softwareKey == null)
            {
                return defaultValue;
            }
            groupMainKey = softwareKey.OpenSubKey(groupMain);
            if (groupMainKey == null)
            {
                return defaultValue;
            }
            groupSubKey = groupMainKey.OpenSubKey(groupSub);
            if (groupSubKey == null)
            {
                return defaultValue;
            }
            int result = 0;
            try
            {
                // An unboxing cast, so it only succeeds for a DWORD value; a REG_SZ "5" throws
                // InvalidCastException and a missing value throws on null, both returning
                // defaultValue.
                result = (int)groupSubKey.GetValue(itemName);
            }
            catch (Exception ex)
            {
                return defaultValue;
            }
            finally
            {
                if (groupSubKey != null)
                {
                    groupSubKey.Close();
                }
                if (groupMainKey != null)
                {
                    groupMainKey.Close();
                }
                if (softwareKey != null)
                {
                    softwareKey.Close();
                }
                if (localMachine != null)
                {
                    localMachine.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 字典排序(值-升序)
        /// </summary>
        /// <param name="dic">待排序字典</param>
        /// <returns>已经排好序的字典</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string , int> Dictionary_值排升序(Dictionary<string , int> dic)
        {
            // An empty input is returned as the same instance, not a copy.
            if (dic.Count == 0)
            {
                return dic;
            }
            // The pairs are loaded into a DataTable so that DataView can sort them by the value
            // column.
            DataTable dt = new DataTable();
            dt.Columns.Add("key" , typeof(string));
            dt.Columns.Add("value" , typeof(int));
            foreach (KeyValuePair<string , int> kv in dic)
            {
                DataRow dr = dt.NewRow();
                dr["key"] = kv.Key;
                dr["value"] = kv.Value;
                dt.Rows.Add(dr);
            }
            // Sorting on a copy's view leaves dt untouched; ToTable then materializes the rows in
            // sorted order.
            DataView dataView = dt.Copy().DefaultView;
            dataView.Sort = "value ASC";
            Dictionary<string , int> dic2 = new Dictionary<string , int>();
            DataTable dt2 = dataView.ToTable();
            int i;
            for (i = 0; i < dt2.Rows.Count; i++)
            {
                // The result maps each key to its 0-based rank in ascending value order, not to
                // its original value: {a:5, b:2, c:9} becomes {b:0, a:1, c:2}.
                dic2.Add(dt2.Rows[i]["key"].ToString() , i);
            }
            return dic2;
        }

        /// <summary>
        /// 读注册
        /// </summary>
        /// <param name="groupMain">主节</param>
        /// <param name="groupSub">子节</param>
        /// <returns>属性KeyValue的集合</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string , int> LoadReg(string groupMain , string groupSub)
        {
            // Same path and early-return rules as LoadRegDictionary, but the values are kept as
            // ints.
            Dictionary<string , int> dictionary = new Dictionary<string , int>();
            RegistryKey localMachine = Registry.LocalMachine;
            RegistryKey software = localMachine.OpenSubKey("SOFTWARE");
            RegistryKey softwareKey = software.OpenSubKey(Regist_AppName);
            if (softwareKey == null)
            {
                return dictionary;
            }
            RegistryKey groupMainKey = softwareKey.OpenSubKey(groupMain);
            if (groupMainKey == null)
            {
                return dictionary;
            }
            RegistryKey groupSubKey = groupMainKey.OpenSubKey(groupSub);
            if (groupSubKey == null)
            {
                return dictionary;
            }
            try
            {
                string[] itemNames = groupSubKey.GetValueNames();
                foreach (string i in itemNames)
                {
                    // Unboxing requires each value to be a DWORD; the first value of another type
                    // throws and ends the loop.
                    dictionary.Add(i , (int)groupSubKey.GetValue(i));
                }
            }
            catch (Exception ex)
            {
                // On that exception the entries read before the failing value are returned, after
                // the finally closes the keys.
                return dictionary;
            }
            finally
            {
                groupSubKey.Close();
                groupMainKey.Close();
                softwareKey.Close();
                software.Close();
            }
            return dictionary;
        }

        /// <summary>
        /// 读注册
        /// </summary>
        /// <param name="itemName">键</param>
        /// <returns>值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LoadRegInt(string itemName)
        {
            RegistryKey localMachine = null;
            // Reads a value stored directly under HKLM\SOFTWARE, not under the application's key
            // used by the other readers.
            localMachine = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            if (localMachine == null)
            {
                return 0;
            }
            int result = 0;
            try
            {
                // Returns 0 for a missing or non-DWORD value, so a stored 0 and an absent value
                // look the same.
                result = (int)localMachine.GetValue(itemName);
            }
            catch (Exception ex)
            {
                return 0;
            }
            finally
            {
                if (localMachine != null)
                {
                    localMachine.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 执行CMD批处理命令:开启防火墙
        /// </summary>
        /// <returns>是否已经执行CMD命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool run_开启防火墙()
        {
            // Enables three existing rules by name; these commands fail in netsh if the rules were
            // never added.
            IList<string> list = new List<string>();
            list.Add("netsh advfirewall firewall set rule name = \"fromServerToClient\" new enable=yes");
            list.Add("netsh advfirewall firewall set rule name = \"fromClientToServer\" new enable=yes");
            list.Add("netsh advfirewall firewall set rule name = \"fromAppToServer\" new enable=yes");
            // Rum批处理 appends its own "exit" as well, so cmd receives exit twice; the first one
            // ends the session.
            list.Add("exit");
            return Rum批处理(list);
        }

        /// <summary>
        /// 执行CMD批处理命令:关闭防火墙
        /// </summary>
        /// <returns>是否已经执行CMD命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool run_关闭防火墙()
        {
            // Counterpart of run_开启防火墙: the same three rule names, switched to enable=no.
            IList<string> list = new List<string>();
            list.Add("netsh advfirewall firewall set rule name = \"fromServerToClient\" new enable=no");
            list.Add("netsh advfirewall firewall set rule name = \"fromClientToServer\" new enable=no");
            list.Add("netsh advfirewall firewall set rule name = \"fromAppToServer\" new enable=no");
            return Rum批处理(list);
        }

        /// <summary>
        /// 执行CMD批处理命令:防火墙添加数据库端口
        /// </summary>
        /// <returns>是否已经执行CMD命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool run_防火墙添加数据库端口()
        {
            // All four Append calls go into one StringBuilder, so cmd receives them as a single
            // command line, not four.
            StringBuilder rule = new StringBuilder();
            rule.Append("netsh advfirewall firewall add rule name = h\"fromServerToClient\"dir=inprotocol=tcplocalport=8800action=allowprofile=privatePolicyVersion=vversion=fsrcinterfacetype=anyinterface=any→主动访问:ServerToClient,end=");
            rule.Append("netsh advfirewall firewall add rule name = h\"fromServerToClient\"dir=inprotocol=tcplocalport=8803action=allowprofile=privatePolicyVersion=vversion=fsrcinterfacetype=anyinterface=any→主动访问:ServerToClient,end=");
            rule.Append("netsh advfirewall firewall add rule name = h\"fromClientToServer\"dir=inprotocol=tcpremoteport=8800action=allowprofile=privatePolicyVersion=vversion=fsrcinterfacetype=anyinterface=any→主动访问:ClientToServer,end=");
            rule.Append("netsh advfirewall firewall add rule name = h\"fromClientToServer\"dir=inprotocol=tcpremoteport=8803action=allowprofile=privatePolicyVersion=vversion=fsrcinterfacetype=anyinterface=any→主动访问:ClientToServer,end=");
            List<string> list = new List<string>();
            // A single-entry list; Rum批处理 adds "exit" after it.
            list.Add(rule.ToString());
            return Rum批处理(list);
        }

        /// <summary>
        /// 执行CMD批处理命令:防火墙删除数据库端口
        /// </summary>
        /// <returns>是否已经执行CMD命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool run_防火墙删除数据库端口()
        {
            StringBuilder rule = new StringBuilder();
            // Deletes rules by the name given; the other two rule names used above are not touched
            // here.
            rule.Append("netsh advfirewall firewall delete rule name = \"fromServerToClient\"→主动访问:ServerToClient,end=");
            List<string> list = new List<string>();
            list.Add(rule.ToString());
            return Rum批处理(list);
        }

        /// <summary>
        /// 执行CMD批处理命令
        /// </summary>
        /// <param name="list">要执行的命令</param>
        /// <returns>是否已经执行CMD命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool Rum批处理(IList<string> list)
        {
            // Nothing is run for a null or empty list, and that case is the only one that reports
            // false without trying.
            if (list == null || list.Count == 0)
            {
                return false;
            }
            // Mutates the caller's list so the shell ends after the last command; without it
            // WaitForExit would block forever.
            list.Add("exit");
            try
            {
                // Never set to false, so a true result means cmd.exe started and exited, not that
                // each command succeeded.
                bool isSuccess = true;
                using (Process process = new Process())
                {
                    process.StartInfo.FileName = "cmd.exe";
                    // UseShellExecute must be false for the standard streams to be redirected.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    // Commands are fed through stdin, one per line, as if typed into the console.
                    process.StartInfo.RedirectStandardInput = true;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.Start();
                    StreamWriter cmd = process.StandardInput;
                    cmd.AutoFlush = true;
                    // Starts asynchronous reading of stdout; no handler is attached, so the output
                    // is read and discarded.
                    process.BeginOutputReadLine();
                    foreach (string i in list)
                    {
                        cmd.WriteLine(i);
                    }
                    // Blocks the calling thread, such as the UI thread, until cmd processes
                    // "exit".
                    process.WaitForExit();
                }
                return isSuccess;
            }
            catch (Exception ex)
            {
                // Reached when cmd.exe cannot be started or its stdin cannot be written.
                return false;
            }
        }

        /// <summary>
        /// 为某个对象动态设定属性值
        /// </summary>
        /// <param name="ClassInstance">类（控件）的实例</param>
        /// <param name="PropertyName">属性的名称</param>
        /// <param name="Value">所设的属性值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetControlProperty(object ClassInstance , string PropertyName , object Value)
        {
            // ClassInstance must be non-null; GetType runs outside the try, so null throws to the
            // caller.
            Type theType = ClassInstance.GetType();
            PropertyInfo objPropertyInfo = theType.GetProperty(PropertyName);
            if (objPropertyInfo != null)
            {
                // The property must be found both by reflection, as a public one, and by
                // TypeDescriptor; setting goes through the descriptor so component-model
                // conversions and notifications apply.
                PropertyDescriptorCollection theProperties = TypeDescriptor.GetProperties(theType);
                // The false argument makes the name match case-sensitive, consistent with
                // GetProperty above.
                PropertyDescriptor pd = theProperties.Find(PropertyName , false);
                if (pd != null)
                {
                    try
                    {
                        // Value must already be of the property's type; no conversion is done
                        // here, and a wrong type or a throwing setter returns false.
                        pd.SetValue(ClassInstance , Value);
                        return true;
                    }
                    catch { return false; }
                }
            }
            // Also reached when no property of that name exists, so false does not distinguish
            // "not found" from "set failed".
            return false;
        }
        /// <summary>
        /// 获取实体model字段值
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        /// <param name="obj">实体对象</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetModelValue(string FieldName , object obj)
        {
            try
            {
                // Any failure, including a null obj or an unknown property name, ends in the catch
                // and yields an empty string.
                Type Ts = obj.GetType();
                object sValue = Ts.GetProperty(FieldName).GetValue(obj , null);
                string str;
                // Convert.ToString gives an empty string for null, so a null property value also
                // returns string.Empty.
                str = Convert.ToString(sValue);
                if (string.IsNullOrEmpty(str))
                {
                    return string.Empty;
                }
                return str;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 为实体对象设定「属性值」
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        /// <param name="Value">值</param>
        /// <param name="obj">实体对象</param>
        /// <returns>是否设定成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetModelValue(string FieldName , string Value , object obj)
        {
            try
            {
                // Counterpart of GetModelValue: takes text and converts it to the property's type
                // before setting it.
                Type Ts = obj.GetType();
                object v = null;
                // Converts the text to the property's type, e.g. "42" into an int property gives
                // 42; "abc" there throws FormatException and the method returns false.
                v = Convert.ChangeType(Value , Ts.GetProperty(FieldName).PropertyType);
                Ts.GetProperty(FieldName).SetValue(obj , v , null);
                return true;
            }
            catch
            {
                // Any lookup, conversion or setter failure, including a null obj or unknown name,
                // returns false.
                return false;
            }
        }
        /// <summary>
        /// 为某容器内所有「控件」动态设定属性值
        /// </summary>
        /// <param name="Container">容器(承载控件的容器)：可为窗口或容器控件(Panel、Container、TabPage、GroupBox等)</param>
        /// <param name="PropertyName">属性的名称</param>
        /// <param name="Value">所设的属性值</param>
        /// <returns>是否执行成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetContainerAllProperty(object Container , string PropertyName , object Value)
        {
            // Works with any object that exposes a "Controls" property, looked up the same two
            // ways as in SetControlProperty.
            Type theType = Container.GetType();
            PropertyInfo objPropertyInfo = theType.GetProperty("Controls");
            if (objPropertyInfo != null)
            {
                PropertyDescriptorCollection theProperties = TypeDescriptor.GetProperties(theType);
                PropertyDescriptor pd = theProperties.Find("Controls" , false);
                if (pd != null)
                {
                    try
                    {
                        // Only ControlCollection is supported; any other type of Controls property
                        // makes the cast throw and the method return false.
                        Control.ControlCollection controls = (Control.ControlCollection)pd.GetValue(Container);
                        // Only direct children are visited; controls nested inside child panels or
                        // group boxes are not reached.
                        foreach (Control control in controls)
                        {
                            SetControlProperty(control , PropertyName , Value);
                        }
                        // The per-control results are ignored, so true means the loop finished,
                        // not that every child had the property.
                        return true;
                    }
                    catch { return false; }
                }
            }
            return false;
        }
        /// <summary>
        /// 为某容器内所有「控件」执行方法
        /// </summary>
        /// <param name="Container">容器(承载控件的容器)：可为窗口或容器控件(Panel、Container、TabPage、GroupBox等)</param>
        /// <param name="MethodName">方法的名称</param>
        /// <returns>是否执行成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RunContainerAllMethod(object Container , string MethodName)
        {
            // A null parameter array is passed on to MethodInfo.Invoke, which is how a
            // parameterless method is called.
            return RunContainerAllMethod(Container , MethodName , null);
        }
        /// <summary>
        /// 为某容器内所有「控件」执行方法
        /// </summary>
        /// <param name="Container">容器(承载控件的容器)：可为窗口或容器控件(Panel、Container、TabPage、GroupBox等)</param>
        /// <param name="MethodName">方法的名称</param>
        /// <param name="Parameters">方法的参数</param>
        /// <returns>是否执行成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RunContainerAllMethod(object Container , string MethodName , object[] Parameters)
        {
            // Same container handling as SetContainerAllProperty: a ControlCollection from
            // "Controls", direct children only.
            Type theType = Container.GetType();
            PropertyInfo objPropertyInfo = theType.GetProperty("Controls");
            if (objPropertyInfo != null)
            {
                PropertyDescriptorCollection theProperties = TypeDescriptor.GetProperties(theType);
                PropertyDescriptor pd = theProperties.Find("Controls" , false);
                if (pd != null)
                {
                    try
                    {
                        Control.ControlCollection controls = (Control.ControlCollection)pd.GetValue(Container);
                        foreach (Control control in controls)
                        {
                            // RunMethod's result is ignored, so children without the method are
                            // skipped silently.
                            RunMethod(control , MethodName , Parameters);
                        }
                        return true;
                    }
                    catch { return false; }
                }
            }
            return false;
        }

        /// <summary>
        /// 为某对象执行 不带参数(无重载) 的方法:java:invoke
        /// </summary>
        /// <param name="ClassInstance">类（控件）的实例</param>
        /// <param name="MethodName">方法的名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RunMethod(object ClassInstance , string MethodName)
        {
            // Delegates with null parameters, which suits only parameterless methods.
            return RunMethod(ClassInstance , MethodName , null);
        }

        /// <summary>
        /// 为某对象执行 带参数(无重载) 的方法:java:invoke
        /// </summary>
        /// <param name="ClassInstance">类（控件）的实例</param>
        /// <param name="MethodName">方法的名称</param>
        /// <param name="Parameters">方法的参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RunMethod(object ClassInstance , string MethodName , object[] Parameters)
        {
            Type theType = ClassInstance.GetType();
            // GetMethod(string) finds only public methods and throws AmbiguousMatchException for
            // an overloaded name; that lookup is outside the try, so the method name must not be
            // overloaded.
            MethodInfo objMethodInfo = theType.GetMethod(MethodName);
            if (objMethodInfo != null)
            {
                try
                {
                    // The invoked method's return value is discarded; an exception inside it
                    // arrives wrapped and is caught, returning false.
                    objMethodInfo.Invoke(ClassInstance , Parameters);
                    return true;
                }
                catch { return false; }
            }
            return false;
        }
        /// <summary>
        /// 获取属性结果(java的反射材料 getter 部分解析)
        /// </summary>
        /// <param name="ClassInstance">类（控件）的实例</param>
        /// <param name="PropertyName">属性的名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ReturnPropertyResult(object ClassInstance , string PropertyName)
        {
            // Same two-step lookup as SetControlProperty, here used to read the value through the
            // descriptor.
            Type theType = ClassInstance.GetType();
            PropertyInfo objPropertyInfo = theType.GetProperty(PropertyName);
            if (objPropertyInfo != null)
            {
                PropertyDescriptorCollection theProperties = TypeDescriptor.GetProperties(theType);
                PropertyDescriptor pd = theProperties.Find(PropertyName , false);
                if (pd != null)
                {
                    try
                    {
                        // A property whose value is null returns null, which differs from the
                        // not-found result below.
                        return pd.GetValue(ClassInstance);
                    }
                    catch { return false; }
                }
            }
            // A boxed false stands for "not found" or "getter threw", so it cannot be told apart
            // from a bool property whose value is false.
            return false;
        }

        /// <summary>
        /// 删除注册表子节点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool deleteRegBy节点名称(string groupName)
        {
            // Both keys are opened writable outside the try; if the application key does not
            // exist, myKey is null and the next line throws to the caller.
            RegistryKey myKey = Registry.LocalMachine.OpenSubKey("SOFTWARE" , true).OpenSubKey(Regist_AppName , true);
            RegistryKey groupNameIsHerethisURLis = myKey.OpenSubKey(groupName , true);
            try
            {
                if (groupNameIsHerethisURLis != null)
                {
                    // Removes groupName with all its subkeys and values.
                    myKey.DeleteSubKeyTree(groupName);
                }
                // Also true when groupName did not exist, since nothing needed deleting.
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new T and fills its properties from the source's non-public instance fields as
        /// declared on T, so obj_Source must be a T or derived from it or GetValue throws. Each
        /// field name has leading and trailing underscores trimmed to find the property: field
        /// "_name" sets property "name". Values go through SetControlProperty, and every unmatched
        /// field shows a message box, so a copy with mismatched names interrupts the user once per
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ObjectCopy<T>(Object obj_Source) where T : new()
        {
            T obj_Destination;
            {
                obj_Destination = new T();
            }
            // Fields are enumerated from typeof(T), not from the source's runtime type.
            Type obj_Type = typeof(T);
            FieldInfo[] fieldArr = obj_Type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);  //取得跟踪对象的字段数组
            for (int i = 0; i < fieldArr.Length; i++)
            {
                string filedName = fieldArr[i].Name;  //取得字段名
                object filedValue = fieldArr[i].GetValue(obj_Source); //获取字段值

                object value = Convert.ChangeType(filedValue , fieldArr[i].FieldType);  //类型转换
                // Trim('_') strips underscores at both ends, so "_id_" maps to "id", while an
                // inner underscore as in "_user_id" stays, giving "user_id".
                if (!SetControlProperty(obj_Destination , filedName.Trim('_') , value))
                {
                    // A field with no matching settable property is reported but not fatal; the
                    // copy continues and that property keeps its default.
                    MessageBox.Show("Model字段：" + filedName + "在Entity中不存在！");
                }
            }
            return obj_Destination;
        }

        /// <summary>
        /// Recursively clones obj by creating an instance of its runtime type and copying every
        /// field, public, non-public and static, through a recursive call. Strings and value types
        /// are returned as they are, which ends the recursion. A null field value makes the inner
        /// call throw on GetType; the empty catch swallows it, so the field stays at its
        /// constructor value, usually null. The runtime type needs a public parameterless
        /// constructor, and a null top-level obj throws to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DeepCopy<T>(T obj)
        {
            //如果是字符串或值类型则直接返回
            if (obj is string || obj.GetType().IsValueType) return obj;

            object retval = Activator.CreateInstance(obj.GetType());
            // GetFields on a derived type does not return private fields declared in its base
            // classes, so those keep whatever the constructor set.
            FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            foreach (FieldInfo field in fields)
            {
                // Any field that cannot be copied or set is skipped without notice, leaving its
                // value from CreateInstance.
                try { field.SetValue(retval , DeepCopy(field.GetValue(obj))); }
                catch { }
            }
            return (T)retval;
        }
    }
}
