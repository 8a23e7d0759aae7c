using System.Diagnostics;

namespace LCD7Editor
{
    /// <summary>
    /// The adb process and what its last run gave back.
    /// </summary>
    public class RunResult
    {
        public Process process;
        public string OutputString = string.Empty;
        public bool Success;
        public int ExitCode;
    }
}
