<%@ Page Language="C#" AutoEventWireup="false" Inherits="QUALARO.WindowsLiveAuthentication.liveinfo" %>
<!DOCTYPE html>
<html>
<body>
  <form id="LiveInfo" runat="server">
    <asp:Label AssociatedControlID="Email" Text="E-mail" runat="server" />
    <asp:TextBox ID="Email" runat="server" />
    <asp:Button ID="Save" Text="Save" runat="server" />
  </form>
</body>
</html>
