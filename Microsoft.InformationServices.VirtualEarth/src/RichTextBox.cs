/*
 * Wraps a multiline TextBox in a div and adds a client script. When the script's browser check
 * holds, it turns the textarea into a rich-text editor; otherwise it writes a help link. Text,
 * Columns and Rows pass straight through to the inner box, and each first calls
 * EnsureChildControls so the box exists however early they are used. CreateChildControls also adds
 * shared script and stylesheet includes to the page header, once per page.
 */
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Microsoft.InformationServices.VirtualEarth
{
    [ToolboxData("<{0}:RichTextBox runat=server></{0}:RichTextBox>"), DefaultProperty("Text")]
    public class RichTextBox : CompositeControl
    {
        /// <summary>
        /// Created in CreateChildControls; every accessor reaches it only after
        /// EnsureChildControls.
        /// </summary>
        TextBox _txtEditor;

        [DefaultValue(""), Localizable(true), Category("Appearance"), Bindable(true)]
        public string Text
        {
            get
            {
                EnsureChildControls();
                return _txtEditor.Text;
            }
            set
            {
                // Setting Text before the control is built still works: EnsureChildControls
                // creates the box first, so the value lands on it and is not lost.
                EnsureChildControls();
                _txtEditor.Text = value;
            }
        }

        [Category("Appearance"), DefaultValue(20), Localizable(true), Bindable(true)]
        public int Columns
        {
            get
            {
                EnsureChildControls();
                return _txtEditor.Columns;
            }
            set
            {
                EnsureChildControls();
                _txtEditor.Columns = value;
            }
        }

        [Category("Appearance"), DefaultValue(6), Localizable(true), Bindable(true)]
        public int Rows
        {
            get
            {
                EnsureChildControls();
                return _txtEditor.Rows;
            }
            set
            {
                EnsureChildControls();
                _txtEditor.Rows = value;
            }
        }

        /// <summary>
        /// Renders the outer element as a div instead of the WebControl default span, so the
        /// textarea and the script sit in a block element.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            _txtEditor = new TextBox();
            _txtEditor.ID = "txtEditor";
            _txtEditor.TextMode = TextBoxMode.MultiLine;
            // The declared defaults; values set on the control replace them afterwards.
            _txtEditor.Columns = 20;
            _txtEditor.Rows = 6;
            _txtEditor.CssClass = "ms-long";
            _txtEditor.Attributes.Add("dir", "none");

            this.Controls.Add(_txtEditor);

            Literal script = new Literal();
            // Braces are doubled because the text goes through string.Format. The only
            // placeholder, {0}, receives the textarea's ClientID, which ties the script to this
            // instance's editor.
            script.Text = string.Format(
                    @"<script>
                      if (browseris.ie5up && browseris.win32 && !IsAccessibilityFeatureEnabled()) {{
                        RTE_ConvertTextAreaToRichEdit(""{0}"", true, true, """", ""1033"", null, null, null, null, null,""FullHtml"", ""\u002f"",null,null,null,null);
                      }}
                      else {{
                        document.write(""&nbsp;<br><SPAN class='ms-formdescription'><a href='javascript:HelpWindowKey(\""nsfullrichtext\"")'>Click for help about adding HTML formatting.</a></SPAN>&nbsp;<br>"");
                      }}
                    </script>", _txtEditor.ClientID);

            this.Controls.Add(script);

            bool scriptFound = false;
            // Page is null while the control is not on a page yet, and Page.Header is null when the
            // page has no runat=server head; there is then no header to add them to.
            if (Page == null || Page.Header == null)
            {
                return;
            }
            // Looks for the marker ID in the header. With two RichTextBox controls on one page,
            // the first adds the includes; the second finds the marker and adds nothing.
            foreach (Control c in Page.Header.Controls)
            {
                if (c.ID == "RichTextBoxScripts")
                {
                    scriptFound = true;
                    break;
                }
            }

            if (!scriptFound)
            {
                Literal includes = new Literal();
                // This ID is the marker that the header search above looks for.
                includes.ID = "RichTextBoxScripts";
                StringBuilder scriptIncludes = new StringBuilder();
                scriptIncludes.Append(@"<script type=""text/javascript"" language=""javascript"" src=""/_layouts/1033/core.js""></script>");
                scriptIncludes.AppendLine();
                scriptIncludes.Append(@"<script type=""text/javascript"" language=""javascript"" src=""/_layouts/1033/form.js""></script>");
                scriptIncludes.AppendLine();
                scriptIncludes.Append(@"<link rel=""stylesheet"" type=""text/css"" href=""/_layouts/1033/styles/core.css""/>");
                scriptIncludes.AppendLine();
                includes.Text = scriptIncludes.ToString();
                Page.Header.Controls.Add(includes);
            }
        }
    }
}
