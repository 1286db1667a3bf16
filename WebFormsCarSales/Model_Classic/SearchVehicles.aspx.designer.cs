namespace Model_Classic
{
    public partial class SearchVehicles
    {
        protected global::System.Web.UI.WebControls.Panel pnlFilterVehicles;
        protected global::System.Web.UI.UpdatePanel upSearchVehicles;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddlMarca;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList ddlModel;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList ddlPreuMin;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList ddlPreuMax;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.DropDownList ddlKmMin;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.DropDownList ddlKmMax;
        protected global::System.Web.UI.WebControls.Label lblCombustible;
        protected global::System.Web.UI.WebControls.DropDownList ddlCombustible;
        protected global::System.Web.UI.WebControls.Label lblNumPortes;
        protected global::System.Web.UI.WebControls.DropDownList ddlNumPortes;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Panel pnlVehicles;
        protected global::System.Web.UI.WebControls.GridView gridSearchVehicles;
        protected global::System.Web.UI.WebControls.Label lblNoResults;
        protected global::System.Web.UI.WebControls.Panel pnlDetailVehicle;
        protected global::System.Web.UI.WebControls.Image imgVehicle;
        protected global::System.Web.UI.WebControls.Label lblNom;
        protected global::System.Web.UI.WebControls.Label lblNomDesc;
        protected global::System.Web.UI.WebControls.Label Label15;
        protected global::System.Web.UI.WebControls.Label lblMatriculaDesc;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.Label lblAnyDesc;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.Label lblKmDesc;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.Label lblCombustibleDesc;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.Label lblPortesDesc;
        protected global::System.Web.UI.WebControls.Label lblPreuDesc;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupDetailVehicle;
        protected global::System.Web.UI.WebControls.Panel pnlOffer;
        protected global::System.Web.UI.WebControls.Label lblOferta;
        protected global::System.Web.UI.WebControls.TextBox txtOferta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldOferta;
        protected global::System.Web.UI.WebControls.Label lblNomComprador;
        protected global::System.Web.UI.WebControls.TextBox txtNomComprador;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldNomComprador;
        protected global::System.Web.UI.WebControls.Label lblTfnoComprador;
        protected global::System.Web.UI.WebControls.TextBox txtTfnoComprador;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldTfnoComprador;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.TextBox txtEmailComprador;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqFieldEmailComprador;
        protected global::System.Web.UI.WebControls.Button btnConfirmOffer;
        protected global::System.Web.UI.WebControls.Button btnCancelOffer;
        protected global::System.Web.UI.WebControls.ValidationSummary vsummary;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupOfferVehicle;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ihCodVehicle;
        protected global::System.Web.UI.WebControls.LinkButton lnkHidden1;
        protected global::System.Web.UI.WebControls.LinkButton lnkHidden2;
    }
}
