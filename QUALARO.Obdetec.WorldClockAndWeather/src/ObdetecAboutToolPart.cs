using System;
using System.Text;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;

namespace QUALARO.Obdetec.WorldClockAndWeather
{
	internal class ObdetecAboutToolPart : Microsoft.SharePoint.WebPartPages.ToolPart
	{
		/// <summary>
		/// Each entry is read as "name,version,file version", split on commas.
		/// </summary>
		private string[] aboutArr;

		public ObdetecAboutToolPart()
		{}

		public ObdetecAboutToolPart(string[] strArr)
		{
			// The array reference is kept as given and is read only when rendering.
			aboutArr = strArr;

			UseDefaultStyles = true;
			AllowMinimize = true;
			FrameType = FrameType.Default;
		}

		protected override void RenderToolPart(System.Web.UI.HtmlTextWriter output)
		{
			output.WriteLine(ToolPartHtml("bsc_tpAbout", "About Web Part"));

			// Null entries are skipped; any other entry without exactly three comma-separated
			// parts prints "N/A".
			foreach( string s in aboutArr )
			{
				if( s != null )
				{
					output.WriteLine(AboutHtml(s));
				}
			}
			
			output.WriteLine(CopyrightHtml());
			output.WriteLine(ImageCopyrightHtml());
		}

		private string AboutHtml(string about)
		{
			string[] strArr = about.Split(',');

			if( strArr.Length == 3 )
			{
				return string.Format("<ul>{0}<ul type=\"square\"><li>Version: {1}<li>File Version: {2}</ul></ul>", strArr[0], strArr[1], strArr[2]);
			}

			return "N/A";
		}

		/// <summary>
		/// idStr prefixes every element id, so "bsc_tpAbout" yields "bsc_tpAbout_Properties",
		/// "_IMAGE", "_ANCHOR" and "_IMAGEANCHOR", the names the toggle script call receives.
		/// </summary>
		private string ToolPartHtml(string idStr, string tpTitle)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" style=\"width:100%;border-collapse:collapse;\">");
			sb.Append("<tr><td>");
			// The image anchor is in the tab order, and keys 13 and 32 (Enter, Space) trigger its
			// click; the title anchor uses TabIndex -1 so focus stops only once.
			sb.AppendFormat(	"<div class=\"UserSectionTitle\">" +
				"<a name=\"{0}_Properties_IMAGEANCHOR\" TabIndex=\"0\" onkeydown='MSOMenu_KeyboardClick(this, 13, 32);' style='cursor:hand' onclick=\"javascript:MSOTlPn_ToggleDisplay('{0}_Properties', '{0}_Properties_IMAGE', '{0}_Properties_ANCHOR', 'Expand category: {1}', 'Collapse category: {1}','{0}_Properties_IMAGEANCHOR');\" title=\"Expand category: {1}\" >" +
				"&nbsp;<img name=\"{0}_Properties_IMAGE\" alt=\"Expand category: {1}\" border=\"0\" src=\"/_layouts/images/TPMax2.gif\" />&nbsp;" +
				"</a>"
				,idStr, tpTitle);
			sb.AppendFormat(	"<a TabIndex=\"-1\" onkeydown='MSOMenu_KeyboardClick(this, 13, 32);' id=\"{0}_Properties_ANCHOR\" style='cursor:hand' onclick=\"javascript:MSOTlPn_ToggleDisplay('{0}_Properties', '{0}_Properties_IMAGE', '{0}_Properties_ANCHOR', 'Expand category: {1}', 'Collapse category: {1}','{0}_Properties_IMAGEANCHOR');\" title=\"Expand category: {1}\">"
				,idStr, tpTitle);
			sb.AppendFormat(	"&nbsp;{0}</a></div></td></tr></table>",
				tpTitle);
			// This div starts hidden, and its id is the first argument passed to
			// MSOTlPn_ToggleDisplay.
			sb.AppendFormat("<div id=\"{0}_Properties\" style=\"display:none;\" />", idStr);

			return sb.ToString();
		}

		private string CopyrightHtml()
		{
			StringBuilder sb = new StringBuilder();

			// The dotted line separates this notice from the content written before it.
			sb.Append("<div style='width:100%' class='UserDottedLine'></div>");
			sb.Append("<div align=\"center\" style=\"padding:5px; font-size:8pt;\">Copyright &copy; 2007 Example Software Corp. All rights reserved.<br>");
			sb.Append(    "<a href=\"http://store.example\" target=\"_blank\"><u>store.example</u></a></div>");
			
			return sb.ToString();
		}

		private string ImageCopyrightHtml()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("<div style='width:100%' class='UserDottedLine'></div>");
			sb.Append("<div align=\"center\" style=\"padding:5px; font-size:8pt;\">Weather images are &copy; 2003 by ");
			sb.Append(	"<a href=\"http://www.stardock.com/weather\" target=\"_blank\"><u>Stardock</u></a>");
			sb.Append(	" Corporation.  All rights reserved.<br></div>");

			return sb.ToString();
		}
	}
}
