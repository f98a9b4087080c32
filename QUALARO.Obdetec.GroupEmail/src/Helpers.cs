using System.Text.RegularExpressions;

namespace QUALARO.Obdetec.GroupEmail
{
    public static class Helpers
    {
        private static readonly Regex email = new Regex(@"^[\w!#$%&'*+/=?^`{|}~-]+(\.[\w!#$%&'*+/=?^`{|}~-]+)*@[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?)+\z");

        /// <summary>
        /// True when the text is exactly one e-mail address; "" is not one.
        /// </summary>
        public static bool IsEmail(string text)
        {
            return text != null && email.IsMatch(text);
        }

        /// <summary>
        /// Drops the HTML tags; the text between them, line breaks included, stays.
        /// </summary>
        public static string StripHTML(string html)
        {
            return Regex.Replace(html, "<[^>]*>", string.Empty);
        }
    }
}
