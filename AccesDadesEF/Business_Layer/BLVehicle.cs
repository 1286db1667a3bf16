using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using AccesDadesEF.DataLayer;
using System.Data;


namespace AccesDadesEF.Business_Layer
{
    /*Clase BLVehicle
     Define lògica de negoci
     */
    [System.ComponentModel.DataObject]
    public class BLVehicle
    {


        /* AddVehicle: Afegir Vehicle
        Entrada:int codModel,int codUsuari,string nom,string foto,int any,string matricula,int km,int preu,string combustible, int portes
        Les dades del vehicle a inserir
        Retorn:bool
         
          */
        public bool AddVehicle(int codModel, int codUsuari, string nom, string foto, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            // i holds the row count that SaveChanges reports. Adding one vehicle counts as success
            // only when exactly one row was written.
            int i = 0;
            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                Vehicle v = new Vehicle();
                try
                {
                    v.CodModel = codModel;
                    v.CodUsuari = codUsuari;
                    v.Nom = nom;
                    v.Foto = foto;
                    v.Any_matriculacio = any;
                    v.Matricula = matricula;
                    v.Km = km;
                    v.Preu = preu;
                    v.Combustible = combustible;
                    v.Portes = portes;


                    dades.Vehicles.AddObject(v);
                    i = dades.SaveChanges();

                }
                catch
                {
                    // Any failure while filling or saving ends up here. Callers see only this
                    // message, not the original exception.
                    throw new Exception("Could not save changes.");
                }
            }
            // This line is reached only when SaveChanges did not throw.
            return (i == 1);

        }



