// Stand-in for the ASP.NET AJAX CTP's JavaScriptObjectSerializer: hands on to
// System.Web.Script.Serialization.JavaScriptSerializer.
using System.Web.Script.Serialization;

namespace Microsoft.Web.Script.Serialization
{
    public static class JavaScriptObjectSerializer
    {
        public static string Serialize(object obj)
        {
            return new JavaScriptSerializer().Serialize(obj);
        }
    }
}
