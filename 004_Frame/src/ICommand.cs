using System;

namespace Frame
{
    /// <summary>
    /// 命令接口: a window that the main form opens by name (CommandGenerator.GetCommand builds it
    /// from a dll and a class name; FrmBaseFrame implements it).
    /// </summary>
    public interface ICommand
    {
        void Execute(Object obj_MainForm, ControlParameters Parameters);
    }

    /// <summary>
    /// 窗口打开参数, handed by the main form to ICommand.Execute.
    /// </summary>
    public class ControlParameters
    {
        public string Caption = "";
        public string FunctionName = "";
        public bool isMdiWindow;
        public bool isModalWindow;
    }

    /// <summary>
    /// The names the main form calls the command factory and the command by
    /// (CommandBase.GetCalss, command.Executes): they lead to CommandGenerator.GetCommand and
    /// ICommand.Execute.
    /// </summary>
    public static class CommandBase
    {
        public static ICommand GetCalss(string dllname, string classname)
        {
            return CommandGenerator.GetCommand(classname, dllname);
        }
    }

    public static class CommandExtensions
    {
        public static void Executes(this ICommand command, Object obj_MainForm, ControlParameters Parameters)
        {
            command.Execute(obj_MainForm, Parameters);
        }
    }
}
