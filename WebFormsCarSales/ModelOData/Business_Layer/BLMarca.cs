/*
 * Reads every car make from the OData service at Settings.ServiceURI, through a client context
 * created for each call.
 */
using System.Collections.Generic;
using System.Linq;
using ModelOData.BBDDVehiclesClientProxy;
using System;

namespace ModelOData.Business_Layer
{
    public class BLMarca
    {
        /// <summary>
        /// Obtindre totes les Marques
        /// </summary>
        /// <returns></returns>
        public List<Marca> GetAllMarca()
        {
            BBDDVehiclesEntities dbVehicles = null;
            List<Marca> marques;

            try
            {
                dbVehicles = new BBDDVehiclesEntities(new Uri(ModelOData.Properties.Settings.Default.ServiceURI));
                // ToList sends the request and materializes the whole Marcas set; nothing is
                // filtered or sorted on either side.
                marques = dbVehicles.Marcas.ToList<Marca>();
            }
            catch (System.Exception ex) { throw ex; }

            return marques;
        }
    }
}
