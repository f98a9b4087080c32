<%@ Control Language="C#" AutoEventWireup="true" Inherits="Microsoft.InformationServices.AnonymousBlog.PostCommentUserControl, Microsoft.InformationServices.AnonymousBlog" %>
<table class="ms-formtable">
  <tr>
    <td class="ms-formlabel">Title</td>
    <td class="ms-formbody"><asp:TextBox ID="txtTitle" runat="server" Columns="50" /></td>
  </tr>
  <tr>
    <td class="ms-formlabel">Comment</td>
    <td class="ms-formbody"><asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" Rows="6" Columns="50" /></td>
  </tr>
  <tr id="rowPostAnonymously" runat="server">
    <td class="ms-formlabel"></td>
    <td class="ms-formbody"><asp:CheckBox ID="chkAnonymous" runat="server" Text="Post anonymously" /></td>
  </tr>
  <tr>
    <td></td>
    <td>
      <asp:Label ID="lblWarning" runat="server" Visible="false" />
      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBody" Display="Dynamic" ErrorMessage="Please enter a comment." />
    </td>
  </tr>
  <tr>
    <td></td>
    <td><asp:Button ID="btnSubmitComment" runat="server" Text="Submit Comment" OnClick="btnSubmitComment_Click" /></td>
  </tr>
</table>
