/*
 * Turns strings into Base64 Triple DES ciphertext and back, using one lazily created shared
 * instance. Encrypt and Decrypt derive the same 16-byte key by MD5-hashing the UTF-8 passphrase,
 * and both use ECB mode with PKCS7 padding, so text round-trips only when both sides use the same
 * passphrase. Either method logs the outcome and returns an empty string on any exception instead
 * of throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Components.Utilities
{
    public class EncryptionUtilities
    {
        private static EncryptionUtilities _default;
        /// <summary>
        /// Created on first access and reused afterwards; the instance holds no state.
        /// </summary>
        public static EncryptionUtilities Default {
            get {
                if (_default == null) {
                    _default = new EncryptionUtilities();
                }
                return _default;
            }
        }

        public string Encrypt(string StringtoEncrypt, string privateKey) {
            try {
                byte[] keyArray;
                byte[] toEncryptArray = Encoding.UTF8.GetBytes(StringtoEncrypt);

                // Get the private key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 yields 16 bytes, which Triple DES takes as a two-part key; a null passphrase
                // throws here and ends in the empty-string result.
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(privateKey));

                hashmd5.Clear();

                //Set the secrete key for the tripleDES algorithm
                var tdes = new TripleDESCryptoServiceProvider {
                    Key = keyArray,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                //transform the specified region of bytes array to resultArray
                ICryptoTransform cTransform = tdes.CreateEncryptor();
                // PKCS7 pads to the 8-byte block size, so a 2-byte input such as "hi" becomes one
                // 8-byte block and 12 Base64 characters, and an input that is an exact multiple of
                // 8 gains a whole extra block.
                var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();

                Log.Info("Encrypted successfully");
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            } catch(Exception ex) {
                Log.Error("Encrypted failed because " + ex.Message);
                // A successful Encrypt always yields at least one block, so an empty string here
                // marks failure.
                return "";
            }
        }

        public string Decrypt(string StringToDecrypt, string privateKey) {
            try {
                byte[] keyArray;
                // Input that is not valid Base64 throws here, and a wrong passphrase can fail the
                // padding check in TransformFinalBlock; both end in the empty-string result.
                byte[] toDecryptArray = Convert.FromBase64String(StringToDecrypt);

                // Get the private key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(privateKey));

                hashmd5.Clear();
                // Set the secrete key for the tripleDES algorithm
                var tdes = new TripleDESCryptoServiceProvider {
                    Key = keyArray,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };
                
                // transform the specified region of bytes array to resultArray
                ICryptoTransform cTransform = tdes.CreateDecryptor();
                var resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                tdes.Clear();

                Log.Info("Decrypted successfully");
                // Bytes are read back as UTF-8, matching how Encrypt encoded them.
                return Encoding.UTF8.GetString(resultArray);
            } catch(Exception ex) {
                Log.Error("Decrypted failed because " + ex.Message);
                return "";
            }
        }
    }
}
