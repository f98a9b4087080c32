using System.Text;
using System.Web;

namespace QUALARO.EBE.Linkbacks
{
    public class LocalPostInfo
    {
        string _WebUrl;

        public string WebUrl
        {
            get { return _WebUrl; }
            set { _WebUrl = value; }
        }

        int _ItemId;

        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }

        string _Title;
        /// <summary>The title of the post (cannot be null)</summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        string _Url;
        /// <summary>The url to the post (cannot be null)</summary>
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        string _Excerpt = string.Empty;
        /// <summary>The excerpt of the post (cannot be null). If no excerpt is specified, this value is set to string.Empty. </summary>
        public string Excerpt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _Excerpt; }
            // Null becomes empty so the ping body never lacks this value.
            set { _Excerpt = (value == null ? string.Empty : value); }
        }

        string _BlogName = string.Empty;
        /// <summary>The name of the blog (cannot be null). If no blog name is specified, this value is set to string.Empty. </summary>
        public string BlogName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _BlogName; }
            set { _BlogName = (value == null ? string.Empty : value); }
        }

        public LocalPostInfo()
        {
            Url = string.Empty;
        }

        public byte[] GetBytesForTrackbackPingHttpPost()
        {
            StringBuilder sb = new StringBuilder(100);

            sb.Append("url=").Append(HttpUtility.UrlEncode(this.Url));
            // A null Title leaves "title=" empty, because UrlEncode returns null and Append adds
            // nothing.
            sb.Append("&title=").Append(HttpUtility.UrlEncode(this.Title));
            sb.Append("&excerpt=").Append(HttpUtility.UrlEncode(_Excerpt));
            sb.Append("&blog_name=").Append(HttpUtility.UrlEncode(_BlogName));

            // Every value is already percent-escaped, so these bytes are ASCII.
            return new UTF8Encoding().GetBytes(sb.ToString());
        }

        public override string ToString()
        {
            return string.Format("WebUrl: {0}, ItemId: {1}, Title: {2}, Url: {3}, Excerpt: {4}, BlogName: {5}", WebUrl, ItemId, Title, Url, Excerpt, BlogName);
        }
    }
}
