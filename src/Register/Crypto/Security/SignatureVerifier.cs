/*
 * Creates RSA key pairs as XML strings, signs and checks text with RSA over MD5 hashes, and
 * encrypts or decrypts short text. Keys move between methods only as XML: the private form from
 * GetRsaKey signs and decrypts, and the public form verifies and encrypts. Each method builds its
 * own provider from the key it is given, so calls share no state and can run in any order. The
 * multi-value checks split candidate texts on commas and signatures on carriage returns, and
 * succeed on the first pair that verifies.
 */
namespace Register.Crypto.Security
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    public class SignatureVerifier
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignatureVerifier()
        {
        }

        /// <summary>
        /// Returns the private XML first and the public XML second; the argument is the key size in
        /// bits, so the default 0x800 gives 2048-bit keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetRsaKey(int jiami = 0x800)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(jiami);
            return new string[] { provider.ToXmlString(true), provider.ToXmlString(false) };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSignHash(string key, string content)
        {
            // FromXmlString replaces the constructor's default key, so the key size used follows
            // the XML passed in.
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(key);
            // The key must hold private parameters to sign; the Base64 result can be handed
            // unchanged to Verifydata with the matching public key.
            byte[] buffer = provider.SignData(Encoding.UTF8.GetBytes(content), new MD5CryptoServiceProvider());
            return Convert.ToBase64String(buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Verifydata(string key, string content, string hash)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(key);
            return provider.VerifyData(Encoding.UTF8.GetBytes(content), new MD5CryptoServiceProvider(), Convert.FromBase64String(hash));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifydataData(string PublicKey, string content, string Hast)
        {
            // A blank key or blank content returns false before any key parsing.
            if (string.IsNullOrWhiteSpace(PublicKey) || string.IsNullOrWhiteSpace(content))
            {
                return false;
            }
            RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
            csp.FromXmlString(PublicKey);
            // The count of 4 caps the list at four signatures, and the last entry keeps any
            // remaining text, extra '\r' included. With "\r\n" line breaks each later entry starts
            // with '\n', which Convert.FromBase64String skips as whitespace.
            string[] hashes = Hast.Split(new char[] { '\r' }, 4, StringSplitOptions.RemoveEmptyEntries);
            string[] strArray = content.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // For content "a,b" and two signatures, "a" is tried against both, then "b"; the first
            // pair that verifies returns true, and empty pieces from ",," are dropped.
            foreach (string value in strArray)
            {
                foreach (string hash in hashes)
                {
                    if (csp.VerifyData(Encoding.UTF8.GetBytes(value), new MD5CryptoServiceProvider(), Convert.FromBase64String(hash)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifydataFile(string PublicKey, string content, string FileName)
        {
            // A missing file returns false before the key or content is checked.
            if (!File.Exists(FileName))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(PublicKey) || string.IsNullOrWhiteSpace(content))
            {
                return false;
            }
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(PublicKey);
            // The file's text is split exactly as the signature string is in VerifydataData.
            string[] hashes = File.ReadAllText(FileName).Split(new char[] { '\r' }, 4, StringSplitOptions.RemoveEmptyEntries);
            string[] strArray = content.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string value in strArray)
            {
                foreach (string hash in hashes)
                {
                    if (provider.VerifyData(Encoding.UTF8.GetBytes(value), new MD5CryptoServiceProvider(), Convert.FromBase64String(hash)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifydataWeb(string PublicKey)
        {
            RSACryptoServiceProvider csp = new RSACryptoServiceProvider();
            csp.FromXmlString(PublicKey);
            // The file path and the host pattern come from resource strings; the path is resolved
            // inside the running web application.
            string path = HttpContext.Current.Server.MapPath(GetLocalizedString(35174));
            string host = HttpContext.Current.Request.Url.Host.ToLower();
            // Only the part of the lowercased request host matched by the pattern is checked, so
            // the file must hold signatures of that matched text.
            host = Regex.Match(host, GetLocalizedString(35202), RegexOptions.IgnoreCase).Value;
            string[] hashes = File.ReadAllText(path).Split(new char[] { '\r' }, 4, StringSplitOptions.RemoveEmptyEntries);
            foreach (string hash in hashes)
            {
                if (csp.VerifyData(Encoding.UTF8.GetBytes(host), new MD5CryptoServiceProvider(), Convert.FromBase64String(hash)))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encoder(string key, string content)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            provider.FromXmlString(key);
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            // false selects PKCS#1 v1.5 padding, which limits a 2048-bit key to 245 UTF-8 bytes of
            // input (256 − 11). The public XML is enough to encrypt.
            return Convert.ToBase64String(provider.Encrypt(bytes, false));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string decoder(string key, string content_text)
        {
            RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
            // Decrypting needs the private XML, and the input must be the Base64 text produced by
            // Encoder.
            provider.FromXmlString(key);
            byte[] bytes = Convert.FromBase64String(content_text);
            return Encoding.UTF8.GetString(provider.Decrypt(bytes, false));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetLocalizedString(int id)
        {
            return (string)StringResources.ResourceStrings.xeDcUHZBMQ(id);
        }
    }
}
