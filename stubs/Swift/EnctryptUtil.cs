// Stand-in for the Swift framework (Swift.EnctryptUtil): DES text encryption with a fixed key, as Base64.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Swift
{
    /// <summary>
    /// DesEncrypt: UTF-8 text, DES-CBC with PKCS7 padding under a fixed key, as Base64.
    /// DesDecrypt reverses it. Empty text stays empty.
    /// </summary>
    public static class EnctryptUtil
    {
        static readonly byte[] Key = Encoding.ASCII.GetBytes("SwFtK3y!");
        static readonly byte[] IV = Encoding.ASCII.GetBytes("Sw1ft-IV");

        public static string DesEncrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (DES des = DES.Create())
            {
                des.Key = Key;
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(des.EncryptCbc(plain, IV, PaddingMode.PKCS7));
            }
        }

        public static string DesDecrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (DES des = DES.Create())
            {
                des.Key = Key;
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(des.DecryptCbc(cipher, IV, PaddingMode.PKCS7));
            }
        }
    }
}
