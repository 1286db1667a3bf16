<%@ Page Title="My offers" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" Inherits="Model_Classic.OfferVehicles" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContentPH" runat="server">
    <h2>Offers on my vehicles</h2>
    <asp:Panel ID="pnlMyOffers" runat="server">
        <asp:GridView ID="gridMyOffers" runat="server" AutoGenerateColumns="false" DataKeyNames="CodOferta" OnRowCommand="gridMyOffers_RowCommand">
            <Columns>
                <asp:BoundField DataField="CodVehicle" HeaderText="Vehicle" />
                <asp:BoundField DataField="Preu_Oferta" HeaderText="Oferta" />
                <asp:BoundField DataField="Nom_Comprador" HeaderText="Comprador" />
                <asp:BoundField DataField="Tfno_Comprador" HeaderText="Telèfon" />
                <asp:BoundField DataField="E_mail_Comprador" HeaderText="E-mail" />
                <asp:ButtonField CommandName="DeleteOffer" Text="Delete" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblNoResults" runat="server" Text="There are no offers on your vehicles." Visible="false" />
    </asp:Panel>

    <asp:Panel ID="pnlConfirmDelete" runat="server" CssClass="popup">
        <asp:Label ID="lblConfirm" runat="server" Text="Delete this offer?" />
        <asp:Button ID="btnConfirmDelete" runat="server" Text="Delete" OnClick="btnConfirmDelete_Click" />
        <asp:Button ID="btnCancelDelete" runat="server" Text="Cancel" />
    </asp:Panel>
    <asp:ModalPopupExtender ID="ModalPopupDeleteVehicle" runat="server" TargetControlID="lnkHidden1" PopupControlID="pnlConfirmDelete" />
    <asp:LinkButton ID="lnkHidden1" runat="server" Style="display: none" />
    <input type="hidden" id="ihCodOferta" runat="server" />
</asp:Content>
