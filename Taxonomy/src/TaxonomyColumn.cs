/*
 * Holds the selected values of a named SharePoint multi-choice field as a set of strings, read
 * from and written back to a ";#"-delimited string. Static helpers look up the field on a web and
 * build one checkbox per defined choice, optionally checking those found in a given column's set.
 */
namespace Taxonomy
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web.UI.WebControls;

    using Microsoft.SharePoint;

    public class TaxonomyColumn
    {
        /// <summary>
        /// The same separator splits incoming data and wraps the serialized output.
        /// </summary>
        private static string[] ChoiceSplitToken = new string[] { ";#" };

        public Dictionary<string, bool> Choices;
        public readonly string Name;

        public TaxonomyColumn(string name)
            :
            this(name, null)
        { }

        public TaxonomyColumn(string name, string data)
        {
            Name = name;

            // serialized choices should be in the form of <point><choice1><point><choice 2><point><choice 3>
            var delimitor = ChoiceSplitToken;
            Choices = new Dictionary<string, bool>();
            if (!string.IsNullOrEmpty(data))
            {
                // RemoveEmptyEntries drops the empty pieces left by the leading and trailing
                // separators, so ";#a;#b;#" yields keys a and b, and a repeated choice becomes a
                // single key.
                var split = data.Split(delimitor, StringSplitOptions.RemoveEmptyEntries);
                foreach (var choice in split)
                    Choices[choice] = true;
            }
        }

        public string GetSerializedChoices()
        {
            var builder = new StringBuilder();
            // The output starts and ends with the separator, so choices a and b give ";#a;#b;#",
            // and no choices give just ";#", which parses back to an empty set.
            builder.Append(ChoiceSplitToken[0]);

            foreach (var item in Choices.Keys)
            {
                builder.Append(item);
                builder.Append(ChoiceSplitToken[0]);
            }

            return builder.ToString();
        }

        internal static CheckBox[] GetTaxonomyColumnAsCheckBox(SPWeb Web, string name)
        {
            return GetTaxonomyColumnAsCheckBox(Web, name, null, false);
        }

        internal static CheckBox[] GetTaxonomyColumnAsCheckBox(SPWeb Web, TaxonomyColumn data, bool checkmark)
        {
            return GetTaxonomyColumnAsCheckBox(Web, data.Name, data, checkmark);
        }

        internal static CheckBox[] GetTaxonomyColumnAsCheckBox(SPWeb Web, string name, TaxonomyColumn data, bool checkmark)
        {
            // The cast throws if the named field is not a multi-choice field.
            var multichoice = (SPFieldMultiChoice)Web.AvailableFields[name];
            var choices = multichoice.Choices;
            var items = new CheckBox[choices.Count];
            for (int i = 0; i < choices.Count; ++i)
            {
                items[i] = new CheckBox();
                items[i].Text = choices[i];

                // Matching is exact and case-sensitive, using the dictionary's default string
                // comparer.
                if (checkmark && data != null)
                    items[i].Checked = data.Choices.ContainsKey(choices[i]);
            }

            return items;
        }
    }
}
