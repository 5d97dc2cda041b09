namespace Components
{
    /// <summary>
    /// The library's log, written through log4net under the logger name "Components".
    /// </summary>
    public static class Log
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Log).Namespace);

        public static void Debug(string message)
        {
            log.Debug(message);
        }

        public static void Info(string message)
        {
            log.Info(message);
        }

        public static void Error(string message)
        {
            log.Error(message);
        }
    }
}
