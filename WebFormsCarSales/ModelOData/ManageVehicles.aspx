<%@ Page Title="My vehicles (OData)" Language="C#" MasterPageFile="~/ModelOData/Site.Master" AutoEventWireup="true" Inherits="ModelOData.ManageVehicles" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContentPH" runat="server">
    <h2>My vehicles (OData)</h2>
    <asp:Panel ID="pnlMyVehicles" runat="server">
        <asp:GridView ID="gridMyVehicles" runat="server" AutoGenerateColumns="false" DataKeyNames="CodVehicle" OnRowCommand="gridMyVehicles_RowCommand">
            <Columns>
                <asp:BoundField DataField="Nom" HeaderText="Vehicle" />
                <asp:BoundField DataField="Matricula" HeaderText="Matrícula" />
                <asp:BoundField DataField="Any_matriculacio" HeaderText="Any" />
                <asp:BoundField DataField="Km" HeaderText="Km" />
                <asp:BoundField DataField="Preu" HeaderText="Preu" />
                <asp:BoundField DataField="Combustible" HeaderText="Combustible" />
                <asp:BoundField DataField="Portes" HeaderText="Portes" />
                <asp:ButtonField CommandName="EditVehicle" Text="Edit" />
                <asp:ButtonField CommandName="DeleteVehicle" Text="Delete" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblNoResults" runat="server" Text="You have no vehicles." Visible="false" />
        <p><asp:LinkButton ID="lnkAddVehicle" runat="server" CausesValidation="false">Add a vehicle</asp:LinkButton></p>
    </asp:Panel>

    <asp:Panel ID="pnlManageVehicles" runat="server" CssClass="popup">
        <asp:UpdatePanel ID="upManageVehicles" runat="server">
            <ContentTemplate>
                <table>
                    <tr id="trMarcaModel" runat="server">
                        <td><asp:Label ID="Label1" runat="server" Text="Marca" AssociatedControlID="ddlMarca" /></td>
                        <td>
                            <asp:DropDownList ID="ddlMarca" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMarca_SelectedIndexChanged" />
                            <asp:RequiredFieldValidator ID="ReqFieldMarca" runat="server" ControlToValidate="ddlMarca" InitialValue="0" ValidationGroup="Vehicle" ErrorMessage="Choose a make." Text="*" />
                        </td>
                        <td><asp:Label ID="Label2" runat="server" Text="Model" AssociatedControlID="ddlModel" /></td>
                        <td>
                            <asp:DropDownList ID="ddlModel" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldModel" runat="server" ControlToValidate="ddlModel" InitialValue="0" ValidationGroup="Vehicle" ErrorMessage="Choose a model." Text="*" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblVehicle" runat="server" Text="Vehicle" AssociatedControlID="txtVehicle" /></td>
                        <td>
                            <asp:TextBox ID="txtVehicle" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldVehicle" runat="server" ControlToValidate="txtVehicle" ValidationGroup="Vehicle" ErrorMessage="Enter the vehicle's name." Text="*" />
                        </td>
                        <td><asp:Label ID="lblMatricula" runat="server" Text="Matrícula" AssociatedControlID="txtMatricula" /></td>
                        <td>
                            <asp:TextBox ID="txtMatricula" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldMatricula" runat="server" ControlToValidate="txtMatricula" ValidationGroup="Vehicle" ErrorMessage="Enter the registration." Text="*" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblKm" runat="server" Text="Km" AssociatedControlID="txtKm" /></td>
                        <td>
                            <asp:TextBox ID="txtKm" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldKm" runat="server" ControlToValidate="txtKm" ValidationGroup="Vehicle" ErrorMessage="Enter the km." Text="*" />
                            <asp:RangeValidator ID="RangeValKm" runat="server" ControlToValidate="txtKm" Type="Integer" MinimumValue="0" MaximumValue="1000000" ValidationGroup="Vehicle" ErrorMessage="The km must be a number from 0 to 1000000." Text="*" />
                        </td>
                        <td><asp:Label ID="lblAny" runat="server" Text="Any" AssociatedControlID="txtAny" /></td>
                        <td>
                            <asp:TextBox ID="txtAny" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldAny" runat="server" ControlToValidate="txtAny" ValidationGroup="Vehicle" ErrorMessage="Enter the year." Text="*" />
                            <asp:RangeValidator ID="RangeValAny" runat="server" ControlToValidate="txtAny" Type="Integer" MinimumValue="1900" MaximumValue="2100" ValidationGroup="Vehicle" ErrorMessage="The year must be from 1900 to 2100." Text="*" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblPreu" runat="server" Text="Preu" AssociatedControlID="txtPreu" /></td>
                        <td>
                            <asp:RequiredFieldValidator ID="ReqFieldPreu" runat="server" ControlToValidate="txtPreu" ValidationGroup="Vehicle" ErrorMessage="Enter the price." Text="*" />
                            <asp:RangeValidator ID="RangeValPreu" runat="server" ControlToValidate="txtPreu" Type="Integer" MinimumValue="0" MaximumValue="10000000" ValidationGroup="Vehicle" ErrorMessage="The price must be a number from 0 to 10000000." Text="*" />
                            <asp:TextBox ID="txtPreu" runat="server" />
                        </td>
                        <td><asp:Label ID="lblCombustible" runat="server" Text="Combustible" AssociatedControlID="ddlCombustible" /></td>
                        <td>
                            <asp:DropDownList ID="ddlCombustible" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldCombustible" runat="server" ControlToValidate="ddlCombustible" InitialValue="0" ValidationGroup="Vehicle" ErrorMessage="Choose the fuel." Text="*" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lblNumPortes" runat="server" Text="Portes" AssociatedControlID="ddlNumPortes" /></td>
                        <td>
                            <asp:DropDownList ID="ddlNumPortes" runat="server" />
                            <asp:RequiredFieldValidator ID="ReqFieldPortes" runat="server" ControlToValidate="ddlNumPortes" InitialValue="0" ValidationGroup="Vehicle" ErrorMessage="Choose the doors." Text="*" />
                        </td>
                        <td><asp:Label ID="lblFoto" runat="server" Text="Foto" AssociatedControlID="fotoUpload" /></td>
                        <td><asp:AsyncFileUpload ID="fotoUpload" runat="server" OnUploadedComplete="fotoUpload_UploadedComplete" /></td>
                    </tr>
                </table>
                <asp:Button ID="btnAccept" runat="server" Text="Accept" ValidationGroup="Vehicle" OnClick="btnAccept_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                <asp:ValidationSummary ID="vsummary" runat="server" ValidationGroup="Vehicle" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
    <asp:ModalPopupExtender ID="ModalPopupAddVehicle" runat="server" TargetControlID="lnkAddVehicle" PopupControlID="pnlManageVehicles" />

    <asp:Panel ID="pnlConfirmDelete" runat="server" CssClass="popup">
        <asp:Label ID="lblConfirm" runat="server" Text="Delete this vehicle and its offers?" />
        <asp:Button ID="btnConfirmDelete" runat="server" Text="Delete" CausesValidation="false" OnClick="btnConfirmDelete_Click" />
        <asp:Button ID="btnCancelDelete" runat="server" Text="Cancel" CausesValidation="false" />
    </asp:Panel>
    <asp:ModalPopupExtender ID="ModalPopupDeleteVehicle" runat="server" TargetControlID="lnkHidden1" PopupControlID="pnlConfirmDelete" />

    <input type="hidden" id="ihCodModel" runat="server" />
    <input type="hidden" id="ihCodVehicle" runat="server" />
    <input type="hidden" id="ihOperacio" runat="server" value="AfegirVehicle" />
    <asp:LinkButton ID="lnkHidden1" runat="server" Style="display: none" CausesValidation="false" />
</asp:Content>
