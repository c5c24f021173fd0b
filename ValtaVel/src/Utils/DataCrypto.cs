/*
 * Encrypts, decrypts and signs text with a key read from the DataCrypto.Key setting on every use.
 * SimpleEncryp and SimpleDecryp both get their cipher from CreateAes, which hashes the UTF-8
 * setting with SHA-256 into a 32-byte AES key, so they only agree while the setting is unchanged.
 * HMACMD5 uses the raw setting bytes instead. Output is lowercase hex; for encryption it is the IV
 * followed by the ciphertext, and SimpleDecryp splits the two back apart.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 登录 Cookie 的加密与签名，密钥取自设置 "DataCrypto.Key"；结果都是十六进制文本
    /// </summary>
    public static class DataCrypto
    {
        /// <summary>
        /// 密钥；未设置时抛出 ConfigurationErrorsException
        /// </summary>
        private static byte[] Key
        {
            get
            {
                // Read on every access, so a changed setting takes effect on the next call; a null
                // or empty value makes every public method throw before any work is done.
                var key = Function.Setting("DataCrypto.Key");
                if (key.IsNullOrEmpty())
                    throw new ConfigurationErrorsException("The DataCrypto.Key setting is missing.");
                return Encoding.UTF8.GetBytes(key);
            }
        }

        /// <summary>
        /// AES 加密（密钥为设置的 SHA-256，随机 IV 放在密文前）
        /// </summary>
        public static string SimpleEncryp(string text)
        {
            using (var aes = CreateAes())
            {
                // A fresh random IV on each call means the same text encrypts to different output
                // each time.
                aes.GenerateIV();
                var data = Encoding.UTF8.GetBytes(text);
                using (var encryptor = aes.CreateEncryptor())
                {
                    var cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                    // Aes.Create defaults to CBC with PKCS7 padding, so a 5-byte text gives 32 hex
                    // chars of IV plus 32 for one padded block, 64 in all.
                    return ToHex(aes.IV) + ToHex(cipher);
                }
            }
        }

        /// <summary>
        /// SimpleEncryp 的解密；密文无效时抛出 FormatException 或 CryptographicException
        /// </summary>
        public static string SimpleDecryp(string text)
        {
            // Hex is decoded by hand at two characters per byte; a non-hex pair makes
            // Convert.ToByte throw FormatException.
            if (text.Length % 2 != 0)
                throw new FormatException("Odd length hex text.");
            var bytes = new byte[text.Length / 2];
            for (var i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);

            using (var aes = CreateAes())
            {
                // AES has a 128-bit block, so the first 16 bytes (32 hex chars) are taken as the
                // IV.
                var iv = new byte[aes.BlockSize / 8];
                // At least one byte must follow the IV. A wrong key or damaged data then typically
                // fails during padding removal with CryptographicException.
                if (bytes.Length <= iv.Length)
                    throw new FormatException("Cipher text too short.");
                Array.Copy(bytes, iv, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var data = decryptor.TransformFinalBlock(bytes, iv.Length, bytes.Length - iv.Length);
                    return Encoding.UTF8.GetString(data);
                }
            }
        }

        /// <summary>
        /// 以设置为密钥的 HMAC-MD5
        /// </summary>
        public static string HMACMD5(string text)
        {
            // Keyed with the raw UTF-8 setting bytes, not the SHA-256 form used by CreateAes; the
            // 16-byte MAC becomes 32 hex chars.
            using (var hmac = new System.Security.Cryptography.HMACMD5(Key))
                return ToHex(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Key);
            return aes;
        }

        private static string ToHex(byte[] bytes)
        {
            // BitConverter gives dash-separated uppercase pairs such as "0A-FF". Removing the
            // dashes and lowering gives "0aff", the form SimpleDecryp parses.
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
