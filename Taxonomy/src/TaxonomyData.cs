/*
 * Holds a set of taxonomy columns, each a dictionary of chosen values, and decides whether two
 * sets share tags. The constructor requires the columns to follow
 * TaxonomyUtility.TaxonomyColumnNames order, which lets TagsMatches pair columns by index.
 * UserHasTags compares an item's tags with the current visitor's tags. GetTaxonomyDataAsCheckBox
 * turns the columns into checkboxes for TaxonomyControl.
 */
using System.Collections.Generic;
using System.Web;
using Microsoft.SharePoint;
using System.Web.UI.WebControls;
using System.Text;

namespace Taxonomy
{
    public class TaxonomyData
    {
        /// <summary>
        /// Null when the constructor received null; otherwise the array passed in, in column-name
        /// order.
        /// </summary>
        public TaxonomyColumn[] Columns;
        public TaxonomyData(TaxonomyColumn[] columnsData)
        {
            if (columnsData != null)
            {
                int numberOfColumns = columnsData.Length;
                // Only as many entries as there are known column names are validated; any extra
                // trailing entries are kept without a check.
                if (numberOfColumns > TaxonomyUtility.TaxonomyColumnNames.Length)
                {
                    numberOfColumns = TaxonomyUtility.TaxonomyColumnNames.Length;
                }

                for (int i = 0; i < numberOfColumns; i++)
                {
                    if (columnsData[i] == null)
                    {
                        string errorMessage = "Invalid column found at column " + i + ", expecting data but found null. ";
                        throw new System.ArgumentException(errorMessage);
                    }

                    // Example: a one-element array whose column is named Taxonomy2 fails here,
                    // because index 0 must be the web column.
                    if (columnsData[i].Name != (TaxonomyUtility.TaxonomyColumnNames[i]))
                    {
                        StringBuilder errorMessage = new StringBuilder();
                        errorMessage.Append("Invalid column order found at column " + i + "(" + columnsData[i].Name + "), ");
                        errorMessage.Append("expecting column name to be: " + TaxonomyUtility.TaxonomyColumnNames[i] + ". ");
                        errorMessage.Append("Columns must be in the following order: ");
                        foreach (string expectedColumnOrder in TaxonomyUtility.TaxonomyColumnNames)
                        {
                            errorMessage.Append(expectedColumnOrder + ",");
                        }
                        throw new System.ArgumentException(errorMessage.ToString());
                    }
                }

                Columns = columnsData;
            }
        }

        public TaxonomyColumn WebColumn
        {
            get
            {
                // By the order rule the first column is the web column; the property returns null
                // when there are no columns.
                if (Columns == null || Columns.Length == 0) return null;
                return Columns[0];
            }
        }

        /// <summary>
        /// Returns true unless some column that is non-empty on both sides shares no key with its
        /// partner. Columns are paired by index up to the shorter array, and a null or empty column
        /// on either side counts as a match.
        /// </summary>
        public bool TagsMatches(TaxonomyData compareData)
        {
            if (Columns != null)
            {
                int numberOfColumns = Columns.Length;
                if (numberOfColumns > compareData.Columns.Length)
                {
                    numberOfColumns = compareData.Columns.Length;
                }

                for (int i = 0; i < numberOfColumns; i++)
                {
                    if (Columns[i] != null && compareData.Columns[i] != null)
                    {
                        if (Columns[i].Choices.Count > 0 && compareData.Columns[i].Choices.Count > 0)
                        {
                            Dictionary<string, bool> colum1Choices, column2Choices;
                            // The smaller dictionary is looped and looked up in the larger one;
                            // when the counts are equal, the compared data's choices are the ones
                            // looped.
                            if (Columns[i].Choices.Count < compareData.Columns[i].Choices.Count)
                            {
                                colum1Choices = Columns[i].Choices;
                                column2Choices = compareData.Columns[i].Choices;
                            }
                            else
                            {
                                column2Choices = Columns[i].Choices;
                                colum1Choices = compareData.Columns[i].Choices;
                            }

                            bool foundSharedChoice = false;
                            foreach (string shorterColumn1Choice in colum1Choices.Keys)
                            {
                                // Only keys are compared; the bool values are never read.
                                if (column2Choices.ContainsKey(shorterColumn1Choice))
                                {
                                    foundSharedChoice = true;
                                    break;
                                }
                            }

                            // Example: a page has Taxonomy1 {A, B} and Taxonomy2 {C}. A user with
                            // Taxonomy1 {B} and an empty Taxonomy2 matches, but a user whose
                            // Taxonomy2 is {D} is rejected here.
                            if (!foundSharedChoice)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        public bool UserHasTags(HttpRequest request)
        {
            // An anonymous visitor without the cookie gets zero columns, so TagsMatches compares
            // nothing and every item matches.
            TaxonomyData userTaxonomyData = TaxonomyUtility.GetUserTaxonomyData(request);
            return TagsMatches(userTaxonomyData);
        }

        internal CheckBox[][] GetTaxonomyDataAsCheckBox(SPWeb web, bool checkmark, int numberOfCategoryToShow)
        {
            // Throws before building anything when more categories are requested than there are
            // column names.
            if(numberOfCategoryToShow > TaxonomyUtility.TaxonomyColumnNames.Length)
            {
                string error = "Number of Category to show (" + numberOfCategoryToShow + ") ";
                error = error + "is greater then the available taxonomy columns available (" + TaxonomyUtility.TaxonomyColumnNames.Length + ")";
                throw new System.ArgumentException(error);
            }
            
            CheckBox[][] choices = new CheckBox[numberOfCategoryToShow][];
            for (int i = 0; i < numberOfCategoryToShow; i++)
            {
                // Stored columns are passed along with the checkmark flag; categories beyond the
                // stored columns get checkboxes built from the column name alone.
                if (Columns != null && Columns.Length > i)
                {
                    choices[i] = TaxonomyColumn.GetTaxonomyColumnAsCheckBox(web, TaxonomyUtility.TaxonomyColumnNames[i], Columns[i], checkmark);
                }
                else
                {
                    choices[i] = TaxonomyColumn.GetTaxonomyColumnAsCheckBox(web, TaxonomyUtility.TaxonomyColumnNames[i]);
                }
            }
            return choices;
        }

    }
}
