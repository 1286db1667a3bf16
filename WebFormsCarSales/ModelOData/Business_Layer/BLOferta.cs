/*
 * Creates, lists and deletes offers (Ofertas) on vehicles through an OData data service client.
 * Each method builds its own context from the configured ServiceURI, so no tracked entities or
 * state carry over between calls. Queued changes reach the service only when SaveChanges runs. The
 * DataObject attributes expose the class as a data source, with GetOffers as its default Select
 * method. Exceptions from the service are passed on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ModelOData.Business_Layer
{
    [
        System.ComponentModel.DataObject()
    ]
    public class BLOferta
    {
        public BLOferta()
        {
        }

        /// <summary>
        /// Returns true only when the service reports the new offer as created; any error is thrown
        /// rather than returned as false.
        /// </summary>
        public bool AddOffer(int codVehicle, int preuOferta, string nomComprador, string telefonComprador, string emailComprador)
        {
            int result = 0;
            try
            {
                var ctx = new BBDDVehiclesClientProxy.BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                BBDDVehiclesClientProxy.Oferta oferta = new BBDDVehiclesClientProxy.Oferta();

                oferta.CodVehicle =codVehicle;
                oferta.Preu_Oferta = preuOferta;
                oferta.Nom_Comprador = nomComprador;
                oferta.Tfno_Comprador =telefonComprador;
                oferta.E_mail_Comprador=emailComprador;
                ctx.AddObject("Ofertas", oferta);
                System.Data.Services.Client.DataServiceResponse response = ctx.SaveChanges();
                // HTTP 201 Created is the expected answer to the insert, so it is the only status
                // that counts as success.
                if ((response.First().StatusCode == 201))
                    result = 1;                    
            }
            catch (Exception e)
            {
                throw e;
            }
            return (result==1);
        }

        public bool DeleteOffer(int codOferta)
        {
            int result = 0;
            try
            {
                var ctx = new BBDDVehiclesClientProxy.BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                // The service answers 404 for a code that no offer has (already deleted): read as no
                // offer, it gives null, so the method returns false.
                ctx.IgnoreResourceNotFoundException = true;
                BBDDVehiclesClientProxy.Oferta oferta = (from o in ctx.Ofertas where o.CodOferta == codOferta select o).FirstOrDefault();
                if (oferta != null)
                {
                    ctx.DeleteObject(oferta);
                    ctx.SaveChanges();
                    // Success is recorded after SaveChanges returns; a failing delete throws
                    // before this point.
                    result=1;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return (result==1);
        }
        /// <summary>
        /// Obtiene las ofertas recibidas para un usuario
        /// </summary>

        [
            System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)
        ]

        public List<BBDDVehiclesClientProxy.Oferta> GetOffers(int codUsuari)
        {
            List<BBDDVehiclesClientProxy.Oferta> result = null;
            try
            {
                var ctx=new BBDDVehiclesClientProxy.BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                // If the user owns no vehicles, the method returns null rather than an empty list.
                List<BBDDVehiclesClientProxy.Vehicle> vehicles=(from v in ctx.Vehicles where (v.CodUsuari==codUsuari) select v).ToList();
                if (vehicles.Count>0)
                {
                    // Every offer is downloaded and joined in memory. If no offers exist at all,
                    // the result stays null.
                    List<BBDDVehiclesClientProxy.Oferta> ofertas=(from o in ctx.Ofertas select o).ToList();
                    if (ofertas.Count>0)
                    {
                        // The join keeps offers whose vehicle belongs to the user. For example,
                        // vehicles 3 and 7 with offers on vehicles 3, 3 and 9 give the two offers
                        // on vehicle 3. Offers on none of the user's vehicles give an empty list.
                        var resultat=from v in vehicles join o in ofertas on v.CodVehicle equals o.CodVehicle select o;
                        result=resultat.ToList();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return (result);
        }

        public void DeleteVehicleOffers(int codVehicle)
        {
            try
            {
                var ctx=new BBDDVehiclesClientProxy.BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                List<BBDDVehiclesClientProxy.Oferta> ofertas=(from o in ctx.Ofertas where (o.CodVehicle==codVehicle) select o).ToList();
                if (ofertas.Count>0)
                {
                    foreach (BBDDVehiclesClientProxy.Oferta o in ofertas)
                    {
                        ctx.DeleteObject(o);
                    }
                    // One SaveChanges sends all the queued deletions. When no offers match, no
                    // request is made.
                    ctx.SaveChanges();
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
