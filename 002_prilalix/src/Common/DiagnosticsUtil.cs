/*
 * Debug-only trace helpers. Both overloads carry Conditional("DEBUG"), so the compiler drops every
 * call to them, including argument evaluation, in builds that don't define DEBUG.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Runtime.CompilerServices;

namespace prilalix.Common
{
    public class DiagnosticsUtil
    {
        /// <summary>
        /// The compiler fills memberName, filePath and line from the call site when callers omit
        /// them, so callers normally pass only the message.
        /// </summary>
        [Conditional("DEBUG")]
        public static void TraceMessage(string message, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int line = 0)
        {
            StringBuilder sb = new StringBuilder();
            // The header is the label " TraceMessage " with 50 dashes on each side.
            string separator = string.Format("{0}{1}{2}", new string('-', 50), " TraceMessage ", new string('-', 50));
            sb.AppendLine(separator);
            sb.AppendLine("File" + "Path: " + filePath);
            sb.AppendLine("Line" + "Number: " + line.ToString());
            sb.AppendLine("Member" + "Name: " + memberName);
            sb.AppendLine(message);
        }

        [Conditional("DEBUG")]
        public static void TraceMessage(string format, params Object[] args)
        {
            string.Format(format, args);
        }
    }
}
