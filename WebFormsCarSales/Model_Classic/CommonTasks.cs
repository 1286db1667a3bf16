using System;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AccesDadesClassic.DataLayer;
using AccesDadesClassic.DataLayer.MarcaDSTableAdapters;
using AccesDadesClassic.DataLayer.ModelDSTableAdapters;
using AccesDadesClassic.Business_Layer;


namespace Model_Classic
{
    public class CommonTasks
    {
        public CommonTasks()
        { }

        /// <summary>
        /// Bounds for mileage and price searches, in km and euros.
        /// </summary>
        public const Int32 cKmMin = 0;
        /// <summary>
        /// The top price and mileage entries (300000) match these maximums, and the neutral entries
        /// stand for these bounds; keep them aligned when the lists change.
        /// </summary>
        public const Int32 cKmMax = 300000;
        public const Int32 cPreuMin = 0;
        public const Int32 cPreuMax = 300000;

        /// <summary>
        /// The picture types a vehicle's photo may have.
        /// </summary>
        private static readonly string[] cPictureExtensions = { ".gif", ".jpg", ".jpeg", ".png" };

        /// <summary>
        /// Rebuilds the make list from the data layer. The value is CodMarca, shown as Nom, with a
        /// neutral "0" entry at index 0 that is selected.
        /// </summary>
        public void LoadComboMarca(DropDownList ddlMarca)
        {
            ddlMarca.Items.Clear();

            MarcaDS.MarcaDataTable objDT = null;
            BLMarca objMarca = new BLMarca();
            objDT = objMarca.GetAllMarca();
            // With no rows, binding is skipped and the list holds only the neutral entry.
            if (objDT.Rows.Count > 0)
            {
                ddlMarca.DataSource = objDT;
                ddlMarca.DataValueField = "CodMarca";
                ddlMarca.DataTextField = "Nom";
                ddlMarca.DataBind();
            }
            //It's neccesary to keep this code here.
            //DataBind delete the first item of combo and then we can not add Item.
           ddlMarca.Items.Insert(0, new ListItem("- Marca -", "0"));
           ddlMarca.SelectedIndex = 0;

        }

        /// <summary>
        /// Rebuilds the model list for the given make code. Passing 0, the neutral make value,
        /// simply yields whatever GetModelsByMarca returns for that code. If it returns nothing,
        /// only the neutral entry remains.
        /// </summary>
        public void LoadComboModel(Int32 codMarca,DropDownList ddlModel)
        {
            // Clearing first stops models of a previously chosen make from staying in the list.
            ddlModel.Items.Clear();
            ModelDS.ModelDataTable objDT = null;
            BLModel objModel= new BLModel();
            objDT=objModel.GetModelsByMarca(codMarca);
            if (objDT.Rows.Count > 0)
            {
                ddlModel.DataSource = objDT;
                ddlModel.DataValueField = "CodModel";
                ddlModel.DataTextField = "Nom";
                ddlModel.DataBind();
            }
            //It's neccesary to keep this code here.
            //DataBind delete the first item of combo and then we can not add Item.
            ddlModel.Items.Insert(0, new ListItem("- Model -", "0"));
            ddlModel.SelectedIndex = 0;
        }

        /// <summary>
        /// Fuel values equal their captions, so the selected value is the literal fuel name. "0"
        /// means no filter.
        /// </summary>
        public void LoadComboCombustible(DropDownList ddlCombustible)
        {
            ddlCombustible.Items.Clear();
            ddlCombustible.Items.Insert(0, new ListItem("- Combustible -", "0"));
            ddlCombustible.Items.Insert(1, new ListItem("Diesel","Diesel"));
            ddlCombustible.Items.Insert(2, new ListItem("Gasolina", "Gasolina"));
            ddlCombustible.SelectedIndex = 0;
        }

        /// <summary>
        /// The value is the door count as text. "0" means no door filter.
        /// </summary>
        public  void LoadComboPortes (DropDownList ddlNumPortes)
        {
            ddlNumPortes.Items.Clear();
            ddlNumPortes.Items.Insert(0, new ListItem("- Num Portes -", "0"));
            ddlNumPortes.Items.Insert(1, new ListItem("3 portes", "3"));
            ddlNumPortes.Items.Insert(2, new ListItem("4 portes", "4"));
            ddlNumPortes.Items.Insert(3, new ListItem("5 portes", "5"));
            ddlNumPortes.SelectedIndex = 0;
        }

