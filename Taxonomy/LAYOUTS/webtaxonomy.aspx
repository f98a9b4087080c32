<%@ Page Language="C#" Inherits="Taxonomy.WebTaxonomyApplicationPage, Taxonomy" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Web tags</title></head>
<body>
<form id="aspnetForm" runat="server">
  <h1>Web tags</h1>
  <p id="Info" runat="server">Tick the tags of this site, then save.</p>
  <asp:Panel ID="TagsPanel" runat="server" />
  <asp:Button ID="BtnUpdate" Text="Save" OnClick="BtnUpdateWeb_Click" runat="server" />
</form>
</body>
</html>
