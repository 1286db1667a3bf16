namespace Model_Classic
{
    public partial class OfferVehicles
    {
        protected global::System.Web.UI.WebControls.Panel pnlMyOffers;
        protected global::System.Web.UI.WebControls.GridView gridMyOffers;
        protected global::System.Web.UI.WebControls.Label lblNoResults;
        protected global::System.Web.UI.WebControls.Panel pnlConfirmDelete;
        protected global::System.Web.UI.WebControls.Label lblConfirm;
        protected global::System.Web.UI.WebControls.Button btnConfirmDelete;
        protected global::System.Web.UI.WebControls.Button btnCancelDelete;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupDeleteVehicle;
        protected global::System.Web.UI.WebControls.LinkButton lnkHidden1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ihCodOferta;
    }
}
