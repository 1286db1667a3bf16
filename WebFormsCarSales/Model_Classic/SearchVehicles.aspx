<%@ Page Title="Search vehicles" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Model_Classic.SearchVehicles" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContentPH" runat="server">
    <h2>Search vehicles</h2>
    <asp:Panel ID="pnlFilterVehicles" runat="server">
        <asp:UpdatePanel ID="upSearchVehicles" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label1" runat="server" Text="Marca" AssociatedControlID="ddlMarca" />
                <asp:DropDownList ID="ddlMarca" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMarca_SelectedIndexChanged" />
                <asp:Label ID="Label2" runat="server" Text="Model" AssociatedControlID="ddlModel" />
                <asp:DropDownList ID="ddlModel" runat="server" />
                <asp:Label ID="Label3" runat="server" Text="Preu" AssociatedControlID="ddlPreuMin" />
                <asp:DropDownList ID="ddlPreuMin" runat="server" />
                <asp:Label ID="Label4" runat="server" Text="-" AssociatedControlID="ddlPreuMax" />
                <asp:DropDownList ID="ddlPreuMax" runat="server" />
                <asp:Label ID="Label5" runat="server" Text="Km" AssociatedControlID="ddlKmMin" />
                <asp:DropDownList ID="ddlKmMin" runat="server" />
                <asp:Label ID="Label6" runat="server" Text="-" AssociatedControlID="ddlKmMax" />
                <asp:DropDownList ID="ddlKmMax" runat="server" />
                <asp:Label ID="lblCombustible" runat="server" Text="Combustible" AssociatedControlID="ddlCombustible" />
                <asp:DropDownList ID="ddlCombustible" runat="server" />
                <asp:Label ID="lblNumPortes" runat="server" Text="Portes" AssociatedControlID="ddlNumPortes" />
                <asp:DropDownList ID="ddlNumPortes" runat="server" />
                <asp:Button ID="btnSearch" runat="server" Text="Search" CausesValidation="false" OnClick="btnSearch_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>

    <asp:Panel ID="pnlVehicles" runat="server">
        <asp:GridView ID="gridSearchVehicles" runat="server" AutoGenerateColumns="false" DataKeyNames="CodVehicle" OnRowCommand="gridSearchVehicles_RowCommand">
            <Columns>
                <asp:BoundField DataField="Nom" HeaderText="Vehicle" />
                <asp:BoundField DataField="Any matriculacio" HeaderText="Any" />
                <asp:BoundField DataField="Km" HeaderText="Km" />
                <asp:BoundField DataField="Preu" HeaderText="Preu" />
                <asp:BoundField DataField="Combustible" HeaderText="Combustible" />
                <asp:BoundField DataField="Portes" HeaderText="Portes" />
                <asp:ButtonField CommandName="DetailVehicle" Text="Detail" />
                <asp:ButtonField CommandName="OfferVehicle" Text="Make an offer" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblNoResults" runat="server" Text="No vehicle matches the search." Visible="false" />
    </asp:Panel>

    <asp:Panel ID="pnlDetailVehicle" runat="server" CssClass="popup">
        <asp:Image ID="imgVehicle" runat="server" Width="240" AlternateText="Photo" />
        <table>
            <tr><td><asp:Label ID="lblNom" runat="server" Text="Vehicle" /></td><td><asp:Label ID="lblNomDesc" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label15" runat="server" Text="Matrícula" /></td><td><asp:Label ID="lblMatriculaDesc" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label8" runat="server" Text="Any" /></td><td><asp:Label ID="lblAnyDesc" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label9" runat="server" Text="Km" /></td><td><asp:Label ID="lblKmDesc" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label11" runat="server" Text="Combustible" /></td><td><asp:Label ID="lblCombustibleDesc" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label13" runat="server" Text="Portes" /></td><td><asp:Label ID="lblPortesDesc" runat="server" /></td></tr>
            <tr><td>Preu</td><td><asp:Label ID="lblPreuDesc" runat="server" /></td></tr>
        </table>
        <asp:LinkButton ID="LinkButton1" runat="server" CausesValidation="false">Close</asp:LinkButton>
    </asp:Panel>
    <asp:ModalPopupExtender ID="ModalPopupDetailVehicle" runat="server" TargetControlID="lnkHidden1" PopupControlID="pnlDetailVehicle" />

    <asp:Panel ID="pnlOffer" runat="server" CssClass="popup">
        <table>
            <tr>
                <td><asp:Label ID="lblOferta" runat="server" Text="Oferta (€)" AssociatedControlID="txtOferta" /></td>
                <td><asp:TextBox ID="txtOferta" runat="server" />
                    <asp:RequiredFieldValidator ID="ReqFieldOferta" runat="server" ControlToValidate="txtOferta" ValidationGroup="Offer" ErrorMessage="Enter your offer." Text="*" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblNomComprador" runat="server" Text="Nom" AssociatedControlID="txtNomComprador" /></td>
                <td><asp:TextBox ID="txtNomComprador" runat="server" />
                    <asp:RequiredFieldValidator ID="ReqFieldNomComprador" runat="server" ControlToValidate="txtNomComprador" ValidationGroup="Offer" ErrorMessage="Enter your name." Text="*" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblTfnoComprador" runat="server" Text="Telèfon" AssociatedControlID="txtTfnoComprador" /></td>
                <td><asp:TextBox ID="txtTfnoComprador" runat="server" />
                    <asp:RequiredFieldValidator ID="ReqFieldTfnoComprador" runat="server" ControlToValidate="txtTfnoComprador" ValidationGroup="Offer" ErrorMessage="Enter your phone." Text="*" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblEmail" runat="server" Text="E-mail" AssociatedControlID="txtEmailComprador" /></td>
                <td><asp:TextBox ID="txtEmailComprador" runat="server" />
                    <asp:RequiredFieldValidator ID="ReqFieldEmailComprador" runat="server" ControlToValidate="txtEmailComprador" ValidationGroup="Offer" ErrorMessage="Enter your e-mail." Text="*" /></td>
            </tr>
        </table>
        <asp:Button ID="btnConfirmOffer" runat="server" Text="Make the offer" ValidationGroup="Offer" OnClick="btnConfirmOffer_Click" />
        <asp:Button ID="btnCancelOffer" runat="server" Text="Cancel" CausesValidation="false" />
        <asp:ValidationSummary ID="vsummary" runat="server" ValidationGroup="Offer" />
    </asp:Panel>
    <asp:ModalPopupExtender ID="ModalPopupOfferVehicle" runat="server" TargetControlID="lnkHidden2" PopupControlID="pnlOffer" />

    <input type="hidden" id="ihCodVehicle" runat="server" />
    <asp:LinkButton ID="lnkHidden1" runat="server" Style="display: none" CausesValidation="false" />
    <asp:LinkButton ID="lnkHidden2" runat="server" Style="display: none" CausesValidation="false" />
</asp:Content>
