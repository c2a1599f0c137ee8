using log4net;

namespace RalmeRen.Configuration.Tool
{
    /// <summary>
    /// The tool's one logger.
    /// </summary>
    internal static class Logger
    {
        public static readonly ILog Log = LogManager.GetLogger("RalmeRen.Configuration.Tool");
    }
}
