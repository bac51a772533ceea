// Stand-in for the radio maker's BFDX.Cryptography library: AES in CBC mode with PKCS7 padding,
// as System.Security.Cryptography does it.
using System;
using System.Security.Cryptography;

namespace BFDX.Cryptography
{
    public class AESsvr
    {
        private byte[] iv = new byte[16];

        /// <summary>The initialisation vector; the bytes given are cut or zero-padded to AES's 16-byte block.</summary>
        public byte[] IV
        {
            get { return iv; }
            set
            {
                iv = new byte[16];
                Array.Copy(value, iv, Math.Min(value.Length, iv.Length));
            }
        }

        public byte[] Key { get; set; }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = Create())
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>Decrypts; a wrong key shows as a CryptographicException on the padding.</summary>
        public byte[] Decrypt(byte[] data)
        {
            using (Aes aes = Create())
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        private Aes Create()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Key;
            aes.IV = iv;
            return aes;
        }
    }
}
