/*
 * Defines the in-memory Model table (CodModel, CodMarca, Nom) and an adapter that fills a new one
 * with the models of a single make, sorted by name.
 */
using System.Data;

namespace AccesDadesClassic.DataLayer
{
    public partial class ModelDS : DataSet
    {
        public partial class ModelDataTable : DataTable
        {
            public ModelDataTable() : base("Model")
            {
                Columns.Add("CodModel", typeof(int));
                Columns.Add("CodMarca", typeof(int));
                Columns.Add("Nom", typeof(string));
            }
        }
    }
}

namespace AccesDadesClassic.DataLayer.ModelDSTableAdapters
{
    public partial class ModelTableAdapter : TableAdapterBase
    {
        public ModelDS.ModelDataTable GetModelsByMarca(int codMarca)
        {
            // codMarca is bound as @p0 by CreateCommand, so the value never enters the SQL text;
            // each call opens and closes its own connection.
            return Fill(new ModelDS.ModelDataTable(),
                CreateCommand("SELECT CodModel, CodMarca, Nom FROM Model WHERE CodMarca = @p0 ORDER BY Nom", codMarca));
        }
    }
}
