namespace ModelOData
{
    public partial class ManageVehicles
    {
        protected global::System.Web.UI.WebControls.Panel pnlMyVehicles;

        protected global::System.Web.UI.WebControls.GridView gridMyVehicles;

        protected global::System.Web.UI.WebControls.Label lblNoResults;

        protected global::System.Web.UI.WebControls.LinkButton lnkAddVehicle;

        protected global::System.Web.UI.WebControls.Panel pnlManageVehicles;

        protected global::System.Web.UI.UpdatePanel upManageVehicles;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trMarcaModel;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList ddlMarca;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldMarca;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList ddlModel;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldModel;

        protected global::System.Web.UI.WebControls.Label lblVehicle;

        protected global::System.Web.UI.WebControls.TextBox txtVehicle;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldVehicle;

        protected global::System.Web.UI.WebControls.Label lblMatricula;

        protected global::System.Web.UI.WebControls.TextBox txtMatricula;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldMatricula;

        protected global::System.Web.UI.WebControls.Label lblKm;

        protected global::System.Web.UI.WebControls.TextBox txtKm;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldKm;

        protected global::System.Web.UI.WebControls.RangeValidator RangeValKm;

        protected global::System.Web.UI.WebControls.Label lblAny;

        protected global::System.Web.UI.WebControls.TextBox txtAny;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldAny;

        protected global::System.Web.UI.WebControls.RangeValidator RangeValAny;

        protected global::System.Web.UI.WebControls.Label lblPreu;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldPreu;

        protected global::System.Web.UI.WebControls.RangeValidator RangeValPreu;

        protected global::System.Web.UI.WebControls.TextBox txtPreu;

        protected global::System.Web.UI.WebControls.Label lblCombustible;

        protected global::System.Web.UI.WebControls.DropDownList ddlCombustible;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldCombustible;

        protected global::System.Web.UI.WebControls.Label lblNumPortes;

        protected global::System.Web.UI.WebControls.DropDownList ddlNumPortes;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldPortes;

        protected global::System.Web.UI.WebControls.Label lblFoto;

        protected global::AjaxControlToolkit.AsyncFileUpload fotoUpload;

        protected global::System.Web.UI.WebControls.Button btnAccept;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.ValidationSummary vsummary;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupAddVehicle;

        protected global::System.Web.UI.WebControls.Panel pnlConfirmDelete;

        protected global::System.Web.UI.WebControls.Label lblConfirm;

        protected global::System.Web.UI.WebControls.Button btnConfirmDelete;

        protected global::System.Web.UI.WebControls.Button btnCancelDelete;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupDeleteVehicle;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ihCodModel;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ihCodVehicle;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ihOperacio;

        protected global::System.Web.UI.WebControls.LinkButton lnkHidden1;
    }
}
