// Stand-in for Enterprise Library's Logging block: writes entries to the listeners that the
// "loggingConfiguration" config section gives their category. Written from its callers; not the
// real library.
using System;
using System.Configuration;
using System.IO;
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        private string message = string.Empty;
        private string title = string.Empty;
        private string category = string.Empty;
        private DateTime timeStamp = DateTime.Now;

        public string Message { get { return message; } set { message = value; } }
        public string Title { get { return title; } set { title = value; } }
        /// <summary>
        /// Empty means the configuration's defaultCategory.
        /// </summary>
        public string Category { get { return category; } set { category = value; } }
        public DateTime TimeStamp { get { return timeStamp; } }
    }

    public static class Logger
    {
        /// <summary>
        /// Hands the entry to every listener of its category source.
        /// </summary>
        public static void Write(LogEntry log)
        {
            XmlNode section = (XmlNode)ConfigurationManager.GetSection("loggingConfiguration");
            if (section == null)
                throw new ConfigurationErrorsException("The loggingConfiguration section is not configured.");

            string category = log.Category.Length > 0 ? log.Category : ((XmlElement)section).GetAttribute("defaultCategory");
            foreach (XmlElement reference in section.SelectNodes(string.Format("categorySources/add[@name='{0}']/listeners/add", category)))
            {
                XmlElement listener = (XmlElement)section.SelectSingleNode(
                    string.Format("listeners/add[@name='{0}']", reference.GetAttribute("name")));
                if (listener != null)
                {
                    FlatFileTraceListener writer = (FlatFileTraceListener)Activator.CreateInstance(Type.GetType(listener.GetAttribute("type"), true));
                    writer.Write(log, category, listener);
                }
            }
        }
    }

    /// <summary>
    /// Appends each entry to the file named by fileName, relative to the application's folder.
    /// </summary>
    public class FlatFileTraceListener
    {
        public void Write(LogEntry log, string category, XmlElement settings)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings.GetAttribute("fileName"));
            lock (typeof(FlatFileTraceListener))
            {
                File.AppendAllText(path, string.Format("----------{0}Timestamp: {1:u}{0}Category: {2}{0}Title: {3}{0}Message: {4}{0}",
                    Environment.NewLine, log.TimeStamp, category, log.Title, log.Message));
            }
        }
    }

    /// <summary>
    /// Names the loggingConfiguration section; listeners and categories are read from its XML.
    /// </summary>
    public class LoggingSettings : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
