/*
 * Encrypts and decrypts text with Triple DES in ECB mode and carries the ciphertext as Base64.
 * Each key string is hashed with MD5, giving the 16-byte key Triple DES accepts. The one-argument
 * methods pass the class constant to the two-argument overloads. The ASCII methods encode both key
 * and text as ASCII and the UTF8 methods as UTF-8, so text holding non-ASCII characters must be
 * decrypted with the same variant that encrypted it.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LORVIRO.Core
{
    /// <summary> 
    /// 加密字符串 解密字符串
    /// </summary>
    class Encrypt
    {
        /// <summary>
        /// Key string for the one-argument overloads; it is always hashed before use, never used as
        /// raw key bytes.
        /// </summary>
        private const string Password = "PLACEHOLDER_PASSWORD";
        /// <summary>
        ///  使用缺省密钥字符串解密字符串
        /// </summary>
        /// <param name="strText">密文</param>
        /// <returns>明文</returns>
        public static string DecryptString(string strText)
        {
            return DecryptString(strText, Password);
        }

        /// <summary>
        ///  使用缺省密钥字符串解密字符串
        /// </summary>
        /// <param name="strText">密文</param>
        /// <returns>明文</returns>
        public static string DecryptUTF8String(string strText)
        {
            return DecryptUTF8String(strText, Password);
        }

        /// <summary>
        ///  使用缺省密钥字符串加密字符串
        /// </summary>
        /// <param name="strText">明文</param>
        /// <returns>密文</returns>
        public static string EncryptString(string strText)
        {
            return EncryptString(strText, Password);
        }

        /// <summary>
        ///  使用缺省密钥字符串加密字符串
        /// </summary>
        /// <param name="strText">明文</param>
        /// <returns>密文</returns>
        public static string EncryptUTF8String(string strText)
        {
            return EncryptUTF8String(strText, Password);
        }

        /// <summary>
        /// 使用给定密钥字符串解密字符串,返回指定大小码字符集字符串
        /// </summary>
        /// <param name="strText">密文</param>
        /// <param name="key">密钥</param>
        /// <returns>明文</returns>
        public static string DecryptString(string strText, string key)
        {
            string result = string.Empty;
            // Any failure, such as invalid Base64 or a padding error from a wrong key, is caught
            // and yields an empty string; the UTF8 variant lets the same errors throw.
            try
            {
                var des = new TripleDESCryptoServiceProvider();
                var hashMD5 = new MD5CryptoServiceProvider();

                // MD5 always gives 16 bytes, which Triple DES uses as a two-part key.
                des.Key = hashMD5.ComputeHash(Encoding.ASCII.GetBytes(key));
                // ECB uses no IV, so the same text and key always give the same Base64 output and
                // decryption needs only the key.
                des.Mode = CipherMode.ECB;

                var buffer = Convert.FromBase64String(strText);

                result = Encoding.ASCII.GetString(des.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// 使用给定密钥字符串解密字符串,返回指定大小码字符集字符串
        /// </summary>
        /// <param name="strText">密文</param>
        /// <param name="key">密钥</param>
        /// <returns>明文</returns>
        public static string DecryptUTF8String(string strText, string key)
        {
            var hashMD5 = new MD5CryptoServiceProvider();
            byte[] keyarr = hashMD5.ComputeHash(Encoding.UTF8.GetBytes(key));

            var des = new TripleDESCryptoServiceProvider();
            des.Key = keyarr;

            des.Mode = CipherMode.ECB;

            var buffer = Convert.FromBase64String(strText);

            // Unlike DecryptString, bad Base64 or a wrong key throws here instead of returning an
            // empty string.
            return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        /// <summary>
        ///  使用给定密钥字符串加密字符串
        /// </summary>
        /// <param name="strText">明文</param>
        /// <param name="key">密钥</param>
        /// <returns>密文</returns>
        public static string EncryptString(string strText, string key)
        {
            var hashMD5 = new MD5CryptoServiceProvider();
            byte[] keyarr = hashMD5.ComputeHash(Encoding.ASCII.GetBytes(key));

            var des = new TripleDESCryptoServiceProvider();

            des.Key = keyarr;
            des.Mode = CipherMode.ECB;

            // Encoding.ASCII turns each non-ASCII character into '?', so such text does not come
            // back unchanged.
            var buffer = Encoding.ASCII.GetBytes(strText);
            // With the default PKCS7 padding the ciphertext is padded to a multiple of 8 bytes: 5
            // input bytes give 8 bytes, which is 12 Base64 characters; 8 input bytes give 16
            // bytes, which is 24 characters.
            string str = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
            des = null;
            return str;
        }

        /// <summary>
        ///  使用给定密钥字符串加密字符串
        /// </summary>
        /// <param name="strText">明文</param>
        /// <param name="key">密钥</param>
        /// <returns>密文</returns>
        public static string EncryptUTF8String(string strText, string key)
        {
            var hashMD5 = new MD5CryptoServiceProvider();
            byte[] keyarr = hashMD5.ComputeHash(Encoding.UTF8.GetBytes(key));

            var des = new TripleDESCryptoServiceProvider();
            des.Key = keyarr;

            des.Mode = CipherMode.ECB;

            // UTF-8 keeps every character, but a Chinese character takes 3 bytes, so the
            // ciphertext grows faster than the character count.
            var buffer = Encoding.UTF8.GetBytes(strText);
            string str = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
            des = null;

            return str;
        }
    }
}
