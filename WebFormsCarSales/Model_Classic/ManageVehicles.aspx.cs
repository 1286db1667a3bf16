using System;
using System.IO;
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
    public partial class ManageVehicles : System.Web.UI.Page
    {
        #region Constant Atributes
        private const string cDefaultImage = "default_image.gif";
        #endregion

        #region Load Event
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadComboMarca();
                LoadComboCombustible();
                LoadComboPortes();
                LoadGridVehicles();
            }//if
        }
        #endregion

        #region Controls Events

        /// <summary>
        /// It manages whats happens after the user changes the mark selected in
        /// the combo; the model combo is filled with the model related to the mark.
        /// </summary>
        /// <param name="sender">Mark Combo Object</param>
        /// <param name="e">events arguments</param>
        protected void ddlMarca_SelectedIndexChanged(object sender, EventArgs e)
        {
            int codMarca = Convert.ToInt32(ddlMarca.SelectedValue);
            LoadComboModel(codMarca);
        }

        /// <summary>
        /// Control the action after user's confirmation button click of the "Edit/Add vehicle" action.
        /// </summary>
        /// <param name="sender">Confirmation button object</param>
        /// <param name="e">event arguments</param>
        protected void btnAccept_Click(object sender, EventArgs e)
        {
            int codUsuari = 0;

            if (Context.Session["codUsuari"] != null)
            {
                codUsuari = Convert.ToInt32(Context.Session["codUsuari"]);

                if (ihOperacio.Value == "EditarVehicle")
                {
                    UpdateVehicle(txtVehicle.Text, Convert.ToInt32(txtAny.Text), txtMatricula.Text, 
                        Convert.ToInt32(txtKm.Text), Convert.ToInt32(txtPreu.Text), ddlCombustible.SelectedValue, 
                        Convert.ToInt32(ddlNumPortes.SelectedValue));
                }//if
                else
                {
                    ihCodModel.Value = ddlModel.SelectedValue;
                    AddVehicle(codUsuari, txtVehicle.Text, Convert.ToInt32(txtAny.Text), txtMatricula.Text,
                        Convert.ToInt32(txtKm.Text), Convert.ToInt32(txtPreu.Text), ddlCombustible.SelectedValue,
                        Convert.ToInt32(ddlNumPortes.SelectedValue));
                }//else
            }//if

            InitializePanelManageVehicles();
        }

        /// <summary>
        /// Control the action after user's cancel button click of the "Edit/Add vehicle" action.
        /// </summary>
        /// <param name="sender">Cancel button object</param>
        /// <param name="e">event arguments</param>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            InitializePanelManageVehicles();
        }


        /// <summary>
        /// Manage the events dependent on the user click within the grid.
        /// </summary>
        /// <param name="sender">grid object</param>
        /// <param name="e">event arguments</param>
        protected void gridMyVehicles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridViewRow rowSelected = null;
            int index = -1;

            switch (e.CommandName)
            {
                case "Sort":
                    break;
                case "EditVehicle":
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodVehicle.Value = gridMyVehicles.DataKeys[index].Value.ToString();
                    rowSelected = gridMyVehicles.Rows[index];
                    ShowEditVehicle(rowSelected);
                    break;
                case "DeleteVehicle":
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodVehicle.Value = gridMyVehicles.DataKeys[index].Value.ToString();
                    ModalPopupDeleteVehicle.Show();
                    break;
            }//switch
        }

        /// <summary>
        /// Confirm the vehicle delete.
        /// </summary>
        /// <param name="sender">Confirm Delete Button object</param>
        /// <param name="e">event arguments</param>
        protected void btnConfirmDelete_Click(object sender, EventArgs e)
        {
            DeleteVehicle(Convert.ToInt32(ihCodVehicle.Value));
        }

        #endregion

        #region Upload Picture

        /// <summary>
        /// Upload vehicles picture
        /// </summary>
        /// <param name="sender">Event object</param>
        /// <param name="e">Arguments</param>
        protected void fotoUpload_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
        {
            CommonTasks objCommon = new CommonTasks();
            string fileName = objCommon.PictureFileName(fotoUpload.PostedFile);
            if (String.IsNullOrEmpty(fileName))
                return;
            fotoUpload.SaveAs(Path.Combine(Path.Combine(Request.PhysicalApplicationPath, "Images"), fileName));
        }

        # endregion

        #region Fill controls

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

        private void LoadComboPortes()
        {
            CommonTasks objCommon = new CommonTasks();
            objCommon.LoadComboPortes(ddlNumPortes);
        }

        #endregion

        #region Private custom methods

        /// <summary>
        /// Get all vehicles for a user
        /// </summary>
        private void LoadGridVehicles()
        {
            VehicleDS.VehicleDataTable dtToDisplay = null;
            BLVehicle objVehicle = new BLVehicle();
            int codUsuari = 0;

            try
            {

                if (Context.Session["codUsuari"] != null)
                {
                    codUsuari = Convert.ToInt32(Context.Session["codUsuari"]);
                    dtToDisplay = objVehicle.GetVehiclesByUser(codUsuari);
                    if (dtToDisplay != null && dtToDisplay.Rows.Count > 0)
                    {
                        gridMyVehicles.DataSource = dtToDisplay;
                        gridMyVehicles.DataBind();
                        lblNoResults.Visible = false;
                        gridMyVehicles.Visible = true;
                    }//if
                    else
                    {
                        lblNoResults.Visible = true;
                        gridMyVehicles.Visible = false;
                    }//else
                }//if
            }//try
            catch (Exception)
            {
                throw;
            }//catch
        }

        /// <summary>
        /// Add a new vehicle to DdBB
        /// </summary>
        /// <param name="nom">Full vehicle name</param>
        /// <param name="any">Year</param>
        /// <param name="matricula">Number Plate registration.</param>
        /// <param name="km">Kilometer</param>
        /// <param name="preu">Price</param>
        /// <param name="combustible">Fuell type</param>
        /// <param name="portes">Number of doors</param>
        private void AddVehicle(int codUsuari, string nom, int any, string matricula, int km, int preu, 
            string combustible, int portes)
        {
            BLVehicle objVehicle = new BLVehicle();
            CommonTasks objCommon = new CommonTasks();
            string newPic = "/Images/";
            int codModel = -1;
            bool ok = false;

            try
            {
                string picture = objCommon.PictureFileName(fotoUpload.PostedFile);
                if (picture == null)
                    newPic += cDefaultImage;
                else
                    newPic += picture;

                codModel = Convert.ToInt32(ihCodModel.Value);
                ok = objVehicle.AddVehicle(codModel, codUsuari, nom, newPic, any, matricula, km, preu, combustible, portes);
                if (ok)
                        LoadGridVehicles();
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }//AddVehicle

        /// <summary>
        /// Update an existing vehicle.
        /// </summary>
        /// <param name="nom">Full vehicle name</param>
        /// <param name="any">Year</param>
        /// <param name="matricula">Number Plate registration.</param>
        /// <param name="km">Kilometer</param>
        /// <param name="preu">Price</param>
        /// <param name="combustible">Fuell type</param>
        /// <param name="portes">Number of doors</param>
        private void UpdateVehicle(string nom, int any, string matricula, int km, int preu,
            string combustible, int portes)
        {
            BLVehicle objVehicle = new BLVehicle();
            CommonTasks objCommon = new CommonTasks();
            string newFoto = string.Empty;
            int codVehicle = -1;
            bool ok = false;

            try
            {
                string picture = objCommon.PictureFileName(fotoUpload.PostedFile);
                if (picture != null)
                    newFoto = "/Images/" + picture;

                codVehicle = Convert.ToInt32(ihCodVehicle.Value);
                if (IsOwnVehicle(codVehicle))
                    ok = objVehicle.UpdateVehicle(codVehicle, nom, newFoto, any, matricula, km, preu, combustible, portes);
                if (ok)
                        LoadGridVehicles();
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }

        /// <summary>
        /// Shows the edit vehicle modal with the selected row information.
        /// </summary>
        /// <param name="row"> Grid table row</param>
        private void ShowEditVehicle(GridViewRow row)
        {
            // The cells hold HTML (an empty one holds &nbsp;), and the text boxes take plain text.
            txtVehicle.Text = HttpUtility.HtmlDecode(row.Cells[0].Text).Trim();
            txtMatricula.Text = HttpUtility.HtmlDecode(row.Cells[1].Text).Trim();
            txtAny.Text = row.Cells[2].Text;
            txtKm.Text = row.Cells[3].Text;
            txtPreu.Text = row.Cells[4].Text;
            ddlCombustible.SelectedValue = row.Cells[5].Text;
            ddlNumPortes.SelectedValue = row.Cells[6].Text;
            trMarcaModel.Visible = false;
            ihOperacio.Value = "EditarVehicle";
            ModalPopupAddVehicle.Show();
        }//ShowEditVehicle

        /// <summary>
        /// Initalize the panel vehicles to its initial status.
        /// </summary>
        private void InitializePanelManageVehicles()
        {
            ddlMarca.SelectedIndex=0;
            ddlModel.Items.Clear();
            ddlCombustible.SelectedIndex=0;
            ddlNumPortes.SelectedIndex=0;
            txtVehicle.Text = "";
            txtMatricula.Text = "";
            txtKm.Text = "";
            txtPreu.Text = "";
            txtAny.Text = "";
            trMarcaModel.Visible = true;
            ihOperacio.Value = "AfegirVehicle";
        }//InitializePanelManageVehicles

        /// <summary>
        /// Delete a vehicle.
        /// </summary>
        /// <param name="codVehicle">vehicle code</param>
        private void DeleteVehicle(int codVehicle)
        {
            BLVehicle objVehicle = new BLVehicle();
            bool ok = false;

            try
            {
                if (IsOwnVehicle(codVehicle))
                    ok = objVehicle.DeleteVehicle(codVehicle);
                if (ok)
                    LoadGridVehicles();
            }//try
            catch (Exception ex)
            {
                throw ex;
            }//catch
        }

        /// <summary>
        /// Whether the vehicle is one of the session user's: its code comes back from the page's
        /// hidden field, so it is checked before the vehicle is changed or deleted.
        /// </summary>
        /// <param name="codVehicle">vehicle code</param>
        private bool IsOwnVehicle(int codVehicle)
        {
            BLVehicle objVehicle = new BLVehicle();
            VehicleDS.VehicleDataTable dtVehicle = objVehicle.GetVehicleByCode(codVehicle);
            return dtVehicle.Rows.Count == 1 && Convert.ToInt32(dtVehicle.Rows[0]["CodUsuari"]) == Convert.ToInt32(Context.Session["codUsuari"]);
        }

        #endregion
    }//ManageVehicles class
}//namespace
