/*
 * Defines the in-memory Oferta table and an adapter for buyers' offers on vehicles: three commands
 * change rows through TableAdapterBase.Execute and return the affected-row count, and one query
 * fills a fresh table through Fill.
 */
using System.Data;

namespace AccesDadesClassic.DataLayer
{
    public partial class OfertaDS : DataSet
    {
        public partial class OfertaDataTable : DataTable
        {
            public OfertaDataTable() : base("Oferta")
            {
                Columns.Add("CodOferta", typeof(int));
                Columns.Add("CodVehicle", typeof(int));
                Columns.Add("Preu_Oferta", typeof(int));
                Columns.Add("Nom_Comprador", typeof(string));
                Columns.Add("Tfno_Comprador", typeof(string));
                Columns.Add("E_mail_Comprador", typeof(string));
            }
        }
    }
}

namespace AccesDadesClassic.DataLayer.OfertaDSTableAdapters
{
    public partial class OfertaTableAdapter : TableAdapterBase
    {
        public int InsertOffer(int codVehicle, int preuOferta, string nomComprador, string telefonComprador, string emailComprador)
        {
            return Execute("INSERT INTO Oferta (CodVehicle, Preu_Oferta, Nom_Comprador, Tfno_Comprador, E_mail_Comprador) VALUES (@p0, @p1, @p2, @p3, @p4)",
                codVehicle, preuOferta, nomComprador, telefonComprador, emailComprador);
        }

        public int DeleteOffer(int codOferta)
        {
            return Execute("DELETE FROM Oferta WHERE CodOferta = @p0", codOferta);
        }

        /// <summary>
        /// Removes every offer on one vehicle and returns how many went, zero when it had none.
        /// </summary>
        public int DeleteVehicleOffers(int codVehicle)
        {
            return Execute("DELETE FROM Oferta WHERE CodVehicle = @p0", codVehicle);
        }

        /// <summary>
        /// The offers made on the cars of this user.
        /// </summary>
        public OfertaDS.OfertaDataTable GetOffersByUser(int codUsuari)
        {
            // Only Oferta columns are selected, so the Vehicle join serves just to filter by
            // owner; with no ORDER BY, row order is whatever the database returns.
            return Fill(new OfertaDS.OfertaDataTable(), CreateCommand(
                "SELECT o.CodOferta, o.CodVehicle, o.Preu_Oferta, o.Nom_Comprador, o.Tfno_Comprador, o.E_mail_Comprador " +
                "FROM Oferta o INNER JOIN Vehicle v ON o.CodVehicle = v.CodVehicle WHERE v.CodUsuari = @p0", codUsuari));
        }
    }
}
