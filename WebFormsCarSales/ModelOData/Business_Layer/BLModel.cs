/*
 * Fetches, through the vehicles data service client, every Model whose CodMarca matches the given
 * code and returns them as a list. CommonTasks.LoadComboModel binds this list into the Model
 * drop-down.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ModelOData.BBDDVehiclesClientProxy;
using System;

namespace ModelOData.Business_Layer
{
    public class BLModel
    {
        /// <summary>
        /// Obtindre els Models a partir del codi de Marca
        /// </summary>
        /// <param name="IDMarca"></param>
        /// <returns></returns>
        public List<Model> GetModelsByMarca(int IDMarca)
        {
            // Obtindre les dades
            BBDDVehiclesEntities dbVehicles = null;
            IQueryable<Model> aModel;
            List<Model> models;

            dbVehicles = null;
            try
            {
                // Each call builds its own context from the ServiceURI setting, so nothing is kept
                // between calls.
                dbVehicles = new BBDDVehiclesEntities(new Uri(ModelOData.Properties.Settings.Default.ServiceURI));

                // Composing the query sends nothing; it runs only when ToList enumerates it below.
                aModel = from model in dbVehicles.Models
                         where model.CodMarca == IDMarca
                         select model;

                // A code with no matching models gives an empty list, not null, which is why
                // callers can test Count directly.
                models = aModel.ToList<Model>();

            }
            catch (System.Exception ex) { throw ex; }

            return models;

        }
    }
}
