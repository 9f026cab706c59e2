/*
 * Holds three named log4net loggers for SQL, application and access logging, and formats an
 * exception as its message, a line break, then its stack trace.
 */
using System;
using log4net;


namespace log
{
    class AppLog
    {
        public static ILog SqlLogger = LogManager.GetLogger("SQL");
        public static ILog AppLogger = LogManager.GetLogger("APP");
        public static ILog AccessLogger = LogManager.GetLogger("ACCESS");

        public static string ExceptionMessage(Exception e)
        {
            return e.Message+"\r\n"+e.StackTrace;
        }
    }
}
