/*
 * Serves car makes to ObjectDataSource: GetAllMarca, the default Select, returns the whole Marca
 * table through a MarcaTableAdapter that Adapter creates on first use.
 */
using System.ComponentModel;
using AccesDadesClassic.DataLayer;
using AccesDadesClassic.DataLayer.MarcaDSTableAdapters;

namespace AccesDadesClassic.Business_Layer
{
    [DataObject]
    public class BLMarca
    {
        private MarcaTableAdapter _marcaTableAdapter = null;
        /// <summary>
        /// Lazy, so the connection-string lookup in the TableAdapterBase constructor first runs on
        /// the first query, not when BLMarca is built.
        /// </summary>
        protected MarcaTableAdapter Adapter
        {
            get
            {
                if (_marcaTableAdapter == null)
                    _marcaTableAdapter = new MarcaTableAdapter();

                return _marcaTableAdapter;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public MarcaDS.MarcaDataTable GetAllMarca()
        {
            return Adapter.GetData();
        }
    }
}
