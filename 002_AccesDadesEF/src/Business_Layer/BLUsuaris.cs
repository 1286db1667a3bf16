using System;
using System.Data.Objects;
using System.Linq;
using AccesDadesEF.DataLayer;

namespace AccesDadesEF.Business_Layer
{
    public class BLUsuaris
    {

        public int AddUser(string username, string password, string email)
        {
            int usuariAfegit = 0;
            using (BBDDVehiclesEntities bd = new BBDDVehiclesEntities())
            {
                Usuari usu = new Usuari();
                try
                {
                    usu.Nom_Usuari = username;
                    usu.Password = password;
                    usu.E_mail = email;

                    bd.Usuaris.AddObject(usu);
                    usuariAfegit = bd.SaveChanges();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return usuariAfegit;
        }

        public int ValidateUser(string username, string password)
        {
            int codiUsuari = 0;
            Usuari usuari = null;

            BBDDVehiclesEntities BD = new BBDDVehiclesEntities();
            try
            {
                usuari = BD.Usuaris.FirstOrDefault(u => u.Nom_Usuari == username && u.Password == password);

                if (usuari != null)
                    codiUsuari = usuari.CodUsuari;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                BD.Dispose();
            }
            return codiUsuari;
        }
    }
}
