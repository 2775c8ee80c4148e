using System.Security.Cryptography;
using System.Text;

namespace MIRIVEL
{
    /// <summary>
    /// Decrypts the settings reply: AES-256-CBC with PKCS7 padding; the text is base64 of the
    /// 16-byte IV followed by the cipher bytes.
    /// </summary>
    public static class AesEncryption
    {
        private const string Key = "MiriVel-settings-key-2024-32byte";

        public static string Decrypt(string cipherText)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            using var aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes(Key);
            aes.IV = all[..16];
            byte[] plain = aes.DecryptCbc(all[16..], aes.IV);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
