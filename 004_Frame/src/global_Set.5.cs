/*
 * Provides small static helpers that each cast their object arguments to a concrete type and
 * forward to a single call. They cover setting MobilePayMent payment properties, the steps of
 * writing and reading XML, setting fields and properties by reflection with type conversion,
 * string joining and slicing, file copy, delete and existence checks, SymmetryCrypt and password
 * encode/decode calls, and saving local settings. A wrong argument type surfaces as an
 * InvalidCastException at the cast, not inside the forwarded call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Management;
using System.Security.Cryptography;
using System.Xml;

namespace Frame
{
    public partial class global_Set
    {
        /// <summary>
        /// Each setter helper casts c to MobilePayMent and e to string, then assigns. A null e
        /// casts cleanly and reaches the property as null.
        /// </summary>
        internal static void SetAliSubMerchantPid(object c, object e)
        {
            ((MobilePayMent)c).ali_子商户PID = (string)e;
        }

        internal static void SetWxAppId(object c, object e)
        {
            ((MobilePayMent)c).wx_开发者AppID = (string)e;
        }

        internal static void SetWxMerchantId(object c, object e)
        {
            ((MobilePayMent)c).wx_开发者商户号 = (string)e;
        }

        internal static void SetWxPayKey(object c, object e)
        {
            ((MobilePayMent)c).wx_开发者支付秘钥 = (string)e;
        }

        /// <summary>
        /// Unlike the string setters around it, this one takes a typed bool, so no cast of the
        /// value is needed.
        /// </summary>
        internal static void SetWxPayEnabled(object c, bool value)
        {
            ((MobilePayMent)c).wx_启用微信支付 = value;
        }

        internal static void SetWxSubMerchantId(object c, object e)
        {
            ((MobilePayMent)c).wx_子商户商户号 = (string)e;
        }

        /// <summary>
        /// The UTF-16 encoding is returned typed as object, so callers must cast it back to
        /// Encoding before use.
        /// </summary>
        internal static object GetUnicodeEncoding()
        {
            return Encoding.Unicode;
        }

        /// <summary>
        /// The cast is to XmlTextWriter rather than XmlWriter because Formatting is a property of
        /// XmlTextWriter only. Passing any other writer throws.
        /// </summary>
        internal static void SetXmlWriterFormatting(object c, Formatting e)
        {
            ((XmlTextWriter)c).Formatting = e;
        }

        /// <summary>
        /// The writer helpers must run in the order XmlWriter enforces: start document, start
        /// element, element strings, end element, end document, close. Calling them out of order
        /// makes the writer throw InvalidOperationException.
        /// </summary>
        internal static void XmlWriteStartDocument(object c)
        {
            ((XmlWriter)c).WriteStartDocument();
        }

        internal static void XmlWriteStartElement(object c, object e)
        {
            ((XmlWriter)c).WriteStartElement((string)e);
        }

        /// <summary>
        /// EncryptPass hands c to Add_Pass uncast, whereas DecryptPass below casts its argument to
        /// string before calling Dec_Pass.
        /// </summary>
        internal static object EncryptPass(object c)
        {
            return Add_Pass((object)c);
        }

        internal static void XmlWriteElementString(object c, object e, object g)
        {
            ((XmlWriter)c).WriteElementString((string)e, (string)g);
        }

        /// <summary>
        /// These getters expose the static members LimitLibID and type_入库价格输入 unchanged.
        /// </summary>
        internal static int GetLimitLibID()
        {
            return LimitLibID;
        }

        internal static object GetInboundPriceInputType()
        {
            return type_入库价格输入;
        }

        internal static void XmlWriteEndElement(object c)
        {
            ((XmlWriter)c).WriteEndElement();
        }

        internal static void XmlWriteEndDocument(object c)
        {
            ((XmlWriter)c).WriteEndDocument();
        }

        internal static void XmlCloseWriter(object c)
        {
            ((XmlWriter)c).Close();
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path.
        /// </summary>
        internal static bool FileExistsAt(object c)
        {
            return File.Exists((string)c);
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so ("a", null, "b") gives "ab".
        /// </summary>
        internal static object ConcatThree(object c, object e, object g)
        {
            return string.Concat((string)c, (string)e, (string)g);
        }

        internal static void XmlLoadDocument(object c, object e)
        {
            ((XmlDocument)c).Load((string)e);
        }

        internal static object XmlGetDocumentElement(object c)
        {
            return ((XmlDocument)c).DocumentElement;
        }

        /// <summary>
        /// Converts a runtime handle, such as one from typeof, into its Type object.
        /// </summary>
        internal static Type TypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle((RuntimeTypeHandle)c);
        }

        internal static object GetMemberName(object c)
        {
            return ((MemberInfo)c).Name;
        }

        /// <summary>
        /// Matches elements with tag name e at any depth below c, not only its direct children.
        /// </summary>
        internal static object XmlGetElementsByTagName(object c, object e)
        {
            return ((XmlElement)c).GetElementsByTagName((string)e);
        }

        internal static int XmlGetNodeCount(object c)
        {
            return ((XmlNodeList)c).Count;
        }

        /// <summary>
        /// The XmlNodeList indexer returns null for an out-of-range index rather than throwing, so
        /// an index at or past XmlGetNodeCount yields null.
        /// </summary>
        internal static object XmlGetNodeAt(object c, int e)
        {
            return ((XmlNodeList)c)[e];
        }

        internal static object XmlGetInnerXml(object c)
        {
            return ((XmlNode)c).InnerXml;
        }

        internal static object DecryptPass(object c)
        {
            return Dec_Pass((string)c);
        }

        internal static Type GetFieldType(object c)
        {
            return ((FieldInfo)c).FieldType;
        }

        /// <summary>
        /// When e is typeof(int), the string "12" becomes the int 12. Text that cannot be converted
        /// throws FormatException or InvalidCastException. Paired with GetFieldType or
        /// GetPropertyType, this converts a value to a member's declared type before it is set.
        /// </summary>
        internal static object ChangeValueType(object c, Type e)
        {
            return Convert.ChangeType((object)c, (Type)e);
        }

        /// <summary>
        /// e is the target instance; for a static field FieldInfo.SetValue ignores it.
        /// </summary>
        internal static void SetFieldValue(object c, object e, object g)
        {
            ((FieldInfo)c).SetValue((object)e, (object)g);
        }

        internal static Type GetPropertyType(object c)
        {
            return ((PropertyInfo)c).PropertyType;
        }

        /// <summary>
        /// i is the index argument array and is null for a non-indexed property.
        /// </summary>
        internal static void SetPropertyValue(object c, object e, object g, object i)
        {
            ((PropertyInfo)c).SetValue((object)e, (object)g, (object[])i);
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        internal static object ConcatTwo(object c, object e)
        {
            return string.Concat((string)c, (string)e);
        }

        /// <summary>
        /// c must be a SymmetryCrypt instance; the decrypt helper below has the same requirement.
        /// </summary>
        internal static object CryptEncryptString(object c, object e)
        {
            return ((SymmetryCrypt)c).EncryptString((string)e);
        }

        internal static object ReplaceText(object c, object e, object g)
        {
            return ((string)c).Replace((string)e, (string)g);
        }

        /// <summary>
        /// Returns the text from index e to the end, so ("abcdef", 2) gives "cdef". An e equal to
        /// the length gives "", and a negative e or one past the length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringFrom(object c, int e)
        {
            return ((string)c).Substring((int)e);
        }

        internal static object CryptDecryptString(object c, object e)
        {
            return ((SymmetryCrypt)c).DecryptString((string)e);
        }

        /// <summary>
        /// When g is true an existing destination is overwritten; when g is false File.Copy throws
        /// IOException if the destination already exists.
        /// </summary>
        internal static void CopyFileTo(object c, object e, bool g)
        {
            File.Copy((string)c, (string)e, (bool)g);
        }

        /// <summary>
        /// Accepts any FileSystemInfo, so both FileInfo and DirectoryInfo work here.
        /// </summary>
        internal static DateTime GetCreationTime(object c)
        {
            return ((FileSystemInfo)c).CreationTime;
        }

        /// <summary>
        /// File.Delete does not throw when the file is already absent, provided its directory
        /// exists.
        /// </summary>
        internal static void DeleteFileAt(object c)
        {
            File.Delete((string)c);
        }

        internal static object ConcatFour(object c, object e, object g, object i)
        {
            return string.Concat((string)c, (string)e, (string)g, (string)i);
        }

        /// <summary>
        /// Passes back SaveAll_LocalSetting's bool result unchanged.
        /// </summary>
        internal static bool SaveAllLocalSettings()
        {
            return SaveAll_LocalSetting();
        }

        /// <summary>
        /// Application.StartupPath is the folder of the running executable, with no trailing
        /// separator.
        /// </summary>
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

    }
}
