/*
 * Encrypts and decrypts text with DES and moves the ciphertext as Base64. Both directions take the
 * first eight characters of the given key, or of DefaultKey when none is given, and always use
 * DefaultIv. The static constructor fills those two fields from LookupConstant, so a string from
 * Encode only decodes with the same key. Decode also swaps two pairs of resource strings in its
 * input before Base64 decoding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;
using StringResources;

namespace KeyWrok.Lh.Security
{
    public class DesCodec
    {
        public static string DefaultKey;

        public static string DefaultIv;

        /// <summary>
        /// Runs before any Encode or Decode call, so both fields are set before first use.
        /// </summary>
        static DesCodec()
        {
            DesCodec.DefaultKey = (string)DesCodec.LookupConstant(0);
            DesCodec.DefaultIv = (string)DesCodec.LookupConstant(20);
        }

        public static string Encode(string data, string deskey = "")
        {
            // A key shorter than eight characters makes Substring throw; "abcdefghijkl" becomes
            // "abcdefgh". DES needs exactly eight key bytes, so a non-ASCII key would fail in
            // CreateEncryptor.
            if (string.IsNullOrWhiteSpace(deskey))
            {
                deskey = DesCodec.DefaultKey.Substring(0, 8);
            }
            else
            {
                deskey = deskey.Substring(0, 8);
            }
            byte[] keyBytes = Encoding.UTF8.GetBytes(deskey);
            byte[] ivBytes = Encoding.UTF8.GetBytes(DesCodec.DefaultIv);
            DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            ICryptoTransform transform = dESCryptoServiceProvider.CreateEncryptor(keyBytes, ivBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
            StreamWriter streamWriter = new StreamWriter(cryptoStream);
            streamWriter.Write(data);
            // The writer is flushed first so its buffered characters reach the crypto stream
            // before FlushFinalBlock pads the last block. With the default PKCS7 padding, 5 bytes
            // of input give 8 bytes and 12 Base64 characters, and 8 bytes give 16.
            streamWriter.Flush();
            cryptoStream.FlushFinalBlock();
            streamWriter.Flush();
            // GetBuffer can be longer than the data, so only Length bytes are encoded. This runs
            // before disposal because disposing the writer also closes the memory stream.
            string result = Convert.ToBase64String(memoryStream.GetBuffer(), 0, checked((int)memoryStream.Length));
            streamWriter.Dispose();
            transform.Dispose();
            dESCryptoServiceProvider.Dispose();
            return result;
        }

        public static string Decode(string data, string deskey = "")
        {
            // The key is cut before the empty-data check, so a short key throws even for empty
            // input.
            if (string.IsNullOrWhiteSpace(deskey))
            {
                deskey = DesCodec.DefaultKey.Substring(0, 8);
            }
            else
            {
                deskey = deskey.Substring(0, 8);
            }
            if (string.IsNullOrWhiteSpace(data))
            {
                return "";
            }
            byte[] keyBytes = Encoding.UTF8.GetBytes(deskey);
            byte[] ivBytes = Encoding.UTF8.GetBytes(DesCodec.DefaultIv);
            byte[] cipherBytes;
            try
            {
                data = data.Replace((string)DesCodec.LookupConstant(40), (string)DesCodec.LookupConstant(50));
                data = data.Replace((string)DesCodec.LookupConstant(56), (string)DesCodec.LookupConstant(66));
                cipherBytes = Convert.FromBase64String(data);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                // Returns null for input that is not valid Base64, and "" for blank input.
                return null;
            }
            DESCryptoServiceProvider dESCryptoServiceProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream(cipherBytes);
            ICryptoTransform transform = dESCryptoServiceProvider.CreateDecryptor(keyBytes, ivBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Read);
            StreamReader streamReader = new StreamReader(cryptoStream);
            // A wrong key or damaged ciphertext is not caught here; it surfaces as an exception
            // while reading.
            string text = streamReader.ReadToEnd();
            streamReader.Dispose();
            transform.Dispose();
            dESCryptoServiceProvider.Dispose();
            return text;
        }

        internal static object LookupConstant(int index)
        {
            return ResourceStrings.xeDcUHZBMQ(index);
        }
    }
}
