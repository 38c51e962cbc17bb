/*
 * Turns strings into Base64 AES ciphertext and back, reporting 1 for success and -1 with rsError
 * set for failure instead of throwing. Both directions get their cipher from CreateAlgorithm,
 * which derives key and IV from the key text, so a matching key text is the only state the two
 * sides share. Decrypt_String uses the project key, so it reverses only text encrypted with that
 * key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Shared
{
    /// <summary>
    /// Encrypts and decrypts settings values and sign-in tokens: AES with a key derived from the
    /// key text, zero padding, Base64 text. The overloads without a key use the project key.
    /// </summary>
    public static class Cryptography
    {
        #region Class Variables
        /// <summary>
        /// Key text for the overloads that take no key.
        /// </summary>
        private const string sProjectKey = "MessageConversion.Shared.Cryptography";
        #endregion

        #region Public Methods
        public static int Encrypt_String(string sPlain, ref string rsResult, ref string rsError)
        {
            return Encrypt_String(sPlain, sProjectKey, ref rsResult, ref rsError);
        }

        public static int Encrypt_String(string sPlain, string sKey, ref string rsResult, ref string rsError)
        {
            try
            {
                // Cleared first, so on failure the caller never keeps a stale value from an
                // earlier call.
                rsResult = string.Empty;
                // Empty or null input counts as success with an empty result, and no cipher is
                // created.
                if (string.IsNullOrEmpty(sPlain))
                    return 1;

                // The key and IV come from sKey, so the same plaintext and key always give the
                // same Base64 text.
                using (SymmetricAlgorithm oAlgorithm = CreateAlgorithm(sKey))
                using (ICryptoTransform oEncryptor = oAlgorithm.CreateEncryptor())
                {
                    byte[] bPlain = Encoding.UTF8.GetBytes(sPlain);
                    // Zero padding rounds the bytes up to 16: 5 UTF-8 bytes become one 16-byte
                    // block (24 Base64 characters), 20 become 32 (44 characters), and 16 stay 16.
                    rsResult = Convert.ToBase64String(oEncryptor.TransformFinalBlock(bPlain, 0, bPlain.Length));
                }
                return 1;
            }
            catch (Exception ex)
            {
                // Only the message is kept; rsError is left untouched on success.
                rsError = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The result keeps the zero padding of the last block; callers strip the "\0" characters.
        /// </summary>
        public static int Decrypt_String(string sEncrypted, ref string rsPlain, ref string rsError)
        {
            try
            {
                rsPlain = string.Empty;
                // Empty input returns 1 with rsPlain empty, mirroring Encrypt_String.
                if (string.IsNullOrEmpty(sEncrypted))
                    return 1;

                using (SymmetricAlgorithm oAlgorithm = CreateAlgorithm(sProjectKey))
                using (ICryptoTransform oDecryptor = oAlgorithm.CreateDecryptor())
                {
                    // Invalid Base64 throws here and is reported as -1 through the catch.
                    byte[] bEncrypted = Convert.FromBase64String(sEncrypted);
                    // Zero padding is not removed by decryption, so a 5-byte plaintext comes back
                    // as 16 bytes, the last 11 of them zero.
                    rsPlain = Encoding.UTF8.GetString(oDecryptor.TransformFinalBlock(bEncrypted, 0, bEncrypted.Length));
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsError = ex.Message;
                return -1;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the shared AES setup; the caller disposes it through its using block.
        /// </summary>
        private static SymmetricAlgorithm CreateAlgorithm(string sKey)
        {
            byte[] bKey = Encoding.UTF8.GetBytes(sKey);
            Aes oAes = Aes.Create();
            using (SHA256 oSha = SHA256.Create())
                oAes.Key = oSha.ComputeHash(bKey);
            using (MD5 oMd5 = MD5.Create())
                oAes.IV = oMd5.ComputeHash(bKey);
            // Zeros padding lets decryption accept any whole-block input without a padding check,
            // which is why trailing zeros remain.
            oAes.Padding = PaddingMode.Zeros;
            return oAes;
        }
        #endregion
    }
}
