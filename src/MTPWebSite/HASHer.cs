using System;
using System.IO;
using System.Security.Cryptography;

namespace MTPWebSite
{
    public class HASHer
    {
        /// <summary>
        /// Returns uppercase hex with no separators, 40 characters for SHA-1. Returns "" on any
        /// failure, such as a missing or locked file.
        /// </summary>
        public static string GetSHA1Hash(string pathName)
        {
            string sha1HashResult = "";
            string strHashData = "";

            byte[] arrbytHashValue;
            FileStream oFileStream = null;

            System.Security.Cryptography.SHA1CryptoServiceProvider oSHA1Hasher =
                       new System.Security.Cryptography.SHA1CryptoServiceProvider();

            try
            {

                using (oFileStream = GetFileStream(pathName))
                    arrbytHashValue = oSHA1Hasher.ComputeHash(oFileStream);

                strHashData = System.BitConverter.ToString(arrbytHashValue);


                // BitConverter gives "0A-1B-..."; removing the dashes gives "0A1B...".
                strHashData = strHashData.Replace("-", "");
                sha1HashResult = strHashData;
            }
            catch (Exception)
            {

               
                return "";
            }

            return sha1HashResult;
        }

        private static FileStream GetFileStream(string pathName)
        {
           
            return File.OpenRead(pathName);
        }

    }
}
