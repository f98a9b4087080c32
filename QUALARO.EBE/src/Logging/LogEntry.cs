/*
 * Holds one log record: its level, the method name and message passed in, and the local time when
 * the entry was created.
 */
using System;

namespace QUALARO.EBE.Logging
{
    public class LogEntry
    {
        public LoggingLevel Level { get; set; }

        public DateTime Time { get; set; }

        public string Method { get; set; }

        public string Message { get; set; }

        public LogEntry(string method, string message, LoggingLevel loggingLevel)
        {
            // Uses local time, not UTC, so times shift with the machine's time zone setting.
            Time = DateTime.Now;
            Method = method;
            Message = message;
            Level = loggingLevel;
        }
    }
}
