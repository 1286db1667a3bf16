/*
 * Reads every Marca row into a list through a new BBDDVehiclesEntities context, which is disposed
 * once the call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccesDadesEF.DataLayer;

namespace AccesDadesEF.Business_Layer
{
    /*Clase BLMarca
     Defineix lògica de negoci Marca
     */
    public class BLMarca
    {
        public List<Marca> GetAllMarca()
        {
            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                try
                {

                    // ToList runs the query while the context is still open, so callers receive
                    // rows that are already loaded.
                    return (dades.Marcas.ToList());

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }



    }
}
