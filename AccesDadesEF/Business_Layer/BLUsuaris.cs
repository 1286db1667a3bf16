/*
 * Registers users and checks logins against the Usuaris table, storing each password as a Base64
 * "salt:hash" PBKDF2 string. AddUser hashes the password before saving. ValidateUser fetches the
 * rows with the given name and uses VerifyPassword to find one whose hash matches. The hash length
 * and iteration count are shared by both paths, so changing either makes every stored hash fail to
 * verify; the salt length is read back from the stored salt.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Security.Cryptography;
using AccesDadesEF.DataLayer;

namespace AccesDadesEF.Business_Layer
{
    public class BLUsuaris
    {
        #region Password hashing
        private const int cSaltBytes = 16;
        private const int cHashBytes = 32;
        private const int cIterations = 10000;

        /// <summary>
        /// The password is kept as "salt:hash" (Base64): PBKDF2 with SHA-256 over a new random salt,
        /// so the database never holds the password itself.
        /// </summary>
        private static string HashPassword(string password)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, cSaltBytes, cIterations, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(cHashBytes));
        }

        private static bool VerifyPassword(string password, string stored)
        {
            // Base64 never contains ':', so a valid value splits into exactly salt and hash; null
            // or any other shape returns false.
            string[] parts = (stored ?? string.Empty).Split(':');
            if (parts.Length != 2)
                return false;
            // Reruns PBKDF2 with the stored salt and compares the Base64 results; a salt that is
            // not valid Base64 makes FromBase64String throw FormatException.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[0]), cIterations, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.GetBytes(cHashBytes)) == parts[1];
        }
        #endregion

        /// <summary>
        /// Returns the SaveChanges count, 1 when the user row is written.
        /// </summary>
        public int AddUser(string username, string password, string email)
        {
            int usuariAfegit = 0;
            using (BBDDVehiclesEntities bd = new BBDDVehiclesEntities())
            {
                Usuari usu = new Usuari();
                try
                {
                    usu.Nom_Usuari = username;
                    usu.Password = HashPassword(password);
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
                // The name filter runs in the database, and AsEnumerable moves the hash check into
                // memory because VerifyPassword cannot be translated to SQL; among several users
                // with that name, the first whose hash verifies is taken.
                usuari = BD.Usuaris.Where(u => u.Nom_Usuari == username).AsEnumerable().FirstOrDefault(u => VerifyPassword(password, u.Password));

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
            // 0 means no user matched the name and password.
            return codiUsuari;
        }
    }
}
