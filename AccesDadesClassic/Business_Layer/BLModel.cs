/*
 * Serves the models of one make to ObjectDataSource: GetModelsByMarca, the default Select, passes
 * the make code to a ModelTableAdapter that Adapter creates once and reuses.
 */
using System.ComponentModel;
using AccesDadesClassic.DataLayer;
using AccesDadesClassic.DataLayer.ModelDSTableAdapters;

namespace AccesDadesClassic.Business_Layer
{
    [DataObject]
    public class BLModel
    {
        private ModelTableAdapter _modelTableAdapter = null;
        protected ModelTableAdapter Adapter
        {
            get
            {
                if (_modelTableAdapter == null)
                    _modelTableAdapter = new ModelTableAdapter();

                return _modelTableAdapter;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ModelDS.ModelDataTable GetModelsByMarca(int codMarca)
        {
            // A make with no models gives an empty table, never null, since Fill returns the table
            // it was handed.
            return Adapter.GetModelsByMarca(codMarca);
        }
    }
}
