using System;
using System.Linq;
using System.Data;
using System.Web.UI;
using Microsoft.SharePoint;
using GARDALIX.Common;

namespace GARDALIX.Common
{
    /// <summary>
    /// Common functions for WebParts which provide an sorted table based in a DataTable
    /// </summary>
    public class WebPartTable
    {
        /// <summary>
        /// Storage for the data to be sorted
        /// </summary>
        private DataTable Table;

        /// <summary>
        /// Column to be sorted - start with null as parameter
        /// </summary>
        private String SortColumn;

        /// <summary>
        /// Order to sort - start with null as parameter (will sort ascending if the parameter is '+')
        /// </summary>
        private String SortOrder;

        /// <summary>
        /// Tag is the function called on the WebPart
        /// </summary>
        private String Tag;

        /// <summary>
        /// Sort column and order start as null, so rows are returned unsorted until a sort is set.
        /// </summary>
        public WebPartTable(String WebPartTag)
        {
            // create the datatable
            Table = new DataTable();
            Tag = WebPartTag;
            SortColumn = null;
            SortOrder = null;
        }

        public String GetTag()
        {
            return Tag;
        }

        public DataTable GetTable()
        {
            return Table;
        }

        /// <summary>
        /// Return a sorted selection of rows
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataRow[] GetSortedRows(String filter)
        {
            // A null sort expression lets Select keep the table's own row order.
            return Table.Select(filter, SortExpression());
        }

        public String GetSortColumn()
        {
            return SortColumn;
        }

        public void SetSortColumn(String NewSortColumn)
        {
            SortColumn = NewSortColumn;
        }

        public String GetSortOrder()
        {
            return SortOrder;
        }

        public void SetSortOrder(String NewSortOrder)
        {
            SortOrder = NewSortOrder;
        }

        /// <summary>
        /// Just a little helper to shorten lines
        /// </summary>
        /// <returns></returns>
        private String SortExpression()
        {
            String ret;
            // No sort column means no sort expression rather than an empty one.
            if (SortColumn == null) return null;
            ret = SortColumn + " ";
            // Only "+" means ascending; null or any other value sorts descending.
            if (SortOrder == "+")
            {
                ret += "ASC";
            }
            else
            {
                ret += "DESC";
            }
            return ret;
        }

        /// <summary>
        /// Return an HTML link on a column name to have it sorted, based on the WebParts Tag
        /// </summary>
        /// <param name="Column">Column where the text is displayed and which is clicked to sort</param>
        /// <param name="LinkText">Text to display and to sort after</param>
        /// <returns></returns>
        public String SortLink(String Column, String LinkText)
        {
            // The postback argument is "tag,sort,column,order", for example "Orders,sort,Date,-",
            // which the page splits to find the web part and the requested sort.
            String link =
                "<a href=\"javascript:__doPostBack('__Page','" +
                Tag + ",sort," + Column + ",";
            // Clicking the current sort column flips its order; any other column starts with "-",
            // descending.
            if (Column == SortColumn)
            {
                if (SortOrder == "+"){
                    link += "-";
                }else{
                    link += "+";
                }
            }else{
                link += "-";
            }
            link +=
                "')\" style=\"color:white;\">" +
                LinkText + "</a>";
            return link;
        }

        /// <summary>
        /// Return an HTML link on a column name to have it sorted
        /// </summary>
        /// <param name="Column"></param>
        /// <returns></returns>
        public String SortLink(String Column)
        {
            return SortLink(Column, Column);
        }

        public Boolean IsUserInConfigGroup(SPUser User, String ConfigGroup)
        {
            SqlManager SQLMan = new SqlManager();
            // The Config table is read without a filter, so the group name comes from the first
            // row of the named column; null on error matches no group.
            String GName = SQLMan.GetEntry("Config", ConfigGroup);

            foreach (SPGroup g in User.Groups)
            {
                // Equals is an exact, case-sensitive match against the configured group name.
                if (g.Name.Equals(GName))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
