<%@ Page Title="Log in" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Model_Classic.Account.Login" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContentPH" runat="server">
    <h2>Log in</h2>
    <asp:Panel ID="pnlLogin" runat="server">
        <asp:Login ID="LoginUser" runat="server" EnableViewState="false" RenderOuterTable="false" OnLoggedIn="LoginUser_LoggedIn" FailureText="Wrong user name or password." />
        <p>No account yet? <asp:HyperLink ID="RegisterHyperLink" runat="server" EnableViewState="false">Register</asp:HyperLink></p>
    </asp:Panel>
</asp:Content>
