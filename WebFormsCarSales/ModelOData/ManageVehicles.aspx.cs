using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using AjaxControlToolkit;
using System.Web.UI.WebControls;
using ModelOData.Business_Layer;
using ModelOData.BBDDVehiclesClientProxy;

namespace ModelOData
{
    public partial class ManageVehicles : System.Web.UI.Page
    {
        private const string cDefaultImage = "default_image.gif";


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadComboMarca();
                LoadComboCombustible();
                LoadComboPortes();
                LoadGridVehicles();
            }
        }


        /// <summary>
        /// Càrrega del combo DropDownList de Model segons la marca escollida en el combo de marques
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlMarca_SelectedIndexChanged(object sender, EventArgs e)
        {
            int codMarca = Convert.ToInt32(ddlMarca.SelectedValue);

            LoadComboModel(codMarca);
        }


        /// <summary>
        /// Aceptar la modificació d'un vehicle i actualitzar la BBDD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAccept_Click(object sender, EventArgs e)
        {
            int codUsuari = 0;
            if (HttpContext.Current.Session["codUsuari"] != null)
            {
                codUsuari = Convert.ToInt32(HttpContext.Current.Session["codUsuari"]);

                if (ihOperacio.Value == "EditarVehicle")
                {
                    UpdateVehicle(codUsuari, txtVehicle.Text,
                        Convert.ToInt32(txtAny.Text),
                        txtMatricula.Text,
                        Convert.ToInt32(txtKm.Text),
                        Convert.ToInt32(txtPreu.Text),
                        ddlCombustible.SelectedValue,
                        Convert.ToInt32(ddlNumPortes.SelectedValue));
                }
                else
                {
                    ihCodModel.Value = ddlModel.SelectedValue;

                    AddVehicle(codUsuari, txtVehicle.Text,
                        Convert.ToInt32(txtAny.Text),
                        txtMatricula.Text,
                        Convert.ToInt32(txtKm.Text),
                        Convert.ToInt32(txtPreu.Text),
                        ddlCombustible.SelectedValue,
                        Convert.ToInt32(ddlNumPortes.SelectedValue));
                }

            }

            InitializePanelManageVehicles();
        }


        /// <summary>
        /// Cancel·lar l'operació d'afegir un Vehicle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            InitializePanelManageVehicles();
        }


        /// <summary>
        /// Accions del GridView segons la icona pulsada 
        /// Si es pulsa el link "Editar":  
        /// - s'obre el panell estandar ModalPopUp 
        /// - s'emplenen els textbox amb les dades de la fila seleccionada
        /// - s'oculta el combo Marca i Model
        /// - s'obté la PK dels Vehicles per conèixer el Vehicle a modificar
        /// 
        /// Si es pulsa el link "Eliminar":  
        /// - s'obre el panell estandar ModalPopUp 
        /// - s'obté la PK dels Vehicles per conèixer el Vehicle a eliminar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gridMyVehicles_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            GridViewRow row = null;
            int index = -1;
            switch (e.CommandName)
            {
                case "EditVehicle":
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodVehicle.Value = gridMyVehicles.DataKeys[index].Value.ToString();
                    row = gridMyVehicles.Rows[index];
                    ShowEditVehicle(row);
                    break;

                case "DeleteVehicle":
                    index = Convert.ToInt32(e.CommandArgument);
                    ihCodVehicle.Value = gridMyVehicles.DataKeys[index].Value.ToString();
                    ModalPopupDeleteVehicle.Show();
                    break;
            }
        }


        /// <summary>
        /// Obtenir el resultat de l'acceptació del panell per eliminar un vehicle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnConfirmDelete_Click(object sender, EventArgs e)
        {
            DeleteVehicle(Convert.ToInt32(ihCodVehicle.Value));
        }


        /// <summary>
        /// Desar l'imatge una vegada s'ha pujat el fitxer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void fotoUpload_UploadedComplete(object sender, AsyncFileUploadEventArgs e)
        {
            // Només es desa una imatge, amb el nom que en dona el seu contingut
            string fileName = new Model_Classic.CommonTasks().PictureFileName(fotoUpload.PostedFile);
            if (fileName != null)
                fotoUpload.SaveAs(Request.PhysicalApplicationPath + "\\Images\\" + fileName);
        }


        #region Funcions

        /// <summary>
        /// Emplenar el combo de Marca
        /// </summary>
        private void LoadComboMarca()
        {
            CommonTasks ct = new CommonTasks();
            ct.LoadComboMarca(ddlMarca);
        }


        /// <summary>
        /// Emplenar el combo de Model
        /// </summary>
        private void LoadComboModel(int codMarca)
        {
            CommonTasks ct = new CommonTasks();
            ct.LoadComboModel(codMarca, ddlModel);
        }

        /// <summary>
        /// Emplenar el combo de Combustible
        /// </summary>
        private void LoadComboCombustible()
        {
            CommonTasks ct = new CommonTasks();
            ct.LoadComboCombustible(ddlCombustible);
        }

        /// <summary>
        /// Emplenar el combo de Portes
        /// </summary>
        private void LoadComboPortes()
        {
            CommonTasks ct = new CommonTasks();
            ct.LoadComboPortes(ddlNumPortes);
        }


        /// <summary>
        /// Emplenar el controls GridView amb tots els vehicles
        /// </summary>
        private void LoadGridVehicles()
        {
            List<Vehicle> vehicles = null;
            BLVehicle blVehicle = new BLVehicle();
            int codUsuari = 0;

            try
            {
                // Obtindre el codi d'usuari del Session Object
                if (HttpContext.Current.Session["codUsuari"] != null)
                {
                    codUsuari = Convert.ToInt32(HttpContext.Current.Session["codUsuari"]);
                    vehicles = blVehicle.GetVehiclesByUser(codUsuari);
                    if (vehicles.Count > 0)
                    {
                        gridMyVehicles.DataSource = vehicles;
                        gridMyVehicles.DataBind();
                        lblNoResults.Visible = false;
                        gridMyVehicles.Visible = true;
                    }
                    else
                    {
                        lblNoResults.Visible = true;
                        gridMyVehicles.Visible = false;
                    }

                }


            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// Afegir un vehicle i afegir el vehicle al grid
        /// </summary>
        /// <param name="codUsuari"></param>
        /// <param name="nom"></param>
        /// <param name="any"></param>
        /// <param name="matricula"></param>
        /// <param name="km"></param>
        /// <param name="preu"></param>
        /// <param name="combustible"></param>
        /// <param name="portes"></param>
        private void AddVehicle(int codUsuari, string nom, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            BLVehicle blVehicle = new BLVehicle();
            string foto = "/Images/";
            int codModel = -1;
            bool resultAdd = false;

            try
            {
                // Obtenir path de l'imatge a partir del resource
                string picture = new Model_Classic.CommonTasks().PictureFileName(fotoUpload.PostedFile);
                if (picture == null) foto += cDefaultImage;
                else foto += picture;
                codModel = Convert.ToInt32(ihCodModel.Value);
                // Afegir el vehicle
                resultAdd = blVehicle.AddVehicle(codModel, codUsuari, nom, foto, any, matricula, km, preu, combustible, portes);

                // Si s'ha afegit el vehicle actualitzar el grid
                if (resultAdd) LoadGridVehicles();

            }
            catch (Exception ex) { throw ex; }
        }
 

        /// <summary>
        /// Actualitzar el vehicle 
        /// </summary>
        /// <param name="codUsuari"></param>
        /// <param name="nom"></param>
        /// <param name="any"></param>
        /// <param name="matricula"></param>
        /// <param name="km"></param>
        /// <param name="preu"></param>
        /// <param name="combustible"></param>
        /// <param name="portes"></param>
        private void UpdateVehicle(int codUsuari, string nom, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            BLVehicle blVehicle = new BLVehicle();
            string foto = string.Empty;
            int codVehicle = -1;
            bool result = false;

            try            {

                // Obtenir path de l'imatge a partir del resource
                string picture = new Model_Classic.CommonTasks().PictureFileName(fotoUpload.PostedFile);
                if (picture != null) foto = "/Images/" + picture;
                codVehicle = Convert.ToInt32(ihCodVehicle.Value);

                // Actualitzar el vehicle, si és de l'usuari
                if (IsOwnVehicle(codVehicle)) result = blVehicle.UpdateVehicle(codVehicle, codUsuari, nom, foto, any, matricula, km, preu, combustible, portes);
                
                // Si s'ha actualitzat el vehicle actualitzar el grid
                if (result) LoadGridVehicles();
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Mostrar els camps a l'edició d'un vehicle
        /// </summary>
        /// <param name="row"></param>
        private void ShowEditVehicle(GridViewRow row)
        {
            // Les cel·les tenen HTML (una de buida, &nbsp;) i els textbox, text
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
        }


        /// <summary>
        /// Inicialitzar variables del panell d'edició del vehicle
        /// </summary>
        private void InitializePanelManageVehicles()
        {
            ddlMarca.SelectedIndex = 0;
            ddlModel.Items.Clear();
            ddlCombustible.SelectedIndex = 0;
            ddlNumPortes.SelectedIndex = 0;
            txtVehicle.Text = "";
            txtMatricula.Text = "";
            txtKm.Text = "";
            txtPreu.Text = "";
            txtAny.Text = "";
            trMarcaModel.Visible = true;
            ihOperacio.Value = "AfegirVehicle";
        }


        /// <summary>
        /// Eliminar un vehicle
        /// </summary>
        /// <param name="codVehicle"></param>
        private void DeleteVehicle(int codVehicle)
        {
            BLVehicle blVehicle = new BLVehicle();
            bool result = false;

            try
            {
                // Esborrar el vehicle, si és de l'usuari
                if (IsOwnVehicle(codVehicle)) result = blVehicle.DeleteVehicle(codVehicle);

                // Si s'ha esborrat actualitzar el grid
                if (result) LoadGridVehicles();
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Si el vehicle és de l'usuari de la sessió: el codi torna del camp ocult de la pàgina,
        /// per això es comprova abans de modificar o esborrar el vehicle
        /// </summary>
        /// <param name="codVehicle"></param>
        private bool IsOwnVehicle(int codVehicle)
        {
            BLVehicle blVehicle = new BLVehicle();
            return blVehicle.GetVehiclesByUser(Convert.ToInt32(HttpContext.Current.Session["codUsuari"])).Exists(v => v.CodVehicle == codVehicle);
        }
        #endregion
    }
}
