<%@ Page Language="C#" Inherits="Microsoft.InformationServices.VirtualEarth.AdminConsole" %>
<%@ Assembly Name="Microsoft.InformationServices.VirtualEarth" %>
<%@ Register TagPrefix="VE" Namespace="Microsoft.InformationServices.VirtualEarth" Assembly="Microsoft.InformationServices.VirtualEarth" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Map administration</title>
</head>
<body>
<form id="AdminConsoleForm" runat="server" enctype="multipart/form-data">
    <asp:Menu ID="MapsAdminView" runat="server" Orientation="Horizontal" OnMenuItemClick="MapsAdminView_MenuItemClick">
        <Items>
            <asp:MenuItem Text="Push Pins" Value="0" />
            <asp:MenuItem Text="Push Pin Types" Value="1" />
        </Items>
    </asp:Menu>
    <asp:MultiView ID="MainMultiView" runat="server" ActiveViewIndex="0">
        <asp:View ID="View_PushPin" runat="server">
            <asp:Label ID="lblPushPinStatus" runat="server" />
            <table>
                <tr><td><%= GetPushPinText() %></td>
                    <td><asp:DropDownList ID="lstPushPins" runat="server" AutoPostBack="true" DataTextField="Name" DataValueField="PushPinID" OnSelectedIndexChanged="lstPushPins_SelectedIndexChanged" /></td></tr>
                <tr><td>Name</td><td><asp:TextBox ID="txtPushPinName" runat="server" /></td></tr>
                <tr><td>Latitude</td><td><asp:TextBox ID="txtLatitude" runat="server" /></td></tr>
                <tr><td>Longitude</td><td><asp:TextBox ID="txtLongitude" runat="server" />
                    <a id="hypLnkLatLon" runat="server" href="#" visible="false">From map</a></td></tr>
                <tr><td>Zoom level</td>
                    <td><asp:DropDownList ID="drpZoomLevel" runat="server" DataTextField="ZoomName" DataValueField="Level" />
                    <a id="hypLnkZoom" runat="server" href="#" visible="false">From map</a></td></tr>
                <tr><td>Label</td><td><asp:TextBox ID="txtLandMarkLabel" runat="server" /></td></tr>
                <tr><td><%= GetPushPinTypeText() %></td>
                    <td><asp:DropDownList ID="lstPushPinType" runat="server" DataTextField="Name" DataValueField="PushPinTypeID" /></td></tr>
                <tr><td>Visible</td>
                    <td><asp:DropDownList ID="drpVisible" runat="server">
                        <asp:ListItem Text="Yes" Value="True" />
                        <asp:ListItem Text="No" Value="False" />
                    </asp:DropDownList></td></tr>
                <tr><td>Description</td><td><VE:RichTextBox ID="txtDescription" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnPushPinSave" runat="server" Text="Save" Enabled="false" OnClick="btnPushPinSave_Click" />
            <asp:Button ID="btnPushPinDelete" runat="server" Text="Delete" Enabled="false" OnClick="btnPushPinDelete_Click" />
            <asp:Button ID="btnPushPinCancel" runat="server" Text="Cancel" Enabled="false" OnClick="btnPushPinCancel_Click" />
        </asp:View>
        <asp:View ID="View_Types" runat="server">
            <asp:Label ID="lblPushPinTypesStatus" runat="server" />
            <table>
                <tr><td><%= GetPushPinTypeText() %></td>
                    <td><asp:DropDownList ID="lstPushPinTypes" runat="server" AutoPostBack="true" DataTextField="Name" DataValueField="PushPinTypeID" OnSelectedIndexChanged="lstPushPinTypes_SelectedIndexChanged" /></td></tr>
                <tr><td>Name</td><td><asp:TextBox ID="txtPushPinTypeName" runat="server" /></td></tr>
                <tr><td>Icon</td>
                    <td><asp:FileUpload ID="filePushPinTypeIcon" runat="server" />
                    <asp:RegularExpressionValidator ID="regExFile" runat="server" ControlToValidate="filePushPinTypeIcon" EnableClientScript="false"
                        ValidationExpression="^.+\.([gG][iI][fF]|[jJ][pP][eE]?[gG]|[pP][nN][gG]|[bB][mM][pP])$" ErrorMessage="Choose a gif, jpg, png or bmp image." />
                    <asp:CheckBox ID="chkPushPinTypeNoImage" runat="server" Text="No image" /></td></tr>
                <tr><td>Image text</td><td><asp:TextBox ID="txtPushPinTypeAltText" runat="server" /></td></tr>
                <tr><td>Minimum zoom level</td>
                    <td><asp:DropDownList ID="drpMinZoomLevel" runat="server" DataTextField="ZoomName" DataValueField="Level" />
                    <a id="hypLnkMinZoom" runat="server" href="#" visible="false">From map</a></td></tr>
                <tr><td>Maximum zoom level</td>
                    <td><asp:DropDownList ID="drpMaxZoomLevel" runat="server" DataTextField="ZoomName" DataValueField="Level" />
                    <a id="hypLnkMaxZoom" runat="server" href="#" visible="false">From map</a></td></tr>
                <tr><td>Shown by default</td><td><asp:CheckBox ID="chkPushPinTypeVisibleByDefault" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnPushPinTypeSave" runat="server" Text="Save" Enabled="false" OnClick="btnPushPinTypeSave_Click" />
            <asp:Button ID="btnPushPinTypeDelete" runat="server" Text="Delete" Enabled="false" OnClick="btnPushPinTypeDelete_Click" />
            <asp:Button ID="btnPushPinTypeCancel" runat="server" Text="Cancel" Enabled="false" OnClick="btnPushPinTypeCancel_Click" />
        </asp:View>
    </asp:MultiView>
</form>
</body>
</html>
