/*
 * Web part output helpers: one builds a one-cell table that shows an error message in the
 * ms-WPBody style, the other formats a number with a bullet suffix.
 */
using System.Web.UI.WebControls;
using Microsoft.SharePoint;

namespace BRILARIA.Core
{
    public sealed class General
    {
        private General() { }

        public static Table CreateErrorMessage(string ErrorMessage)
        {
            Table table = new Table();
            TableRow tr = new TableRow();
            TableCell td = new TableCell();

            td.Text = ErrorMessage;
            tr.Cells.Add(td);
            table.Rows.Add(tr);
            table.CssClass = "ms-WPBody";

            return table;
        }

        /// <summary>
        /// Formats the number in the current UI culture and appends the bullet, so 3 with ")" gives
        /// "3)"; a null bullet gives an empty string.
        /// </summary>
        public static string FormatBulletedNumber(int Number, string Bullet)
        {
            string ret = string.Empty;

            if (Bullet != null)
                ret = Number.ToString(System.Globalization.CultureInfo.CurrentUICulture) + Bullet;

            return ret;
        }

        public static string FormatBulletedNumber(int Number)
        {
            return FormatBulletedNumber(Number, ".");
        }
    }
}
