using System.Reflection;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// Reaches the program's private handlers and fields, as the tests drive them.
    /// </summary>
    internal static class Reflect
    {
        internal const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        internal static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        /// <summary>The open project, Form1's static lcdData.</summary>
        internal static LCDData Lcd
        {
            get { return (LCDData)typeof(Form1).GetField("lcdData", Any).GetValue(null); }
        }
    }
}
