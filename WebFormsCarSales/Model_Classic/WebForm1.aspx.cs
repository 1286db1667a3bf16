using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AccesDadesClassic.DataLayer;
using AccesDadesClassic.Business_Layer;

namespace Model_Classic
{
    public partial class OfferVehicles : System.Web.UI.Page
    {
        #region Load Event
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadGridOffers();
            }//if
        }
        #endregion

        #region Controls Event

        /// <summary>
        /// Manage the events dependent on the user click within the grid.
        /// </summary>
        /// <param name="sender">grid object</param>
        /// <param name="e">event arguments</param>
        protected void gridMyOffers_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int index = -1;
            switch (e.CommandName)
            {
                case "DeleteOffer":
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodOferta.Value = gridMyOffers.DataKeys[index].Value.ToString();
                    ModalPopupDeleteVehicle.Show();
                    break;
            }//switch
        }

        /// <summary>
        /// Confirm the offer delete.
        /// </summary>
        /// <param name="sender">Confirm Delete Button object</param>
        /// <param name="e">event arguments</param>
        protected void btnConfirmDelete_Click(object sender, EventArgs e)
        {
            DeleteOffer(Convert.ToInt32(ihCodOferta.Value));
            LoadGridOffers();
        }
        #endregion

        #region Private Custom methods

        /// <summary>
        /// Delete an offer.
        /// </summary>
        /// <param name="codOferta">offer code</param>
        private void DeleteOffer(int codOferta)
        {
            BLOferta objOferta = new BLOferta();

            try
            {
                // Only an offer on one of the session user's vehicles is deleted: its code comes
                // back from the page's hidden field.
                if (objOferta.GetOffers(Convert.ToInt32(Context.Session["codUsuari"])).Select("CodOferta = " + codOferta).Length == 1)
                    objOferta.DeleteOffer(codOferta);
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }

        /// <summary>
        /// Get all offers given by a user
        /// </summary>
        private void LoadGridOffers()
        {
            OfertaDS.OfertaDataTable dtToDisplay = null;
            BLOferta objOferta = new BLOferta();
            int codUsuari = 0;

            try
            {

                if (Context.Session["codUsuari"] != null)
                {
                    codUsuari = Convert.ToInt32(Context.Session["codUsuari"]);
                    dtToDisplay = objOferta.GetOffers(codUsuari);
                    if (dtToDisplay != null && dtToDisplay.Rows.Count > 0)
                    {
                        lblNoResults.Visible = false;
                        gridMyOffers.Visible = true;
                        gridMyOffers.DataSource = dtToDisplay;
                        gridMyOffers.DataBind();
                    }//if
                    else
                    {
                        gridMyOffers.Visible = false;
                        lblNoResults.Visible = true;
                    }//else
                }//if
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }
        #endregion

    }//OfferVehicles class
}//Model_Classic namespace
