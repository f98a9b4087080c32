// Stand-in for SharePoint's audit log: the <Audit> entries that the host writes into a site
// collection of the content file (page views, item updates), read back through a query.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public enum SPAuditEventType
    {
        View,
        Update
    }

    public enum SPAuditItemType
    {
        Document,
        ListItem
    }

    public class SPAudit
    {
        private readonly XElement site;

        internal SPAudit(XElement site)
        {
            this.site = site;
        }

        /// <summary>
        /// The entries of the query's events (all when it names none) from its start on, oldest first.
        /// </summary>
        public SPAuditEntryCollection GetEntries(SPAuditQuery query)
        {
            return new SPAuditEntryCollection(site.Elements("Audit").Select(a => new SPAuditEntry(a))
                .Where(a => (query.Events.Count == 0 || query.Events.Contains(a.Event)) && a.Occurred >= query.Start));
        }
    }

    public class SPAuditQuery
    {
        internal readonly List<SPAuditEventType> Events = new List<SPAuditEventType>();
        internal DateTime Start = DateTime.MinValue;

        public SPAuditQuery(SPSite site)
        {
        }

        public void AddEventRestriction(SPAuditEventType type)
        {
            Events.Add(type);
        }

        public void SetRangeStart(DateTime start)
        {
            Start = start;
        }
    }

    public class SPAuditEntryCollection : IEnumerable<SPAuditEntry>
    {
        private readonly List<SPAuditEntry> entries;

        internal SPAuditEntryCollection(IEnumerable<SPAuditEntry> entries)
        {
            this.entries = entries.ToList();
        }

        public IEnumerator<SPAuditEntry> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return entries.GetEnumerator();
        }
    }

    public class SPAuditEntry
    {
        private readonly XElement element;

        internal SPAuditEntry(XElement element)
        {
            this.element = element;
        }

        internal SPAuditEventType Event
        {
            get { return (SPAuditEventType)Enum.Parse(typeof(SPAuditEventType), SPContent.Attr(element, "Event")); }
        }

        internal DateTime Occurred
        {
            get { return DateTime.Parse(SPContent.Attr(element, "Occurred"), CultureInfo.InvariantCulture); }
        }

        public SPAuditItemType ItemType
        {
            get { return (SPAuditItemType)Enum.Parse(typeof(SPAuditItemType), SPContent.Attr(element, "ItemType")); }
        }

        public Guid ItemId
        {
            get { return new Guid(SPContent.Attr(element, "ItemId")); }
        }

        /// <summary>
        /// The item's URL, server-relative without its leading slash.
        /// </summary>
        public string DocLocation
        {
            get { return SPContent.Attr(element, "Location"); }
        }
    }
}
