<%@ Page Language="C#" AutoEventWireup="true" Inherits="ModalPopup._Default" %>
<%@ Register Src="~/PopMessageControl.ascx" TagPrefix="uc" TagName="PopMessageControl" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Home</title>
    <link href="/lib/jquery-ui/dist/themes/base/jquery-ui.min.css" rel="stylesheet" />
    <script src="/lib/jquery/dist/jquery.min.js"></script>
    <script src="/lib/jquery-ui/dist/jquery-ui.min.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="Show popup" OnClick="Button1_Click" />
        <uc:PopMessageControl ID="PopMessageControl1" runat="server" OnOkClicked="PopMessageControl1_OK" />
        <asp:Label ID="lblAction" runat="server" />
    </form>
</body>
</html>
