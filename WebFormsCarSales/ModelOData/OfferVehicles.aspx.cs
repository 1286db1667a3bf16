using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using ModelOData.Business_Layer;
using ModelOData.BBDDVehiclesClientProxy;

namespace ModelOData
{
    public partial class OfferVehicles : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadGridOffers();
            }
        }


        /// <summary>
        /// Accions del GridView segons la icona pulsada 
        /// Si es pulsa el link "Eliminar":  
        /// - s'obre el panell estandar ModalPopUp 
        /// - s'obté la PK de l'oferta per conèixer l'oferta a eliminar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
            }
        }


        /// <summary>
        /// Eliminar l'oferta del grid quan s'accepta des del panell 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnConfirmDelete_Click(object sender, EventArgs e)
        {
            DeleteOffer(Convert.ToInt32(ihCodOferta.Value));
            LoadGridOffers();
        }


        #region Funcions

        private void DeleteOffer(int codOferta)
        {
            BLOferta blOferta = new BLOferta();
            try
            {
                // Només s'esborra una oferta d'un vehicle de l'usuari de la sessió: el codi torna
                // del camp ocult de la pàgina
                List<Oferta> ofertas = blOferta.GetOffers(Convert.ToInt32(HttpContext.Current.Session["codUsuari"]));
                if (ofertas != null && ofertas.Exists(o => o.CodOferta == codOferta))
                    blOferta.DeleteOffer(codOferta);
            }
            catch (Exception ex) { throw ex; }
        }

        private void LoadGridOffers()
        {
            List<Oferta> ofertas = null;
            BLOferta blOferta = new BLOferta();
            int codUsuari = 0;

            try
            {
                if (HttpContext.Current.Session["codUsuari"] != null)
                {
                    codUsuari = Convert.ToInt32(HttpContext.Current.Session["codUsuari"]);
                    ofertas = blOferta.GetOffers(codUsuari);
                    if ( ofertas != null && ofertas.Count>0)
                    {
                        lblNoResults.Visible = false;
                        gridMyOffers.Visible = true;
                        gridMyOffers.DataSource = ofertas;
                        gridMyOffers.DataBind();
                    }
                    else
                    {
                        gridMyOffers.Visible = false;
                        lblNoResults.Visible = true;
                    }

                }
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion
    }
}
