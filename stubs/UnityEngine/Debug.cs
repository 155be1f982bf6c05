// Stand-in for the Unity engine: the log, written to the console and to Application.logMessageReceived.
using System;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
    }

    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        /// <summary>
        /// The context argument is ignored in this stub, unlike Unity, where it links the console
        /// entry to that object.
        /// </summary>
        public static void Log(object message, Object context)
        {
            Write(LogType.Log, message);
        }


        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args));
        }


        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }



        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }



        public static void LogException(Exception exception)
        {
            LogException(exception, null);
        }

        /// <summary>
        /// As with Log, the context is ignored here; Unity uses it to tie the logged exception to
        /// the object.
        /// </summary>
        public static void LogException(Exception exception, Object context)
        {
            if (unityLogger.logEnabled)
            {
                Emit(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
            }
        }

        private static void Write(LogType type, object message)
        {
            if (unityLogger.logEnabled)
            {
                Emit(type, message == null ? "Null" : message.ToString(), new StackTrace(2, false).ToString());
            }
        }

        private static void Emit(LogType type, string condition, string stackTrace)
        {
            TextWriter writer = type == LogType.Log ? Console.Out : Console.Error;
            switch (type)
            {
                case LogType.Log:
                    writer.WriteLine(condition);
                    break;
                case LogType.Exception:
                    writer.WriteLine(condition + Environment.NewLine + stackTrace);
                    break;
                default:
                    writer.WriteLine(type + ": " + condition);
                    break;
            }
            Application.RaiseLogMessage(condition, stackTrace, type);
        }
    }
}
