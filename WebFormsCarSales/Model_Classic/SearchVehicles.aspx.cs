/*
 * Lets a user filter vehicles for sale by brand, model, fuel, doors, price range and kilometre
 * range, then view one vehicle's details or make an offer on it. The filter combos are filled once
 * on the first request, and the model combo is filled only after a brand is picked. A search reads
 * the combos into a filter and binds the matching rows to the grid. A grid row command stores the
 * chosen vehicle's code in a hidden field, and the detail load or the later offer confirmation
 * reads it back from the posted page.
 */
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
    public partial class SearchVehicles : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Combos are filled only on the first request, so the user's selections are kept
            // across postbacks.
            if (!IsPostBack)
            {
                LoadComboMarca();
                LoadComboCombustible();
                LoadComboPortes();
                // Price and kilometre combos come in min/max pairs that share one loader, which is
                // given the first entry's text; SearchVehiclesByFilter treats index 0 of each as
                // no bound.
                LoadComboPreu(ddlPreuMin, "- Desde -");
                LoadComboPreu(ddlPreuMax, "- Fins - ");
                LoadComboKm(ddlKmMin, "- Desde -");
                LoadComboKm(ddlKmMax, "- Fins - ");
            }
        }
        #region Controls events

        protected void ddlMarca_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The model list depends on the brand, so it is rebuilt from the newly selected brand
            // code on each change.
            int codMarca = Convert.ToInt32(ddlMarca.SelectedValue);
            LoadComboModel(codMarca);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            SearchVehiclesByFilter();
        }

        protected void gridSearchVehicles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int index = -1;
            switch (e.CommandName)
            {
                case "DetailVehicle":
                    // CommandArgument holds the row's index in the grid, which DataKeys maps to
                    // the vehicle code; the code is kept in the hidden field so it travels with
                    // the next postback.
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodVehicle.Value = gridSearchVehicles.DataKeys[index].Value.ToString();
                    // The detail popup opens only if exactly one vehicle was found and its labels
                    // were filled.
                    if (LoadVehicleDetail(Convert.ToInt32(ihCodVehicle.Value)))
                        ModalPopupDetailVehicle.Show();
                    break;
                case "OfferVehicle":
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodVehicle.Value = gridSearchVehicles.DataKeys[index].Value.ToString();
                    // The offer popup is shown without loading the vehicle; btnConfirmOffer_Click
                    // later reads the code back from the hidden field.
                    ModalPopupOfferVehicle.Show();
                    break;
            }
        }

        protected void btnConfirmOffer_Click(object sender, EventArgs e)
        {
            AddOffer();
        }

        #endregion

        #region Private Methods for filling combos/controls

        /// <summary>
        /// Fill Mark Combo.
        /// </summary>
        private void LoadComboMarca()
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboMarca(ddlMarca);
        }

        /// <summary>
        /// Get the model related to selected mark and filll combo.
        /// </summary>
        /// <param name="codMarca">Mark selected</param>
        private void LoadComboModel(int codMarca)
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboModel(codMarca, ddlModel);
        }

        private void LoadComboCombustible()
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboCombustible(ddlCombustible);
        }

        /// <summary>
        /// Fill combo of number of doors.
        /// </summary>
        private void LoadComboPortes()
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboPortes(ddlNumPortes);
        }

        /// <summary>
        /// Fill prices combo.
        /// </summary>
        private void LoadComboPreu(DropDownList ddl, string primerElement)
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboPreu(ddl,primerElement);
        }

        private void LoadComboKm(DropDownList ddl, string primerElement)
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboKm(ddl, primerElement);
        }

        #endregion

        #region Private Custom Methods

        /// <summary>
        /// Search vehicles by filter.
        /// </summary>
        private void SearchVehiclesByFilter()
        {
            VehicleDS.VehicleDataTable dtVehicles = null;
            BLVehicle objVehicle = new BLVehicle();
            int codMarca = 0;
            int codModel = 0;
            int? numPortes = null;
            string combustible = null;
            // Range bounds start at the CommonTasks limits and are narrowed only by a combo whose
            // selection is past its first entry.
            int kmdesde = CommonTasks.cKmMin;
            int kmfins = CommonTasks.cKmMax;
            int preuDesde = CommonTasks.cPreuMin;
            int preuFins = CommonTasks.cPreuMax;

            try
            {
                // Only an index above 0 is a real brand; the first entry passes 0 as the brand
                // code.
                if (ddlMarca.SelectedIndex > 0)
                {
                    codMarca = Convert.ToInt32(ddlMarca.SelectedValue);
                }//if
                else
                {
                    codMarca = 0;
                }//else

                // Before any brand is chosen the model combo is empty and its SelectedIndex is -1,
                // so this check yields 0 instead of parsing an empty value.
                if (ddlModel.SelectedIndex > 0)
                {
                    codModel = Convert.ToInt32(ddlModel.SelectedValue);
                }//if
                else
                {
                    codModel = 0;
                }//else

                // Fuel and door count use null rather than 0 when the first entry is selected,
                // which is why numPortes is nullable.
                if (ddlCombustible.SelectedIndex == 0)
                {
                    combustible = null;
                }//if
                else
                {
                    combustible = ddlCombustible.SelectedValue;
                }//else

                if (ddlNumPortes.SelectedIndex == 0)
                {
                    numPortes = null;
                }//if
                else
                {
                    numPortes = Convert.ToInt32(ddlNumPortes.SelectedValue);
                }//else

                // Each bound replaces its default only when an entry past the first is picked; for
                // example, picking only a maximum price keeps preuDesde at CommonTasks.cPreuMin.
                if (ddlPreuMin.SelectedIndex != 0)
                {
                    preuDesde=Convert.ToInt32(ddlPreuMin.SelectedValue);
                }//if

                if (ddlPreuMax.SelectedIndex != 0)
                {
                    preuFins = Convert.ToInt32(ddlPreuMax.SelectedValue);
                }//if
                
                if (ddlKmMin.SelectedIndex != 0)
                {
                    kmdesde = Convert.ToInt32(ddlKmMin.SelectedValue);
                }//if

                if (ddlKmMax.SelectedIndex != 0)
                {
                    kmfins = Convert.ToInt32(ddlKmMax.SelectedValue);
                }//if
                
                dtVehicles = objVehicle.GetVehiclesByFilter(codMarca, codModel, combustible, numPortes, 
                    kmdesde, kmfins, preuDesde, preuFins);

                // The grid and the no-results label are toggled together so only one of them
                // shows; on a null or empty result the grid is hidden rather than rebound.
                if (dtVehicles != null && dtVehicles.Rows.Count > 0)
                {
                    lblNoResults.Visible = false;
                    gridSearchVehicles.Visible = true;
                    gridSearchVehicles.DataSource = dtVehicles;
                    gridSearchVehicles.DataBind();
                }//if
                else
                {
                    gridSearchVehicles.Visible = false;
                    lblNoResults.Visible = true;
                }//else
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }

        private bool LoadVehicleDetail(int codVehicle)
        {
            BLVehicle objVehicle = new BLVehicle();
            VehicleDS.VehicleDataTable dtVehicles = null;

            try
            {
                dtVehicles = objVehicle.GetVehicleByCode(codVehicle);
                // Anything other than exactly one row returns false, so the caller keeps the popup
                // closed and the labels keep their earlier text.
                if (dtVehicles != null && dtVehicles.Rows.Count == 1)
                {
                    lblNomDesc.Text = dtVehicles.Rows[0]["Nom"].ToString();
                    lblKmDesc.Text = dtVehicles.Rows[0]["Km"].ToString();
                    lblPortesDesc.Text = dtVehicles.Rows[0]["Portes"].ToString();
                    lblCombustibleDesc.Text = dtVehicles.Rows[0]["Combustible"].ToString();
                    lblMatriculaDesc.Text = dtVehicles.Rows[0]["Matricula"].ToString();
                    lblAnyDesc.Text = dtVehicles.Rows[0]["Any Matriculacio"].ToString();
                    // C0 formats the price as currency with no decimals in the current culture;
                    // for example, 12500 shows as $12,500 under en-US.
                    lblPreuDesc.Text = String.Format("{0:C0}", dtVehicles.Rows[0]["Preu"]);
                    // Photo paths are stored from the site root (ManageVehicles stores /Images/
                    // plus a file name), so the ~ prefix makes them app-relative, for example
                    // ~/Images/default_image.gif.
                    imgVehicle.ImageUrl = "~"+dtVehicles.Rows[0]["Foto"].ToString();
                    return true;
                }//if
                else
                {
                    return false;
                }//else
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }


        private void AddOffer()
        {
            BLOferta objOferta = new BLOferta();

            try
            {
                // The vehicle code comes from the hidden field set by the OfferVehicle row
                // command; a non-numeric offer amount makes Convert.ToInt32 throw, and that
                // exception goes to the caller.
                objOferta.AddOffer(Convert.ToInt32(ihCodVehicle.Value), Convert.ToInt32(txtOferta.Text), txtNomComprador.Text,
                    txtTfnoComprador.Text, txtEmailComprador.Text);
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }

        #endregion

    }//SearchVehicles class
}//namespace
