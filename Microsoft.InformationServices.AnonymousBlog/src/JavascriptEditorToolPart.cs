/*
 * Provides the tool pane editor for the comment web part's replacement script. OnInit takes the
 * web part currently selected in the tool pane. CreateChildControls builds a table holding a
 * hidden field, seeded with that part's current script, and an "Editor..." button whose click
 * calls a client builder function and passes the hidden field's client id. ApplyChanges copies the
 * hidden field's posted value back into the web part. Both later methods use the reference set in
 * OnInit, so it must run first.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.WebPartPages;
using System.ComponentModel;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint;

namespace Microsoft.InformationServices.AnonymousBlog
{
    class JavascriptEditorToolPart : ToolPart
    {
        private PostCommentWebPart _postCommentWebPart;
        private HiddenField javascriptValue;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.Title = "Javascript Source";
            // The as-cast gives null unless the selected part is a PostCommentWebPart, and
            // ApplyChanges and CreateChildControls both read and write the script through this
            // reference.
            _postCommentWebPart = ParentToolPane.SelectedWebPart as PostCommentWebPart;
        }

        public override void ApplyChanges()
        {
            base.ApplyChanges();
            // The hidden field carries whatever the client-side editor left in it when the tool
            // pane form was posted.
            _postCommentWebPart.BlogReplacementScript = javascriptValue.Value;
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            Table table = new Table();
            TableRow tableRow;
            TableCell tableCell;
            table.Width = Unit.Percentage(100.0);
            tableRow = new TableRow();
            tableCell = new TableCell();
            Label lbl = new Label();
            lbl.ControlStyle.Font.Bold = true;
            lbl.Text = "Blog Replacement Script";
            tableCell.Controls.Add(lbl);
            tableRow.Cells.Add(tableCell);
            table.Rows.Add(tableRow);
            tableRow = new TableRow();
            tableCell = new TableCell();
            lbl = new Label();
            lbl.Text = "To Add or Edit,Click Editor";
            tableCell.Controls.Add(lbl);
            tableRow.Cells.Add(tableCell);
            table.Rows.Add(tableRow);
            tableRow = new TableRow();
            tableCell = new TableCell();

            javascriptValue = new HiddenField();
            // A fixed ID keeps the rendered client id predictable, so the button script built
            // below can name it.
            javascriptValue.ID = "Query_HIDDEN";
            tableCell.Controls.Add(javascriptValue);
            javascriptValue.Value = _postCommentWebPart.BlogReplacementScript;
            string strZoomEditor = "/_layouts/zoombldr.aspx";
            // Builds the client id the hidden input is expected to get inside this tool part, e.g.
            // a ClientID of "tp1" gives "tp1_Query_HIDDEN".
            string convertedID = (ClientID + '_') + javascriptValue.ID;
            string strOptions = "dialogHeight:340px;dialogWidth:430px;help:no;status:no;resizable:yes";
            // The placeholders are {0} the encoded builder page, {1} the current UI culture as a
            // query value, {2} the encoded hidden-field id, {3} the dialog size options and {4}
            // the raw id, which also prefixes the button's own id.
            tableCell.Controls.Add(new LiteralControl(string.Format("&nbsp;<input type=\"button\" value=\"Editor...\" id=\"{4}_QueryOverride_Builder\" title=\" Click to Use Builder \" onclick=\"javascript:MSOPGrid_doBuilder('{0}?culture={1}', {2}, '{3}');\" />",
                SPHttpUtility.EcmaScriptStringLiteralEncode(strZoomEditor), System.Threading.Thread.CurrentThread.CurrentUICulture,
                SPHttpUtility.EcmaScriptStringLiteralEncode(convertedID), strOptions, convertedID)));
            tableRow.Cells.Add(tableCell);
            table.Rows.Add(tableRow);
            this.Controls.Add(table);
        }
    }
}
