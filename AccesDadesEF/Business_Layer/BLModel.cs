/*
 * Returns the Model rows whose CodMarca equals the given brand code, using a short-lived context.
 */
using System.Collections.Generic;
using System.Linq;
using AccesDadesEF.DataLayer;

namespace AccesDadesEF.Business_Layer
{
    public class BLModel
    {
        public List<Model> GetModelsByMarca(int IDMarca)
        {
            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                var smodel = dades.Models.Where(model => model.CodMarca == IDMarca);
                // ToList runs the filter inside the using block, and a code with no matching rows
                // yields an empty list.
                return smodel.ToList();
            }
        }

    }
}
