<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="WebFormsCarSales.Home" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContentPH" runat="server">
    <h2>Welcome to Car Sales</h2>
    <p>List the cars you sell, search everybody's cars and make offers on them.</p>
</asp:Content>
