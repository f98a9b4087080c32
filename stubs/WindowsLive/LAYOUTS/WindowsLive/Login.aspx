<%@ Page Language="C#" AutoEventWireup="false" Inherits="WindowsLive.SignInPage" %>
<%-- Stand-in for the Windows Live ID sign-in page: the id that is given signs in, no password. --%>
<!DOCTYPE html>
<html>
<head><title>Sign in with Windows Live ID</title></head>
<body>
  <form method="post" action="">
    <input type="hidden" name="appctx" value="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["appctx"]) %>" />
    <p>Windows Live ID: <input type="text" name="login" /></p>
    <p><input type="checkbox" name="persist" /> Remember me</p>
    <p><input type="submit" value="Sign in" /></p>
  </form>
</body>
</html>
