using System.Diagnostics;

namespace PacketParser.Entities
{
    /// <summary>
    /// The source file and line of the code that reads these properties (from the stack, so they
    /// are empty/0 where no debug symbols are shipped).
    /// </summary>
    public static class CodeInfo
    {
        public static string FilePath => new StackFrame(1, true).GetFileName() ?? "";
        public static int LineNumber => new StackFrame(1, true).GetFileLineNumber();
    }
}
