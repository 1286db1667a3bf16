/*
 * Wraps the offer table adapter for data-bound pages: offers are inserted, deleted singly or by
 * vehicle, and listed per user, each call going through one lazily created adapter.
 */
using System.Linq;
using System.ComponentModel;
using AccesDadesClassic.DataLayer;
using AccesDadesClassic.DataLayer.OfertaDSTableAdapters;

namespace AccesDadesClassic.Business_Layer
{
    [DataObject]
    public class BLOferta
    {

        /// <summary>
        /// Created on first read of Adapter and then reused for the rest of this object's life.
        /// </summary>
        private OfertaTableAdapter _ofertaTableAdapter = null;
        protected OfertaTableAdapter Adapter
        {
            get
            {
                if (_ofertaTableAdapter == null)
                    _ofertaTableAdapter = new OfertaTableAdapter();

                return _ofertaTableAdapter;
            }
        }
        public bool AddOffer(int codVehicle, int preuOferta, string nomComprador,string telefonComprador,string emailComprador)
        {
            int returnValue = 0;
      
            returnValue = Adapter.InsertOffer(codVehicle, preuOferta, nomComprador,telefonComprador, emailComprador);
            // True only when the insert reports exactly one row; any other count, including zero,
            // gives false.
            return returnValue == 1;
        }
        public bool DeleteOffer(int codOferta)
        {
            int returnValue = 0;
            returnValue = Adapter.DeleteOffer(codOferta);
            return returnValue == 1;
        }

        /// <summary>
        /// Returns nothing, so callers cannot tell how many offers were removed.
        /// </summary>
        public void DeleteVehicleOffers(int codVehicle)
        {
            Adapter.DeleteVehicleOffers(codVehicle);
        }
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public OfertaDS.OfertaDataTable GetOffers(int codUsuari)
        {
            return Adapter.GetOffersByUser(codUsuari);
        }
        
        
    }
}
