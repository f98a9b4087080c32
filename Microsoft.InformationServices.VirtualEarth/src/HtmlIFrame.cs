/*
 * Server control that renders an iframe. PageUrl and ShowFrameBorder are kept in ViewState, so
 * they survive postbacks, and are written out as the src and frameborder attributes.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Microsoft.InformationServices.VirtualEarth
{
    [ToolboxData("<{0}:HtmlIFrame runat=server></{0}:HtmlIFrame>"), DefaultProperty("PageUrl")]
    public class HtmlIFrame : WebControl
    {
        /// <summary>
        /// Passing the Iframe tag to the base makes WebControl render this control as an iframe
        /// element.
        /// </summary>
        public HtmlIFrame()
            : base(HtmlTextWriterTag.Iframe)
        {
        }

        [DefaultValue(""), Localizable(true), Category("Behavior"), Bindable(true)]
        public string PageUrl
        {
            get
            {
                return (ViewState["src"] as string);
            }
            set
            {
                ViewState["src"] = value;
            }
        }

        [DefaultValue(""), Localizable(true), Category("Appearance"), Bindable(true)]
        public bool ShowFrameBorder
        {
            get
            {
                object frameBorder = ViewState["FrameBorder"];
                // An unset value reads as false, so the frame has no border by default.
                return frameBorder != null && (bool)frameBorder;
            }
            set
            {
                ViewState["FrameBorder"] = value;
            }
        }


        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Src, PageUrl);
            writer.AddAttribute("frameborder", ShowFrameBorder ? "1" : "0");
            // The frame's name is its ClientID, so client script can target it by the id the
            // server assigned; the base call then adds id, size and style attributes.
            writer.AddAttribute("name", ClientID);
            base.AddAttributesToRender(writer);
        }
    }
}
