<%@ Control Language="C#" AutoEventWireup="true" Inherits="PopMessageControl" %>
<div id="popMessageDialog" title="<%= Title %>" style="display:none">
    <%= ImageHTML %>
    <asp:DropDownList ID="ddlActions" runat="server">
        <asp:ListItem>Correct</asp:ListItem>
        <asp:ListItem>Wrong</asp:ListItem>
    </asp:DropDownList>
    <p id="popMessageText"></p>
</div>
<asp:Button ID="btnDialogCloser" runat="server" style="display:none" OnClick="btnDialogCloser_Click" />
<script>
    var popupButtonSet = '<%= PopupButtonSet %>';

    function showMessageDialog() {
        var buttons = {};
        if (popupButtonSet != 'Close') {
            buttons.OK = function () {
                CallServer(JSON.stringify({ value: $('#<%= ddlActions.ClientID %>').val() }), '');
            };
        }
        if (popupButtonSet == 'Close' || popupButtonSet == 'OkPostbackClose') {
            buttons.Close = function () { $(this).dialog('close'); };
        }
        // Kept inside the form so the postback carries the dropdown and the closer button.
        $('#popMessageDialog').dialog({ modal: true, width: <%= Width %>, height: <%= Height %>, appendTo: 'form', buttons: buttons });
    }

    function ReceiveServerData(result) {
        var data = JSON.parse(result);
        if (data.success == 'true') {
            $('#popMessageDialog').dialog('close');
            if (popupButtonSet == 'OkPostback' || popupButtonSet == 'OkPostbackClose') {
                document.getElementById('<%= btnDialogCloser.ClientID %>').click();
            }
        } else {
            $('#popMessageText').text(data.msg);
        }
    }
</script>
