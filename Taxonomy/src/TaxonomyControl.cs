/*
 * Shows taxonomy choices as groups of checkboxes and reads the checked state back as TaxonomyData.
 * The constructor asks TaxonomyData for one checkbox array per category and lays each group out
 * under its column name. It keeps the arrays in checkboxChoices, so GetTaxonomyData can read the
 * same checkboxes after a postback.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;

namespace Taxonomy
{
    public class TaxonomyControl : Control
    {
        /// <summary>
        /// One array per shown category, indexed in TaxonomyUtility.TaxonomyColumnNames order.
        /// </summary>
        CheckBox[][] checkboxChoices;
        public TaxonomyControl(SPWeb web, TaxonomyData data)
            : this(web, data, TaxonomyUtility.TaxonomyColumnNames.Length)
        {
        }
        public TaxonomyControl(SPWeb web, TaxonomyData data, int numberOfCategoryToShow)
        {
            // With null data nothing is built and checkboxChoices stays null, so GetTaxonomyData
            // cannot be used on that instance.
            if (data == null)
            {
                return;
            }

            checkboxChoices = data.GetTaxonomyDataAsCheckBox(web, true, numberOfCategoryToShow);
            Panel checkboxPanel = new Panel();
            for (int i = 0; i < checkboxChoices.Length; i++)
            {
                checkboxPanel.Controls.Add(new LiteralControl(TaxonomyUtility.TaxonomyColumnNames[i]));
                checkboxPanel.Controls.Add(new LiteralControl("<BR>"));
                foreach (CheckBox item in checkboxChoices[i])
                {
                    checkboxPanel.Controls.Add(item);
                    checkboxPanel.Controls.Add(new LiteralControl("<BR>"));
                }
                checkboxPanel.Controls.Add(new LiteralControl("<HR>"));
            }
            this.Controls.Add(checkboxPanel);
        }

        public TaxonomyData GetTaxonomyData()
        {
            // Example: a control built with one category yields a single Taxonomy1 column, which
            // still passes the order check in the TaxonomyData constructor.
            TaxonomyColumn[] columnData = new TaxonomyColumn[checkboxChoices.Length];
            for(int i = 0; i < checkboxChoices.Length; i++)
            {
                columnData[i] = new TaxonomyColumn(TaxonomyUtility.TaxonomyColumnNames[i]);
                foreach (CheckBox checkbox in checkboxChoices[i])
                {
                    if (checkbox.Checked)
                    {
                        // Only checked boxes are recorded, keyed by the checkbox text; unchecked
                        // values are simply absent.
                        columnData[i].Choices[checkbox.Text] = true;
                    }
                }
            }
            return new TaxonomyData(columnData);
        }
    }
}
