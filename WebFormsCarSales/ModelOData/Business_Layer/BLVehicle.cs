/*
 * Business layer over the OData client proxy: each method opens its own BBDDVehiclesEntities
 * context on Settings.ServiceURI, so no tracked entity outlives a call. Reads return lists for
 * ObjectDataSource binding; changes are queued on the context and sent by SaveChanges, and the
 * update and delete methods first load the vehicle by code, returning false when none is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ModelOData.BBDDVehiclesClientProxy;

namespace ModelOData.Business_Layer
{
    /// <summary>
    /// Marks this class for ObjectDataSource binding; GetVehiclesByUser is its default Select method.
    /// </summary>
    [
        System.ComponentModel.DataObject()
    ]
    public class BLVehicle
    {
        public BLVehicle()
        {
        }

        /// <summary>
        /// Obtiene los vehiculos de un usuario
        /// </summary>
        [
            System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)
        ]
        public List<Vehicle> GetVehiclesByUser(int codUsuari)
        {
            try
            {
                var ctx = new BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                // The client turns the where clause into a $filter on CodUsuari that the service
                // runs; a user with no vehicles gives an empty list.
                return (from v in ctx.Vehicles where (v.CodUsuari == codUsuari) select v).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Argument order differs from the classic InsertVehicle: matricula follows any here.
        /// </summary>
        public bool AddVehicle(int codModel, int codUsuari, string nom, string foto, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            int result = 0;
            try
            {
                var ctx = new BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                Vehicle vehicle = new Vehicle();

                vehicle.CodModel = codModel;
                vehicle.CodUsuari = codUsuari;
                vehicle.Nom = nom;
                vehicle.Foto = foto;
                vehicle.Any_matriculacio = any;
                vehicle.Matricula = matricula;
                vehicle.Km = km;
                vehicle.Preu = preu;
                vehicle.Combustible = combustible;
                vehicle.Portes = portes;
                // "Vehicles" must be the service's entity-set name; the context posts the new
                // entity there when SaveChanges runs.
                ctx.AddObject("Vehicles", vehicle);
                System.Data.Services.Client.DataServiceResponse response = ctx.SaveChanges();
                // A 201 means the service created the row.
                if ((response.First().StatusCode == 201))
                    result = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
            return (result == 1);
        }

        public bool UpdateVehicle(int codVehicle, int codUsuari, string nom, string foto, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            int result = 0;
            try
            {
                var ctx = new BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                // The service answers 404 for a code that no vehicle has (already deleted): read as no
                // vehicle, it gives null, so the method returns false.
                ctx.IgnoreResourceNotFoundException = true;
                Vehicle vehicle = (from v in ctx.Vehicles where v.CodVehicle == codVehicle select v).FirstOrDefault();
                if (vehicle != null)
                {
                    // CodUsuari is overwritten, so the call can move the vehicle to another user;
                    // CodModel is never changed here.
                    vehicle.CodUsuari = codUsuari;
                    vehicle.Nom = nom;
                    // An empty photo keeps the stored one.
                    if (foto != string.Empty) vehicle.Foto = foto;
                    vehicle.Any_matriculacio = any;
                    vehicle.Matricula = matricula;
                    vehicle.Km = km;
                    vehicle.Preu = preu;
                    vehicle.Combustible = combustible;
                    vehicle.Portes = portes;
                    // Marks the loaded entity modified so that SaveChanges sends it back to the
                    // service as a MERGE request.
                    ctx.UpdateObject(vehicle);
                    ctx.SaveChanges();
                    // Unlike AddVehicle, no response status is checked; reaching this line counts
                    // as success.
                    result = 1;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return (result == 1);
        }

        public bool DeleteVehicle(int codVehicle)
        {
            int result = 0;
            try
            {
                // Les ofertes del vehicle s'esborren abans que el vehicle.
                BLOferta blOferta = new BLOferta();
                // Runs before the lookup, so the offers are gone even when no vehicle has the code
                // and the method returns false, or when the later delete throws.
                blOferta.DeleteVehicleOffers(codVehicle);

                var ctx = new BBDDVehiclesEntities(new Uri(Properties.Settings.Default.ServiceURI));
                // Same not-found handling as UpdateVehicle: a missing vehicle reads as null and
                // the method returns false.
                ctx.IgnoreResourceNotFoundException = true;
                Vehicle vehicle = (from v in ctx.Vehicles where v.CodVehicle == codVehicle select v).FirstOrDefault();
                if (vehicle != null)
                {
                    ctx.DeleteObject(vehicle);
                    ctx.SaveChanges();
                    result = 1;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return (result == 1);
        }
    }
}
