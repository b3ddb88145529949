/*
 * Creates command objects at run time from a type name and a library file name. GetCommand has
 * GetObject load the library, find the type and call its parameterless constructor, then casts the
 * result to ICommand. Every failure is logged through SaveLog.Write_App and returned as null, so
 * callers check for null instead of catching exceptions.
 */
using System;
using System.Reflection;

namespace Frame
{
    /// <summary>
    /// 命令 - 工厂类
    /// </summary>
    public class CommandGenerator
    {
        /// <summary>
        /// 根据命令字符串，和动态链接库名称，执行操作
        /// </summary>
        /// <param name="classname">命令字符串</param>
        /// <param name="dllname">动态链接库名称</param>
        /// <returns>指定的动态链接库下，指定命令的返回值</returns>
        public static ICommand GetCommand(string classname, string dllname)
        {
            object obj = CommandGenerator.GetObject(classname, dllname);
            if (obj == null)
            {
                return null;
            }

            ICommand iComm;
            try
            {
                // The cast throws when the loaded class does not implement ICommand; the catch
                // turns that into a logged null result.
                iComm = (ICommand)obj;
            }
            catch (Exception ex)
            {
                string strLog = "[ErrType]:类型转换错误！\r\n" +
                                "[ErrClassName] : " + classname +
                                "[ErrorInfo] : " + ex.Message;
                SaveLog.Write_App(strLog, true);
                return null;
            }
            return iComm;
        }

        /// <summary>
        /// 根据类名和动态链接库名称，创建指定类的实例。
        /// </summary>
        /// <param name="classname">类的完整名称</param>
        /// <param name="dllname">动态链接库名称</param>
        /// <returns>指定类的实例</returns>
        private static object GetObject(object classname, object dllname)
        {
            try
            {
                // The start path and the library name are joined directly, with no separator
                // added; a missing or invalid file makes LoadFrom throw into the catch below.
                Assembly assembly = Assembly.LoadFrom(global_Set.AppStartPath + dllname);
                // This needs the namespace-qualified type name; GetType returns null instead of
                // throwing when nothing matches, hence the explicit check.
                Type type = assembly.GetType((string)classname);

                if (type == null)
                {
                    throw new Exception("类生成错误:" + dllname + "-" +
                        classname + "  type=null  未找到指定的类！");
                }

                ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);     //获取构造函数

                if (constructor == null)
                {
                    throw new Exception("类生成错误:" + dllname + "-" +
                        classname + "  null类构造函数，请确保类的定义中包含无参的构造函数！");
                }

                // Exceptions thrown by the constructor itself arrive wrapped, with the real cause
                // in InnerException, which the catch reports.
                object objCon = constructor.Invoke(null);     //创建并初始化由当前 ConstructorInfo 实例反射的构造函数类的实例

                return objCon;
            }
            catch (Exception ex)
            {
                string strLog = "[ErrType]:类型生成错误！\r\n" +
                                "[ErrClassName] : " + classname + "\r\n" +
                                "[ErrorInfo] : " + ex.Message;
                if (ex.InnerException != null)
                {
                    // When there is an inner exception, the log text is replaced, not extended, by
                    // a ruled block giving the inner message, failing method and stack trace.
                    strLog = string.Concat(new string[] { 
                        new string('-', 80), "\r\n", 
                        "[ErrorInfo] : ", ex.InnerException.Message, "\r\n", 
                        "[ErrType] : ", ex.InnerException.TargetSite.ToString(), "\r\n", 
                        "[ErrStackTrace] : ", ex.InnerException.StackTrace, "\r\n",
                        "[ErrClassName] : ", classname.ToString(), "\r\n" 
                    });
                }
                SaveLog.Write_App(strLog, true);
                return null;
            }
        }

    }
}
