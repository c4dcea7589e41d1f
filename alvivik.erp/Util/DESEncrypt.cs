/*
 * Encrypts a string with DES using the fixed key as both key and IV, with the default CBC mode and
 * PKCS7 padding, and returns uppercase hex; for example, "abc" pads to one 8-byte block, which
 * gives 16 hex characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TalriVo.Util
{
    /// <summary>
    /// DES 加密（固定密钥，同一明文总是得到同一密文），用于保存密码
    /// </summary>
    public static class DESEncrypt
    {
        private static readonly byte[] desKey = Encoding.ASCII.GetBytes("TalriVo!");

        public static string Encrypt(string text)
        {
            using (var des = DES.Create())
            using (var encryptor = des.CreateEncryptor(desKey, desKey))
            {
                var data = Encoding.UTF8.GetBytes(text);
                return Convert.ToHexString(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
