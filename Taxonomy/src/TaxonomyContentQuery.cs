/*
 * Filters a content query web part's results by the current visitor's taxonomy tags. The
 * constructor adds the taxonomy columns to the requested view fields and routes the result table
 * through Process. GetXPathNavigator enlarges the item limit for the duration of the query so that
 * enough rows survive filtering. Process then keeps matching rows up to the limit the user set,
 * and specifiedItemLimit is the state the two methods share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.XPath;

using Microsoft.SharePoint;
using Microsoft.SharePoint.Publishing.WebControls;
using System.Web;

namespace Taxonomy
{   
    public class TaxonomyContentQuery : ContentByQueryWebPart
    {        
        public TaxonomyContentQuery() : base()
        {
            // The base web part hands its query results to Process as a DataTable before
            // rendering.
            ProcessDataDelegate = Process;
            for (int i = 0; i < TaxonomyUtility.TaxonomyColumnNames.Length; i++)
            { 
                // Each taxonomy column is requested as a MultiChoice field, so every returned row
                // carries the values that Process reads.
                SystemViewFields += ";" + TaxonomyUtility.TaxonomyColumnNames[i] + ",MultiChoice;";
            }
        }
        
        public const int TaxonomyMultiplier = 3;

        /// <summary>
        /// The limit the user chose, saved before it is enlarged; 0 or less means Process applies
        /// no cap.
        /// </summary>
        int specifiedItemLimit;
        protected override XPathNavigator GetXPathNavigator(string viewPath)
        {
            specifiedItemLimit = ItemLimit;
            if (ItemLimit > 0)
            {
                try
                {
                    // Example: a limit of 5 queries 15 rows, leaving room for rows that Process
                    // later removes.
                    ItemLimit = checked(ItemLimit * TaxonomyMultiplier);
                }
                catch (OverflowException)
                {
                    // keep the specified limit; Process removes unwanted rows
                }
            }

            XPathNavigator xPathNavigator = base.GetXPathNavigator(viewPath);
            // The enlarged value applies only to the base query; the property goes back to what
            // the user specified.
            ItemLimit = specifiedItemLimit;

            return xPathNavigator;
        }

        protected DataTable Process(DataTable data)
        {
            List<DataRow> rowsToRemove = new List<DataRow>();
            int numberOfRecords = 0;
            
            foreach (DataRow row in data.Rows)
            {
                // Once the cap is reached, the remaining rows are dropped without reading their
                // tags. Example: with a limit of 5, if 8 of the 15 rows match, the 6th to 8th
                // matches are removed too.
                if (specifiedItemLimit > 0 && (numberOfRecords >= specifiedItemLimit))
                {
                    rowsToRemove.Add(row);
                    continue;
                }

                TaxonomyData taxonomyData = TaxonomyUtility.GetTaxonomyDataFromDataRow(row);
                if (taxonomyData.UserHasTags(HttpContext.Current.Request))
                {
                    numberOfRecords = numberOfRecords + 1;
                }
                else
                {
                    rowsToRemove.Add(row);
                }
            }
            
            // Deleting in a second pass leaves the Rows collection unchanged while the first loop
            // enumerates it.
            foreach (DataRow row in rowsToRemove)
            {
                row.Delete();
            }

            return data;
        }
    }
}
