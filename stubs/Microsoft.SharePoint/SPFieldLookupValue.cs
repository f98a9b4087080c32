// Stand-in for SharePoint's lookup field values ("id;#text", several joined by ";#").
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Lookup values are parsed and written by splitting on ";#". A collection reads its string as
    /// alternating id and text parts and skips empty ids, so "1;#A;#2;#B" gives ids 1 and 2.
    /// </summary>
    public class SPFieldLookupValue
    {
        private readonly int lookupId;
        private readonly string lookupValue;

        public SPFieldLookupValue(int lookupId, string lookupValue)
        {
            this.lookupId = lookupId;
            this.lookupValue = lookupValue ?? string.Empty;
        }

        /// <summary>
        /// Takes "id;#text", or a bare id.
        /// </summary>
        public SPFieldLookupValue(string fieldValue)
            : this(int.Parse(fieldValue.Split(new string[] { ";#" }, StringSplitOptions.None)[0], CultureInfo.InvariantCulture), Text(fieldValue))
        {
        }

        internal static string Text(string fieldValue)
        {
            int separator = fieldValue.IndexOf(";#", StringComparison.Ordinal);
            return separator < 0 ? string.Empty : fieldValue.Substring(separator + 2);
        }

        public int LookupId
        {
            get { return lookupId; }
        }

        public string LookupValue
        {
            get { return lookupValue; }
        }

        public override string ToString()
        {
            return lookupId.ToString(CultureInfo.InvariantCulture) + ";#" + lookupValue;
        }
    }

    public class SPFieldLookupValueCollection : List<SPFieldLookupValue>
    {
        public SPFieldLookupValueCollection()
        {
        }

        internal SPFieldLookupValueCollection(string fieldValue)
        {
            string[] parts = fieldValue.Split(new string[] { ";#" }, StringSplitOptions.None);
            for (int i = 0; i < parts.Length; i += 2)
                if (parts[i].Length > 0)
                    Add(new SPFieldLookupValue(int.Parse(parts[i], CultureInfo.InvariantCulture), i + 1 < parts.Length ? parts[i + 1] : string.Empty));
        }

        public override string ToString()
        {
            return string.Join(";#", ConvertAll(v => v.ToString()).ToArray());
        }
    }
}
