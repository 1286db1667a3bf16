/*
 * Defines the in-memory Marca table (CodMarca, Nom) and its adapter, whose GetData fills a new
 * table with every make sorted by name.
 */
using System.Data;

namespace AccesDadesClassic.DataLayer
{
    public partial class MarcaDS : DataSet
    {
        public partial class MarcaDataTable : DataTable
        {
            public MarcaDataTable() : base("Marca")
            {
                Columns.Add("CodMarca", typeof(int));
                Columns.Add("Nom", typeof(string));
            }
        }
    }
}

namespace AccesDadesClassic.DataLayer.MarcaDSTableAdapters
{
    public partial class MarcaTableAdapter : TableAdapterBase
    {
        public MarcaDS.MarcaDataTable GetData()
        {
            // DataAdapter.Fill matches result columns to the declared ones by name, so the SELECT
            // list and the Columns.Add names must agree.
            return Fill(new MarcaDS.MarcaDataTable(), CreateCommand("SELECT CodMarca, Nom FROM Marca ORDER BY Nom"));
        }
    }
}
