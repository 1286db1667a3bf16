/*
 * Defines the in-memory Vehicle table and an adapter for the vehicles on sale: inserts, updates
 * and deletes go through TableAdapterBase.Execute with positional @p parameters, and every query
 * starts from one shared column list and appends a WHERE clause before Fill loads a fresh table.
 */
using System.Data;
using System.Data.Common;

namespace AccesDadesClassic.DataLayer
{
    public partial class VehicleDS : DataSet
    {
        public partial class VehicleDataTable : DataTable
        {
            public VehicleDataTable() : base("Vehicle")
            {
                Columns.Add("CodVehicle", typeof(int));
                Columns.Add("CodModel", typeof(int));
                Columns.Add("CodUsuari", typeof(int));
                Columns.Add("Nom", typeof(string));
                Columns.Add("Foto", typeof(string));
                // The column name holds a space, which is why every SQL text here writes it as
                // [Any matriculacio].
                Columns.Add("Any matriculacio", typeof(int));
                Columns.Add("Km", typeof(int));
                Columns.Add("Preu", typeof(int));
                Columns.Add("Combustible", typeof(string));
                Columns.Add("Portes", typeof(int));
                Columns.Add("Matricula", typeof(string));
            }
        }
    }
}

namespace AccesDadesClassic.DataLayer.VehicleDSTableAdapters
{
    public partial class VehicleTableAdapter : TableAdapterBase
    {
        #region Constant Atributes
        /// <summary>
        /// Ends at FROM Vehicle with no WHERE, so each query appends " WHERE ..." to it directly.
        /// </summary>
        private const string cSelectVehicles = "SELECT CodVehicle, CodModel, CodUsuari, Nom, Foto, [Any matriculacio], Km, Preu, Combustible, Portes, Matricula FROM Vehicle";
        #endregion

        private readonly DbCommand[] _selectCommand;

        public VehicleTableAdapter()
        {
            // Built only to keep the base query's text; this command has no parameters or
            // connection, and GetVehiclesByFilter reads just its CommandText.
            _selectCommand = new DbCommand[] { CreateCommand(cSelectVehicles) };
        }

        /// <summary>
        /// SelectCommand[0] holds the base query that GetVehiclesByFilter completes.
        /// </summary>
        public DbCommand[] SelectCommand
        {
            get { return _selectCommand; }
        }

        public int InsertVehicle(int codModel, int codUsuari, string nom, string foto, int any, int km, int preu, string combustible, int portes, string matricula)
        {
            return Execute("INSERT INTO Vehicle (CodModel, CodUsuari, Nom, Foto, [Any matriculacio], Km, Preu, Combustible, Portes, Matricula) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", codModel, codUsuari, nom, foto, any, km, preu, combustible, portes, matricula);
        }

        public int UpdateVehicle(string nom, int any, int km, int preu, string combustible, int portes, string matricula, int codVehicle)
        {
            return Execute("UPDATE Vehicle SET Nom = @p0, [Any matriculacio] = @p1, Km = @p2, Preu = @p3, Combustible = @p4, Portes = @p5, Matricula = @p6 " +
                "WHERE CodVehicle = @p7", nom, any, km, preu, combustible, portes, matricula, codVehicle);
        }

        public int UpdateVehicleFoto(string nom, string foto, int any, int km, int preu, string combustible, int portes, string matricula, int codVehicle)
        {
            return Execute("UPDATE Vehicle SET Nom = @p0, Foto = @p1, [Any matriculacio] = @p2, Km = @p3, Preu = @p4, Combustible = @p5, Portes = @p6, Matricula = @p7 " +
                "WHERE CodVehicle = @p8", nom, foto, any, km, preu, combustible, portes, matricula, codVehicle);
        }

        /// <summary>
        /// Removes only the Vehicle row; its offers go through
        /// OfertaTableAdapter.DeleteVehicleOffers, a separate call.
        /// </summary>
        public int DeleteVehicle(int codVehicle)
        {
            return Execute("DELETE FROM Vehicle WHERE CodVehicle = @p0", codVehicle);
        }

        public VehicleDS.VehicleDataTable GetVehiclesByUser(int codUsuari)
        {
            return Fill(new VehicleDS.VehicleDataTable(), CreateCommand(cSelectVehicles + " WHERE CodUsuari = @p0", codUsuari));
        }

        public VehicleDS.VehicleDataTable GetVehicleByCode(int codVehicle)
        {
            // An unknown code gives an empty table rather than null.
            return Fill(new VehicleDS.VehicleDataTable(), CreateCommand(cSelectVehicles + " WHERE CodVehicle = @p0", codVehicle));
        }

        /// <summary>
        /// Runs SelectCommand[0] with the filter that BLVehicle built as its WHERE clause.
        /// </summary>
        public VehicleDS.VehicleDataTable GetVehiclesByFilter(string filter)
        {
            // The filter text is spliced in verbatim and no parameters are bound, so it must be a
            // complete condition with its values written in; for example "Km <= 50000" yields
            // "...FROM Vehicle WHERE Km <= 50000".
            return Fill(new VehicleDS.VehicleDataTable(), CreateCommand(SelectCommand[0].CommandText + " WHERE " + filter));
        }
    }
}
