// Stand-in for SharePoint's CAML query engine: the <Where> and <OrderBy> operators that the parts
// send, evaluated on the list's items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    internal static class Caml
    {
        internal static IEnumerable<SPListItem> Select(SPList list, IEnumerable<SPListItem> items, string query)
        {
            XElement root = XElement.Parse("<Query>" + query + "</Query>");
            XElement where = root.Element("Where");
            items = items.Where(i => where == null || Matches(list, i, where.Elements().First()));
            XElement orderBy = root.Element("OrderBy");
            if (orderBy != null)
            {
                IOrderedEnumerable<SPListItem> ordered = null;
                foreach (XElement fieldRef in orderBy.Elements("FieldRef"))
                {
                    SPField field = list.Field(SPContent.Attr(fieldRef, "Name"));
                    Func<SPListItem, object> key = i => field.ColumnValue(i.Stored(field.InternalName));
                    bool descending = string.Equals(SPContent.Attr(fieldRef, "Ascending"), "FALSE", StringComparison.OrdinalIgnoreCase);
                    if (ordered == null)
                        ordered = descending ? items.OrderByDescending(key) : items.OrderBy(key);
                    else
                        ordered = descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key);
                }
                if (ordered != null)
                    items = ordered;
            }
            return items;
        }

        private static bool Matches(SPList list, SPListItem item, XElement condition)
        {
            string name = condition.Name.LocalName;
            // Here And and Or accept any number of child conditions, whereas SharePoint's CAML
            // takes exactly two and needs nesting for more.
            if (name == "And")
                return condition.Elements().All(c => Matches(list, item, c));
            if (name == "Or")
                return condition.Elements().Any(c => Matches(list, item, c));

            XElement fieldRef = condition.Element("FieldRef");
            SPField field = list.Field(SPContent.Attr(fieldRef, "Name"));
            string stored = item.Stored(field.InternalName);
            if (name == "IsNull")
                return string.IsNullOrEmpty(stored);
            if (name == "IsNotNull")
                return !string.IsNullOrEmpty(stored);
            if (string.IsNullOrEmpty(stored))
                return name == "Neq";

            string value = condition.Element("Value").Value;
            if (name == "Contains")
                return Text(field, stored).IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
            if (name == "BeginsWith")
                return Text(field, stored).StartsWith(value, StringComparison.OrdinalIgnoreCase);

            int comparison = Compare(field, stored, value, string.Equals(SPContent.Attr(fieldRef, "LookupId"), "TRUE", StringComparison.OrdinalIgnoreCase));
            switch (name)
            {
                case "Eq": return comparison == 0;
                case "Neq": return comparison != 0;
                case "Gt": return comparison > 0;
                case "Lt": return comparison < 0;
                case "Geq": return comparison >= 0;
                case "Leq": return comparison <= 0;
                // Operators that SharePoint's CAML also has, such as In, Includes,
                // DateRangesOverlap and Membership, throw here.
                default: throw new NotSupportedException("CAML operator " + name);
            }
        }

        private static string Text(SPField field, string stored)
        {
            return Convert.ToString(field.ColumnValue(stored), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Compares in the field's type: guids, numbers, yes/no and dates by value, user and
        /// lookup fields by their text (or id with LookupId="TRUE"), the rest as text without case.
        /// </summary>
        private static int Compare(SPField field, string stored, string value, bool byLookupId)
        {
            Guid guid;
            switch (field.Type)
            {
                case "Guid":
                    if (Guid.TryParse(value, out guid))
                        return new Guid(stored).CompareTo(guid);
                    break;
                case "Counter":
                case "Integer":
                case "Number":
                case "Currency":
                    return double.Parse(stored, CultureInfo.InvariantCulture).CompareTo(double.Parse(value, CultureInfo.InvariantCulture));
                case "Boolean":
                    return ((bool)field.ColumnValue(stored)).CompareTo(value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase));
                case "DateTime":
                    // Compares date and time together and ignores any IncludeTimeValue attribute,
                    // whereas SharePoint compares only the date unless the Value carries
                    // IncludeTimeValue="TRUE".
                    return ((DateTime)field.ColumnValue(stored)).CompareTo(DateTime.Parse(value, CultureInfo.InvariantCulture));
                case "User":
                case "Lookup":
                    if (byLookupId)
                        return new SPFieldLookupValue(stored).LookupId.CompareTo(int.Parse(value, CultureInfo.InvariantCulture));
                    break;
            }
            return string.Compare(Text(field, stored), value, StringComparison.OrdinalIgnoreCase);
        }
    }
}
