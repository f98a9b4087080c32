/*
 * Writes a message through the Enterprise Library logging block as a LogEntry that has only its
 * message set.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace BRILARIA.Core
{
    public class Logger
    {
        public static void Log(string message)
        {
            LogEntry entry = new LogEntry();
            entry.Message = message;

            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(entry);
        }
    }
}
