<%@ Page Language="C#" Inherits="Taxonomy.UserTagsPreferencePage, Taxonomy" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Preferences</title></head>
<body>
<form id="aspnetForm" runat="server">
  <h1>Preferences</h1>
  <p id="Info" runat="server">Tick the tags that interest you, then save.</p>
  <asp:Panel ID="TagsPanel" runat="server" />
  <asp:Button ID="BtnUpdate" Text="Save" OnClick="BtnUpdateWeb_Click" runat="server" />
</form>
</body>
</html>
