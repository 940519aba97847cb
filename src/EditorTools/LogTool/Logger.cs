/*
 * Wraps UnityEngine.Debug logging with a global on/off switch, a level filter and a timestamp, and
 * can add the calling class, method and line found by walking the stack trace. Each one-argument
 * overload forwards to its full overload with a null context and the stack shown. The full
 * overload checks EnableLog and LogLv, formats the text, then hands it to Debug. The three static
 * fields are shared settings read on every call.
 */
using UnityEngine;


namespace LogSystem
{
    /// <summary>
    /// 调试信息输出级别，一个方法的调用最多产生一种级别的Log
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// The filters compare LogLv with &lt;=, so a higher value here lets fewer messages
        /// through.
        /// </summary>
        Info = 0,
        Warning = 1,
        Error = 2,
    }

    /// <summary>
    /// 自定义日志系统，添加了时间戳，方法调用者标识，默认日志级别开关
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// log是否激活
        /// </summary>
        public static bool EnableLog = true;
        /// <summary>
        /// 时间戳是否使用全格式
        /// </summary>
        public static bool UseFullTimeFormat = false;
        /// <summary>
        /// 定义日志级别
        /// </summary>
        public static LogLevel LogLv = LogLevel.Info;

        /// <summary>
        /// 获取堆栈信息：调用 city.TestDebug()；则city做为信息
        /// </summary>
        static string GetStackInfo()
        {
            System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
            var frameCnt = st.FrameCount;
            var sf = st.GetFrame(0);
            // Skips frames whose method is declared in Logger, so the reported frame is the first
            // caller outside this class; if every frame belongs to Logger, the last frame is used.
            for (int i = 1; i < frameCnt && sf.GetMethod().DeclaringType == typeof(Logger); i++)
            {
                sf = st.GetFrame(i);
            }
            var md = sf.GetMethod();

            // GetFileLineNumber returns 0 when no debug symbols are available.
            return string.Format("{0}.{1}():第{2}行", md.ReflectedType.Name, md.Name, sf.GetFileLineNumber());
        }

        #region log方法，只做过滤判断

        /// <summary>
        /// 格式化字符串
        /// </summary>
        static string FormatMessage(string msg)
        {
            return FormatMessage(msg, true);
        }

        /// <summary>
        /// 格式化字符串
        /// </summary>
        static string FormatMessage(string msg,bool isShowStack)
        {
            if (isShowStack)
            {
                // Example: "Hi" at 09:05:01.250 becomes "[09:05:01.250] Hi @
                // City.TestDebug():第12行" followed by a newline.
                return string.Format("[{0}] {1} @ {2}\n", System.DateTime.Now.ToString(GetTimeFormat()), msg, GetStackInfo());
            }
            else
            {
                // No separator is added, so "Hi" becomes "Hi09:05:01.250".
                return msg + System.DateTime.Now.ToString(GetTimeFormat());
            }
        }

        /// <summary>
        /// 输出时间戳格式
        /// </summary>
        static string GetTimeFormat()
        {
            if (UseFullTimeFormat)
            {
                return "yyyy-MM-dd HH:mm:ss.fff";
            }
            else
            {
                return "HH:mm:ss.fff";
            }
        }

        /// <summary>
        /// 简单打印日志
        /// </summary>
        public static void Log(object message)
        {
            Log(message, null, true);
        }

        /// <summary>
        /// 标准打印Log
        /// </summary>
        public static void Log(object message, Object context,bool isShowStack)
        {
            // Uses equality, not <=, so plain logs appear only when LogLv is Info.
            if (LogLv == LogLevel.Info && EnableLog)
            {
                // A null message prints as "Null"; message is replaced by the formatted string
                // before being passed on.
                message = FormatMessage((message ?? "Null").ToString(), isShowStack);
                Debug.Log(message, context);
            }
        }

        /// <summary>
        /// 简单打印错误
        /// </summary>
        public static void LogError(object message)
        {
            LogError(message, null, true);
        }

        /// <summary>
        /// 标准打印错误日志
        /// </summary>
        public static void LogError(object message, Object context, bool isShowStack)
        {
            // Error is the highest level, so this test holds for all three levels and only
            // EnableLog can suppress errors.
            if (LogLv <= LogLevel.Error && EnableLog)
            {
                message = FormatMessage((message ?? "Null").ToString(), isShowStack);
                Debug.LogError(message, context);
            }
        }

        /// <summary>
        /// 简单打印警告
        /// </summary>
        public static void LogWarning(object message)
        {
            LogWarning(message, null, true);
        }

        /// <summary>
        /// 标准打印警告
        /// </summary>
        public static void LogWarning(object message, Object context, bool isShowStack)
        {
            // Warnings appear when LogLv is Info or Warning.
            if (LogLv <= LogLevel.Warning && EnableLog)
            {
                message = FormatMessage((message ?? "Null").ToString(), isShowStack);
                Debug.LogWarning(message, context);
            }
        }
        #endregion
        
    }

}
