// Stand-in for the Unity engine (the host, not rebuilt here): only what Logger calls, written to the console.
namespace UnityEngine
{
    public class Object
    {
    }

    public static class Debug
    {
        /// <summary>
        /// Context is ignored; Unity highlights it in-editor.
        /// </summary>
        public static void Log(object message, Object context) => System.Console.WriteLine(message);

        public static void LogWarning(object message, Object context) => System.Console.Error.WriteLine("Warning: " + message);

        public static void LogError(object message, Object context) => System.Console.Error.WriteLine("Error: " + message);
    }
}
