/*
 * Computes a SHA-1 digest of a file's contents as uppercase hex with no separators. Any failure to
 * open or read the file returns an empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace MTPWebSite
{
    public class HASHer
    {
        public static string GetSHA1Hash(string pathName)
        {
            string strHashData = "";

            byte[] arrbytHashValue;

            SHA1CryptoServiceProvider oSHA1Hasher = new SHA1CryptoServiceProvider();

            try
            {

                using (FileStream oFileStream = GetFileStream(pathName))
                    arrbytHashValue = oSHA1Hasher.ComputeHash(oFileStream);

                strHashData = BitConverter.ToString(arrbytHashValue);


                // BitConverter gives "A1-0F-…". Stripping the dashes leaves 40 hex characters for
                // the 20-byte digest.
                strHashData = strHashData.Replace("-", "");
            }
            catch (Exception)
            {
                return "";
            }

            return strHashData;
        }

        private static FileStream GetFileStream(string pathName)
        {
           
            return File.OpenRead(pathName);
        }

    }
}
