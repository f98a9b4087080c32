// Stand-in for Enterprise Library's Exception Handling block: applies a named policy from the
// "exceptionHandling" config section. Written from its callers; not the real library.
using System;
using System.Configuration;
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    /// <summary>
    /// Something that a policy's exception type entry runs on the exception.
    /// </summary>
    public interface IExceptionHandler
    {
        void HandleException(Exception exception, XmlElement settings);
    }

    public static class ExceptionPolicy
    {
        /// <summary>
        /// Runs the handlers of the most specific exception type entry of the policy, then returns
        /// true when its postHandlingAction is NotifyRethrow. An exception that no entry covers is
        /// to be rethrown.
        /// </summary>
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            XmlNode section = (XmlNode)ConfigurationManager.GetSection("exceptionHandling");
            XmlElement policy = section == null ? null : (XmlElement)section.SelectSingleNode(
                string.Format("exceptionPolicies/add[@name='{0}']", policyName));
            if (policy == null)
                throw new ConfigurationErrorsException("The exception policy '" + policyName + "' is not configured.");

            XmlElement match = null;
            Type matchType = null;
            foreach (XmlElement entry in policy.SelectNodes("exceptionTypes/add"))
            {
                Type type = Type.GetType(entry.GetAttribute("type"), true);
                if (type.IsInstanceOfType(exceptionToHandle) && (matchType == null || type.IsSubclassOf(matchType)))
                {
                    match = entry;
                    matchType = type;
                }
            }
            if (match == null)
                return true;

            foreach (XmlElement handler in match.SelectNodes("exceptionHandlers/add"))
            {
                IExceptionHandler instance = (IExceptionHandler)Activator.CreateInstance(Type.GetType(handler.GetAttribute("type"), true));
                instance.HandleException(exceptionToHandle, handler);
            }
            return match.GetAttribute("postHandlingAction") == "NotifyRethrow";
        }
    }

    /// <summary>
    /// Names the exceptionHandling section; the policies are read from its XML.
    /// </summary>
    public class ExceptionHandlingSettings : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    /// <summary>
    /// Writes the exception to the log under the handler's logCategory and title.
    /// </summary>
    public class LoggingExceptionHandler : IExceptionHandler
    {
        public void HandleException(Exception exception, XmlElement settings)
        {
            LogEntry entry = new LogEntry();
            entry.Category = settings.GetAttribute("logCategory");
            entry.Title = settings.GetAttribute("title");
            entry.Message = exception.ToString();
            Logger.Write(entry);
        }
    }
}