        /* UpdateVehicle: Actualizar vehicle
        Entrada: int codVehicle,int codUsuari,string nom,string foto,int any,string matricula,int km,int preu,string combustible,int portes  
        Les dades del vehicle a actualitzar
        Retorn: bool
         
          */
        public bool UpdateVehicle(int codVehicle, int codUsuari, string nom, string foto, int any, string matricula, int km, int preu, string combustible, int portes)
        {
            int i = 0;

            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                // First throws InvalidOperationException when no vehicle has this code, so an
                // unknown code surfaces as an exception rather than as false.
                Vehicle v = dades.Vehicles.First(x => x.CodVehicle == codVehicle);
                if (v != null)
                {
                    v.CodUsuari = codUsuari;
                    v.Nom = nom;
                    // An empty photo string keeps the stored photo, so an edit can leave the
                    // picture as it is. Null is not equal to string.Empty, so null is written
                    // through.
                    if (foto != string.Empty) v.Foto = foto;
                    v.Any_matriculacio = any;
                    v.Matricula = matricula;
                    v.Km = km;
                    v.Preu = preu;
                    v.Combustible = combustible;
                    v.Portes = portes;


                    // SaveChanges counts only modified rows. Saving values identical to the stored
                    // ones returns 0, so the method returns false.
                    i = dades.SaveChanges();
                }


            }
            return (i == 1);
        }

        /* DeleteVehicle: Esborrar Vehicle
         Entrada: int codVehicle 
         El codi del vehicle a esborrar
         Retorn:bool
         
        */
        public bool DeleteVehicle(int codVehicle)
        {
            int i = 0;

            BLOferta blOferta = null;


            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                // The vehicle's offers are removed through BLOferta before the vehicle itself is
                // deleted. That call does not use this context, so it is not part of this
                // context's SaveChanges.
                blOferta = new BLOferta();
                blOferta.DeleteVehicleOffers(codVehicle);

                // First throws when the code does not exist, after the offers have already been
                // removed.
                Vehicle v = dades.Vehicles.First(x => x.CodVehicle == codVehicle);
                if (v != null)
                {
                    dades.DeleteObject(v);
                    dades.SaveChanges();
                    // Success is set without looking at the count SaveChanges returns.
                    i = 1;
                }

            }
            return (i == 1);


        }

        /*GetVehiclesByUser: Obtenir vehicles per codi d'usuari
         Entrada: int codUsuari
         El codi d'usuari del que volem obtenir els vehicles
         Retorn: List <Vehicle>
         
         */

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<Vehicle> GetVehiclesByUser(int codUsuari)
        {
            List<Vehicle> myVehicle = null;

            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                try
                {
                    // ToList runs the query before the context is disposed. Related entities not
                    // loaded here cannot be lazily loaded once the method returns.
                    myVehicle = dades.Vehicles.Where(v => v.CodUsuari == codUsuari).ToList();

                    return (myVehicle);

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


        /* GetVehicleByCode: Obtenir vehicles per codi de vehicle
         Entrada: int CodVehicle
         El codi del vehicle que volem seleccionar
         Retorn:<Vehicle>
         
         */

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public Vehicle GetVehicleByCode(int CodVehicle)
        {
            Vehicle myVehicle = null;
            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                try
                {
                    myVehicle = dades.Vehicles.First(v => v.CodVehicle == CodVehicle);

                    return (myVehicle);

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


        /* GetVehiclesByFilter: Obtenim vehicles filtrat per uns criteris de busqueda 
         Entrada: int codMarca, int codModel, string combustible, int? portes, int KmMin, int KmMax, int PreuMin, int PreuMax
         codMarca: El codi de la marca que volem obtenir, 0 si el volem obtenir tots
         codModel: El codi del model que volem obtenir, 0 si el volem obtenir tots
         Combustible: El combustible que volem obtenir; null per obtenir tots els combustibles
         Portes: El numero de portes que volem obtenir; null per obtenir tots els vehicles
         KmMin: El valor mínim del recorregut dels vehicles que es vol obtenir
         KmMax: El valor màxim del recorregut dels vehicles que es vol obtenir
         PreuMin: El valor mínim dels preus dels vehicles que es volen obtenir
         PreuMax: El valor màxim dels preus dels vehicles que es volen obtenir

         Retorna:List <Vehicle>
         
        */

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<Vehicle> GetVehiclesByFilter(int codMarca, int codModel, string combustible, int? portes, int KmMin, int KmMax, int PreuMin, int PreuMax)
        {
            List<Vehicle> myVehicle = null;

            using (BBDDVehiclesEntities dades = new BBDDVehiclesEntities())
            {
                try
                {

                    // The whole Vehicles table is loaded, and every filter below runs in memory as
                    // LINQ to Objects.
                    myVehicle = dades.Vehicles.ToList();

                    if (myVehicle != null)
                    {
                        // Both ranges are inclusive. With KmMin 0 and KmMax 100000, a car with
                        // exactly 100000 km is kept. A caller must pass real bounds, because 0 for
                        // a maximum keeps only zero values.
                        myVehicle = myVehicle.Where(v => v.Km >= KmMin && v.Km <= KmMax && v.Preu >= PreuMin && v.Preu <= PreuMax).ToList();

                        // codModel is only looked at when codMarca is above 0. A model code sent
                        // with brand 0 is ignored.
                        if (codMarca > 0)
                        {
                            if (codModel > 0)
                            {
                                myVehicle = myVehicle.Where(v => v.CodModel == codModel).ToList();
                                if (myVehicle == null) return null;
                            }
                            else
                            {
                                //Si tenim una marca i el model = tots, el que hem de fer es obtenir els models de la marca
                                List<Model> myModels = null;
                                // A brand with no models gives an empty list here, so the join
                                // below gives no vehicles.
                                myModels = dades.Models.Where(m => m.CodMarca == codMarca).ToList();
                                if (myModels == null) return null;

                                //Ara obtenim els vehicles filtrats per aquests models
                                var temp = from v in myVehicle
                                           join m in myModels on v.CodModel equals m.CodModel
                                           select v;

                                // The join keeps each vehicle once per matching model row, so
                                // vehicles are unique when model codes are unique.
                                myVehicle = temp.ToList();
                                if (myVehicle == null) return null;
                            }
                        }

                        //Si el combustible no es null
                        if (combustible != null)
                        {
                            // Matching is ordinary in-memory string equality, so it is
                            // case-sensitive and whitespace must match exactly.
                            myVehicle = myVehicle.Where(v => v.Combustible == combustible).ToList();
                            if (myVehicle == null) return null;
                        }

                        //Si portes no es null
                        if (portes != null)
                        {
                            // Portes is compared as a lifted nullable int, so a vehicle whose
                            // Portes value differs never matches.
                            myVehicle = myVehicle.Where(v => v.Portes == portes).ToList();
                            if (myVehicle == null) return null;
                        }
                    }


                    // An empty list is returned when nothing passes the filters.
                    return (myVehicle);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }


    }
}
