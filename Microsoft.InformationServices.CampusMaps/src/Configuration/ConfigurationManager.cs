using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SharePoint;

namespace Microsoft.InformationServices.Configuration
{
    /// <summary>
    /// Reads a named group of settings of a site collection: the item of the root web's list
    /// <c>listName</c> whose Title is <c>name</c>, its other columns being the settings.
    /// </summary>
    public class ConfigurationManager
    {
        public virtual Dictionary<string, string> GetConfiguration(SPSite site, string listName, string name)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            using (SPWeb web = site.RootWeb)
            {
                DataTable items = web.Lists[listName].Items.GetDataTable();
                if (items == null)
                {
                    return settings;
                }

                foreach (DataRow row in items.Rows)
                {
                    if (string.Equals(row["Title"] as string, name, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (DataColumn column in items.Columns)
                        {
                            if (row[column] != DBNull.Value)
                            {
                                settings[column.ColumnName] = Convert.ToString(row[column], System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
            }

            return settings;
        }
    }
}
