/*
 * Wraps the vehicle table adapter: vehicles are added, updated with or without a new photo,
 * deleted together with their offers, and selected by user, by code or by a WHERE text built from
 * search arguments, all through one lazily created adapter.
 */
using System;
using System.Linq;
using System.ComponentModel;
using AccesDadesClassic.DataLayer;
using AccesDadesClassic.DataLayer.VehicleDSTableAdapters;

namespace AccesDadesClassic.Business_Layer
{
    [DataObject]
    public class BLVehicle
    {
        private VehicleTableAdapter _vehicleTableAdapter = null;
        protected VehicleTableAdapter Adapter
        {
            get
            {
                if (_vehicleTableAdapter == null)
                    _vehicleTableAdapter = new VehicleTableAdapter();

                return _vehicleTableAdapter;
            }
        }
        public bool AddVehicle(int codModel, int codUsuari, string nom, string foto, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            int returnValue = 0;          
            // The adapter takes the plate last, after the door count, unlike this method's own
            // parameter order.
            returnValue = Adapter.InsertVehicle(codModel, codUsuari, nom, foto, any, km, preu, combustible, portes, matricula);
            return returnValue == 1;
        }
        public bool UpdateVehicle(int codVehicle, string nom, string foto, int any, string matricula,int km, int preu, string combustible, int portes)
        {

            int returnValue = 0;
            // An empty photo string keeps the stored photo by using the update without a photo
            // column; null is not equal to string.Empty, so null goes to the photo update.
            if (foto == string.Empty)
                returnValue = Adapter.UpdateVehicle(nom, any, km, preu, combustible, portes, matricula, codVehicle);
            else
                returnValue = Adapter.UpdateVehicleFoto(nom, foto,any, km, preu, combustible, portes, matricula, codVehicle);
            return returnValue == 1;
        }
        public bool DeleteVehicle(int codVehicle)
        {
            int returnValue = 0;
            BLOferta ofertaApi = new BLOferta();
            // Offers for the vehicle are removed first and stay removed even if the vehicle delete
            // then reports no row.
            ofertaApi.DeleteVehicleOffers(codVehicle);
            returnValue = Adapter.DeleteVehicle(codVehicle);
          
            return returnValue == 1;
        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public VehicleDS.VehicleDataTable GetVehiclesByUser(int CodUsuari)
        {
            return Adapter.GetVehiclesByUser(CodUsuari);
        }
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public VehicleDS.VehicleDataTable GetVehicleByCode(int CodVehicle)
        {
            return Adapter.GetVehicleByCode(CodVehicle);
        }
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public VehicleDS.VehicleDataTable GetVehiclesByFilter(int codMarca, int codModel, string combustible, int? Portes, int KmMin, int KmMax, int PreuMin, int PreuMax)
        {
            string filter = string.Empty;
            Adapter.SelectCommand[0].CommandText = "SELECT [Any matriculacio], CodModel, CodVehicle, Combustible, Foto, Km, Matricula, CodUsuari, Nom, Portes, Preu  FROM Vehicle ";

            // The model is filtered only when the brand code is positive; a model code given
            // without a brand is ignored.
            if (codMarca > 0)
            {
                if (codModel > 0)
                    filter = filter + " codModel=" + codModel + " AND ";
                else
                    filter = filter + " codModel IN ( SELECT codModel FROM Model WHERE codMarca=" + codMarca + ") AND ";

            }
                
            if (combustible!=null)
            {
                // Single quotes are doubled so the value stays inside the SQL string literal.
                filter = filter + " combustible='" + combustible.Replace("'", "''") + "' AND ";
            }

            if (Portes.HasValue)
            {
                filter = filter + " portes=" + Portes + " AND ";
            }

            // Each optional clause ends with AND and the Km and price ranges always follow, so the
            // text never ends on AND; brand 3, model 0, no fuel, 5 doors, Km 0 to 100000, price 0
            // to 20000 gives "codModel IN (SELECT codModel FROM Model WHERE codMarca=3) AND
            // portes=5 AND Km>=0 AND Km <=100000 AND Preu>=0 AND Preu <=20000".
            filter = filter + " Km>=" + KmMin + " AND Km <=" + KmMax + " AND ";
            filter = filter + " Preu>=" + PreuMin + " AND Preu <=" + PreuMax ;
            return Adapter.GetVehiclesByFilter(filter);
        }

      
        
    }
}
