/*
 * Adds, deletes and lists offers in the BBDDVehiclesEntities Entity Framework context. Every
 * method opens its own context and disposes it before returning, so calls share no state and need
 * no order. GetOffers finds offers through the vehicle table, by vehicle owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using AccesDadesEF.Business_Layer;
using AccesDadesEF.DataLayer;

namespace AccesDadesEF.Business_Layer
{
    [DataObject(true)]
    public class BLOferta
    {
        /// <summary>
        /// Returns true only when SaveChanges reports exactly one written entry, the single new
        /// Oferta; CodOferta is never set here.
        /// </summary>
        public bool AddOffer(int codVehicle, int preuOferta, string nomComprador, 
            string telefonComprador, string emailComprador)
        {
            int nRows = 0;

            using (BBDDVehiclesEntities bd = new BBDDVehiclesEntities())
            {
                Oferta o = new Oferta();
                try
                {
                    o.CodVehicle = codVehicle;
                    o.Preu_Oferta = preuOferta;
                    o.Nom_Comprador = nomComprador;
                    o.Tfno_Comprador = telefonComprador;
                    o.E_mail_Comprador = emailComprador;

                    bd.Ofertas.AddObject(o);

                    nRows = bd.SaveChanges();

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return nRows == 1;
        }

        /// <summary>
        /// Returns false when no offer has that code; otherwise it deletes and returns true,
        /// whatever count SaveChanges reports.
        /// </summary>
        public bool DeleteOffer(int codOferta)
        {
            int nRows = 0;

            using (BBDDVehiclesEntities BD = new BBDDVehiclesEntities())
            {
                // FirstOrDefault yields null for an unknown code, which is the not-found case.
                Oferta oferta = BD.Ofertas.FirstOrDefault(v => v.CodOferta == codOferta);

                if (oferta != null)
                {
                    BD.DeleteObject(oferta);
                    BD.SaveChanges();
                    nRows = 1;
                }
            }

            return (nRows == 1);
        }

        /// <summary>
        /// All of the vehicle's offers are removed in one SaveChanges, so they are written
        /// together; with no offers nothing is saved.
        /// </summary>
        public void DeleteVehicleOffers(int codVehicle)
        {
            using (BBDDVehiclesEntities BD = new BBDDVehiclesEntities())
            {
                List<Oferta> ofertes = BD.Ofertas.Where(o => o.CodVehicle == codVehicle).ToList();

                if (ofertes.Count > 0)
                {
                    foreach (Oferta o in ofertes)
                    {
                        BD.DeleteObject(o);
                    }
                    BD.SaveChanges();
                }

            }
        }

        /// <summary>
        /// These attributes mark GetOffers as the default Select method of this data object for
        /// design-time data source binding.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<Oferta> GetOffers(int codUsuari)
        {

            List<Oferta> ofertes = null;

            BBDDVehiclesEntities BD = new BBDDVehiclesEntities();
            try
            {

                // Pairs every offer with every vehicle and keeps pairs whose vehicle codes match
                // and whose vehicle has owner codUsuari, which acts as a join; if user 7 owns
                // vehicles 3 and 5, the offers on 3 and 5 come back.
                ofertes = BD.Ofertas.SelectMany(o => BD.Vehicles, (o, v) => new { o, v }).Where
                    (x => x.o.CodVehicle == x.v.CodVehicle && x.v.CodUsuari == codUsuari).Select(x => x.o).ToList();

                return ofertes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after the return in try as well, so the context is always disposed.
                BD.Dispose();
            }
        }
    }
}