        /// <summary>
        /// primerElement becomes the neutral first entry with value "0", so one list can serve as
        /// both a minimum and a maximum selector with different captions. Nothing here sets
        /// SelectedIndex, so the control's existing selection handling applies.
        /// </summary>
        public void LoadComboPreu(DropDownList ddlPreu,string primerElement)
        {
            // Entries are inserted in ascending order, so the index order matches the value order.
            ddlPreu.Items.Clear();
            ddlPreu.Items.Insert(0, new ListItem(primerElement, "0"));
            ddlPreu.Items.Insert(1, new ListItem(" 1000 € ", "1000"));
            ddlPreu.Items.Insert(2, new ListItem(" 2000 €", "2000"));
            ddlPreu.Items.Insert(3, new ListItem(" 3000 €", "3000"));
            ddlPreu.Items.Insert(4, new ListItem(" 4000 €", "4000"));
            ddlPreu.Items.Insert(5, new ListItem(" 5000 €", "5000"));
            ddlPreu.Items.Insert(6, new ListItem(" 6000 €", "6000"));
            ddlPreu.Items.Insert(7, new ListItem(" 7000 €", "7000"));
            ddlPreu.Items.Insert(8, new ListItem(" 8000 €", "8000"));
            ddlPreu.Items.Insert(9, new ListItem(" 9000 €", "9000"));
            ddlPreu.Items.Insert(10, new ListItem(" 10000 €", "10000"));
            ddlPreu.Items.Insert(11, new ListItem(" 15000 €", "15000"));
            ddlPreu.Items.Insert(12, new ListItem(" 20000 €", "20000"));
            ddlPreu.Items.Insert(13, new ListItem(" 25000 €", "25000"));
            ddlPreu.Items.Insert(14, new ListItem(" 30000 €", "30000"));
            ddlPreu.Items.Insert(15, new ListItem(" 40000 €", "40000"));
            ddlPreu.Items.Insert(16, new ListItem(" 50000 €", "50000"));
            ddlPreu.Items.Insert(17, new ListItem(" 75000 €", "75000"));
            ddlPreu.Items.Insert(18, new ListItem(" 100000 €", "100000"));
            ddlPreu.Items.Insert(19, new ListItem(" 150000 €", "150000"));
            ddlPreu.Items.Insert(20, new ListItem(" 200000 €", "200000"));
            ddlPreu.Items.Insert(21, new ListItem(" 300000 €", "300000"));
        }

        /// <summary>
        /// The neutral entry carries "-1", not the "0" of " 0 Km ": a postback selects the first
        /// entry with the posted value, so with one value " 0 Km " would come back as the neutral one.
        /// </summary>
        public void LoadComboKm(DropDownList ddlKm, string primerElement)
        {
            ddlKm.Items.Clear();
            ddlKm.Items.Insert(0, new ListItem(primerElement, "-1"));
            ddlKm.Items.Insert(1, new ListItem(" 0 Km ", "0"));
            ddlKm.Items.Insert(2, new ListItem(" 1000 Km ", "1000"));
            ddlKm.Items.Insert(3, new ListItem(" 2500 Km ", "2500"));
            ddlKm.Items.Insert(4, new ListItem(" 5000 Km ", "5000"));
            ddlKm.Items.Insert(5, new ListItem(" 10000 Km ", "10000"));
            ddlKm.Items.Insert(6, new ListItem(" 15000 Km ", "15000"));
            ddlKm.Items.Insert(7, new ListItem(" 20000 Km ", "20000"));
            ddlKm.Items.Insert(8, new ListItem(" 25000 Km ", "25000"));
            ddlKm.Items.Insert(9, new ListItem(" 30000 Km ", "30000"));
            ddlKm.Items.Insert(10, new ListItem(" 35000 Km ", "35000"));
            ddlKm.Items.Insert(11, new ListItem(" 40000 Km ", "40000"));
            ddlKm.Items.Insert(12, new ListItem(" 45000 Km ", "45000"));
            ddlKm.Items.Insert(13, new ListItem(" 50000 Km ", "50000"));
            ddlKm.Items.Insert(14, new ListItem(" 60000 Km ", "60000"));
            ddlKm.Items.Insert(15, new ListItem(" 70000 Km ", "70000"));
            ddlKm.Items.Insert(16, new ListItem(" 80000 Km ", "80000"));
            ddlKm.Items.Insert(17, new ListItem(" 90000 Km ", "90000"));
            ddlKm.Items.Insert(18, new ListItem(" 100000 Km ", "100000"));
            ddlKm.Items.Insert(19, new ListItem(" 125000 Km ", "125000"));
            ddlKm.Items.Insert(20, new ListItem(" 150000 Km ", "150000"));
            ddlKm.Items.Insert(21, new ListItem(" 175000 Km ", "175000"));
            ddlKm.Items.Insert(22, new ListItem(" 200000 Km ", "200000"));
            ddlKm.Items.Insert(23, new ListItem(" 300000 Km ", "300000"));
        }

        /// <summary>
        /// The name an uploaded vehicle photo is kept under in Images/: the SHA-256 of its content
        /// with its picture extension, so the sender chooses neither the name nor a type that the
        /// server would run, and no upload replaces another vehicle's photo. Null when no picture
        /// came.
        /// </summary>
        public string PictureFileName(HttpPostedFile postedFile)
        {
            if (postedFile == null)
                return null;
            string extension = Path.GetExtension(postedFile.FileName).ToLowerInvariant();
            if (Array.IndexOf(cPictureExtensions, extension) < 0)
                return null;
            postedFile.InputStream.Position = 0;
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(postedFile.InputStream)).Replace("-", String.Empty).ToLowerInvariant() + extension;
        }

        /// <summary>
        /// Whether a return address stays on this site: a path from its root ("/..." or "~/..."),
        /// not another host's address ("http://...", "//host" or "/\host").
        /// </summary>
        public bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
                return false;
            if (url.StartsWith("~/"))
                return true;
            return url[0] == '/' && (url.Length == 1 || (url[1] != '/' && url[1] != '\\'));
        }

    }//class


}
