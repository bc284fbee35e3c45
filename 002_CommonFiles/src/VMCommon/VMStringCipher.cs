using System;
using System.Security.Cryptography;
using System.Text;

namespace VMCommon
{
    /// <summary>
    /// Symmetric cipher for the licence values. The output is hex, so it can never hold the "MMH"
    /// separator that VWLicense joins and splits encrypted values on.
    /// </summary>
    public static class VMStringCipher
    {
        public static string Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                return BitConverter.ToString(cipher).Replace("-", "");
            }
        }

        /// <summary>
        /// Throws when the text is not hex or was not made by Encrypt with the same key.
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            if (text.Length % 2 != 0)
            {
                throw new FormatException("Not an encrypted value");
            }
            byte[] cipher = new byte[text.Length / 2];
            for (int i = 0; i < cipher.Length; i++)
            {
                cipher[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(keyBytes);
            }
            using (MD5 md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(keyBytes);
            }
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }
    }
}
