/*
 * Fills the drop-down lists shared by the vehicle forms. The Marca and Model lists come from the
 * business-layer classes, and the fuel, doors, price and km lists are fixed in code. Every loader
 * clears its list first, so calling it again rebuilds the list instead of appending to it, and
 * each one leaves a placeholder at index 0. The Model list depends on the Marca chosen, so pages
 * call LoadComboModel with the selected Marca value once LoadComboMarca has filled that list.
 * Apart from its constants the class holds no state, so pages create a new instance for each call.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using ModelOData.Business_Layer;
using ModelOData.BBDDVehiclesClientProxy;

namespace ModelOData
{
    /// <summary>
    /// Classe de tasques comunes per als formularis
    /// </summary>
    public class CommonTasks
    {
        public const int cKmMin = 0;
        /// <summary>
        /// 300000 is also the last value offered by LoadComboKm, so any km picked from that list
        /// stays within cKmMin..cKmMax.
        /// </summary>
        public const int cKmMax = 300000;

        public const int cPreuMin = 0;
        /// <summary>
        /// 300000 is also the last value offered by LoadComboPreu.
        /// </summary>
        public const int cPreuMax = 300000;


        /// <summary>
        /// A partir de les dades de la classe Marca, emplenar el combo de marques
        /// </summary>
        /// <param name="ddlMarca"></param>
        public void LoadComboMarca(DropDownList ddlMarca)
        {
            ddlMarca.Items.Clear();
            BLMarca blMarca = new BLMarca();
            List<Marca> marques = blMarca.GetAllMarca();
            // With no Marca rows the binding is skipped, and the list ends up holding only the
            // placeholder.
            if (marques.Count > 0)
            {
                ddlMarca.DataSource = marques;
                // The values are CodMarca codes, so SelectedValue converts to the int that
                // LoadComboModel expects.
                ddlMarca.DataValueField = "CodMarca";
                ddlMarca.DataTextField = "Nom";
                ddlMarca.DataBind();
            }
            // The placeholder is inserted after DataBind because binding replaces the existing
            // items. If the user picks it, its value "0" leads to GetModelsByMarca(0), and when no
            // model has CodMarca 0 the Model list holds only "- Model -".
            ddlMarca.Items.Insert(0, new ListItem("- Marca -", "0"));
            ddlMarca.SelectedIndex = 0;
        }


        /// <summary>
        /// A partir de les dades de la classe Model, emplenar el combo de models en funció de la marca seleccionada
        /// </summary>
        /// <param name="codMarca"></param>
        /// <param name="ddlModel"></param>
        public void LoadComboModel(int codMarca, DropDownList ddlModel)
        {
            ddlModel.Items.Clear();
            BLModel blModel = new BLModel();
            // If the query throws, the exception passes on after Items.Clear, leaving ddlModel
            // empty and without its placeholder.
            List<Model> models = blModel.GetModelsByMarca(codMarca);
            if (models.Count > 0)
            {
                ddlModel.DataSource = models;
                // The values are CodModel codes; the page copies the selected one into a hidden
                // field before adding a vehicle.
                ddlModel.DataValueField = "CodModel";
                ddlModel.DataTextField = "Nom";
                ddlModel.DataBind();
            }

            ddlModel.Items.Insert(0, new ListItem("- Model -", "0"));
            ddlModel.SelectedIndex = 0;
        }

        /// <summary>
        /// Emplenar el combo dels tipus de combustibles
        /// </summary>
        /// <param name="ddlCombustible"></param>
        public void LoadComboCombustible( DropDownList ddlCombustible)
        {
            ddlCombustible.Items.Clear();
            // Items go in at explicit consecutive indexes of the emptied list, so the displayed
            // order follows those numbers.
            ddlCombustible.Items.Insert(0, new ListItem("- Combustible -", "0"));
            // Value and text are the same here, so SelectedValue carries the fuel name itself, for
            // example "Diesel".
            ddlCombustible.Items.Insert(1, new ListItem("Diesel",  "Diesel"));
            ddlCombustible.Items.Insert(2, new ListItem("Gasolina", "Gasolina"));
            ddlCombustible.SelectedIndex = 0;
        }

        /// <summary>
        /// Emplenar el combo del nombre de portes
        /// </summary>
        /// <param name="ddlNumPortes"></param>
        public void LoadComboPortes( DropDownList ddlNumPortes)
        {
            ddlNumPortes.Items.Clear();
            ddlNumPortes.Items.Insert(0, new ListItem("- Num Portes -", "0"));
            // The values are door counts as strings, for example "4", which the page turns back
            // into an int.
            ddlNumPortes.Items.Insert(1, new ListItem("3 portes", "3"));
            ddlNumPortes.Items.Insert(2, new ListItem("4 portes", "4"));
            ddlNumPortes.Items.Insert(3, new ListItem("5 portes",  "5"));
            ddlNumPortes.SelectedIndex = 0;
        }

        /// <summary>
        /// Emplenar el combo dels preus
        /// </summary>
        /// <param name="ddlPreu"></param>
        public void LoadComboPreu(DropDownList ddlPreu, string primerElement)
        {
            ddlPreu.Items.Clear();
            // The caller supplies the placeholder text. Its value "0" does not clash with any
            // option, because no price entry has value 0.
            ddlPreu.Items.Insert(0, new ListItem(primerElement , "0"));
            // The values are plain euro amounts with no separators, while the texts add the € sign
            // and spaces. The steps are 1000 up to 10000, then 5000 up to 30000, then wider steps
            // up to 300000.
            ddlPreu.Items.Insert(1, new ListItem( " 1000 € " , "1000") );
            ddlPreu.Items.Insert(2, new ListItem(" 2000 €"  , "2000") );
            ddlPreu.Items.Insert(3, new ListItem(" 3000 €"  , "3000") );
            ddlPreu.Items.Insert(4, new ListItem(" 4000 €"  , "4000") );
            ddlPreu.Items.Insert(5, new ListItem(" 5000 €"  , "5000") );
            ddlPreu.Items.Insert(6, new ListItem(" 6000 €"  , "6000") );
            ddlPreu.Items.Insert(7, new ListItem(" 7000 €"  , "7000") );
            ddlPreu.Items.Insert(8, new ListItem(" 8000 €"  , "8000") );
            ddlPreu.Items.Insert(9, new ListItem(" 9000 €"  , "9000") );
            ddlPreu.Items.Insert(10, new ListItem(" 10000 €"  , "10000") );
            ddlPreu.Items.Insert(11, new ListItem(" 15000 €"  , "15000") );
            ddlPreu.Items.Insert(12, new ListItem(" 20000 €"  , "20000") );
            ddlPreu.Items.Insert(13, new ListItem(" 25000 €"  , "25000") );
            ddlPreu.Items.Insert(14, new ListItem(" 30000 €"  , "30000") );
            ddlPreu.Items.Insert(15, new ListItem(" 40000 €"  , "40000") );
            ddlPreu.Items.Insert(16, new ListItem(" 50000 €"  , "50000") );
            ddlPreu.Items.Insert(17, new ListItem(" 75000 €"  , "75000") );
            ddlPreu.Items.Insert(18, new ListItem(" 100000 €"  , "100000") );
            ddlPreu.Items.Insert(19, new ListItem(" 150000 €"  , "150000") );
            ddlPreu.Items.Insert(20, new ListItem(" 200000 €"  , "200000") );
            ddlPreu.Items.Insert(21, new ListItem(" 300000 €"  , "300000") );
            
        }


        /// <summary>
        /// Emplenar el combo dels klometres
        /// </summary>
        /// <param name="ddlKm"></param>
        public void LoadComboKm(DropDownList ddlKm, string primerElement)
        {

            // Unlike the Marca, Model, fuel and doors lists, neither this list nor the price list
            // resets SelectedIndex here.
            ddlKm.Items.Clear();
            // El primer element té un valor propi perquè en tornar la pàgina no es confongui amb " 0 Km "
            ddlKm.Items.Insert(0, new ListItem(primerElement , "-1"));
            ddlKm.Items.Insert(1, new ListItem(" 0 Km ", "0") );
            ddlKm.Items.Insert(2, new ListItem(" 1000 Km ", "1000") );
            ddlKm.Items.Insert(3, new ListItem(" 2500 Km ", "2500") );
            ddlKm.Items.Insert(4, new ListItem(" 5000 Km ", "5000") );
            ddlKm.Items.Insert(5, new ListItem(" 10000 Km ", "10000") );
            ddlKm.Items.Insert(6, new ListItem(" 15000 Km ", "15000") );
            ddlKm.Items.Insert(7, new ListItem(" 20000 Km ", "20000") );
            ddlKm.Items.Insert(8, new ListItem(" 25000 Km ", "25000") );
            ddlKm.Items.Insert(9, new ListItem(" 30000 Km ", "30000") );
            ddlKm.Items.Insert(10, new ListItem(" 35000 Km ", "35000") );
            ddlKm.Items.Insert(11, new ListItem(" 40000 Km ", "40000") );
            ddlKm.Items.Insert(12, new ListItem(" 45000 Km ", "45000") );
            ddlKm.Items.Insert(13, new ListItem(" 50000 Km ", "50000") );
            ddlKm.Items.Insert(14, new ListItem(" 60000 Km ", "60000") );
            ddlKm.Items.Insert(15, new ListItem(" 70000 Km ", "70000") );
            ddlKm.Items.Insert(16, new ListItem(" 80000 Km ", "80000") );
            ddlKm.Items.Insert(17, new ListItem(" 90000 Km ", "90000") );
            ddlKm.Items.Insert(18, new ListItem(" 100000 Km ", "100000") );
            ddlKm.Items.Insert(19, new ListItem(" 125000 Km ", "125000") );
            ddlKm.Items.Insert(20, new ListItem(" 150000 Km ", "150000") );
            ddlKm.Items.Insert(21, new ListItem(" 175000 Km ", "175000") );
            ddlKm.Items.Insert(22, new ListItem(" 200000 Km ", "200000") );
            // The last value, 300000, equals cKmMax.
            ddlKm.Items.Insert(23, new ListItem(" 300000 Km ", "300000") );
        }
    }
}
