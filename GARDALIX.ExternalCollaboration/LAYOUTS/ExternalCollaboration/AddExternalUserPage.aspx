<%@ Page Language="C#" Inherits="GARDALIX.ExternalCollaboration.AddExternalUserPage, GARDALIX.ExternalCollaboration" AutoEventWireup="true" %>
<html>
<head runat="server">
    <title>Add an external user</title>
</head>
<body>
    <form id="AddExternalUserForm" runat="server">
        <h2>Add an external user</h2>
        <p>
            E-mail address: <asp:TextBox ID="tbUsername" runat="server" Columns="40" />
            <asp:ImageButton ID="btnLookup" runat="server" AlternateText="Look up" ImageUrl="/_layouts/images/gosearch.gif" OnClick="btnLookup_Click" />
        </p>
        <p>
            <asp:Label ID="lblLookupResult" runat="server" />
            <asp:LinkButton ID="lnkProvision" runat="server" Text="Provision this user" Visible="false" OnClick="lnkProvision_Click" />
            <asp:Label ID="lblProvision" runat="server" />
        </p>
        <p>
            <asp:RadioButton ID="radAddToGroup" runat="server" GroupName="PermissionType" Text="Add to a group" Checked="true" Enabled="false" AutoPostBack="true" OnCheckedChanged="radRoleGroup_OnClick" />
            <asp:DropDownList ID="ddlGroups" runat="server" />
        </p>
        <p>
            <asp:RadioButton ID="radAddToRole" runat="server" GroupName="PermissionType" Text="Give permission levels" Enabled="false" AutoPostBack="true" OnCheckedChanged="radRoleGroup_OnClick" />
            <asp:CheckBoxList ID="cblRoles" runat="server" />
        </p>
        <p>
            <asp:Button ID="btnAddAndEmail" runat="server" Text="Grant" Enabled="false" OnClick="btnGrantPermission_Click" />
            <asp:Label ID="lblPermission" runat="server" />
        </p>
    </form>
</body>
</html>
