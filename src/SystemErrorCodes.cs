using System.ComponentModel;

namespace LCD7Editor
{
    /// <summary>
    /// The text of a Win32 error code.
    /// </summary>
    public static class SystemErrorCodes
    {
        public static string ToString(int code)
        {
            return new Win32Exception(code).Message;
        }
    }
}
