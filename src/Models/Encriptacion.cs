/*
 * Encrypts and decrypts text with Triple DES in ECB mode and carries the ciphertext as Base64. The
 * key is the MD5 hash of the key string's ASCII bytes, so both methods must receive the same key
 * string.
 */
using System;
using System.Web;

using System.Text;
using System.Security.Cryptography;
using System.Security.Principal;

namespace EVRIVIA.Models
{
    public class Encriptacion
    {
        /// <summary>
        /// A single provider is shared by every caller. Each method locks it because Key and Mode
        /// are set on it before every transform, and MD5 is only used inside that lock.
        /// </summary>
        private static TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
        private static MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();


        private static byte[] MD5Hash(string value)
        {
            return MD5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(value));

        }
        public static string Encripta(string stringToEncrypt, string key)
        {
            lock (DES)
            {
                DES.Key = MD5Hash(key);
                DES.Mode = CipherMode.ECB;

                byte[] Buffer = Encoding.UTF8.GetBytes(stringToEncrypt);

                return Convert.ToBase64String(DES.CreateEncryptor().TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
        }
        public static string DesEncripta(string encryptedString, string key)
        {
            try
            {
                lock (DES)
                {
                    DES.Key = MD5Hash(key);
                    DES.Mode = CipherMode.ECB;

                    byte[] Buffer = Convert.FromBase64String(encryptedString);

                    return Encoding.UTF8.GetString(DES.CreateDecryptor().TransformFinalBlock(Buffer, 0, Buffer.Length));
                }
            }
            catch (Exception)
            {
                // Any failure, such as invalid Base64 or a wrong key breaking the padding, returns
                // an empty string instead of throwing.
                return "";

            }
        }
    }
}
