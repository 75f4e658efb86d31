/*
 * Turns a string into DES ciphertext and back, using CBC mode and PKCS7 padding. One shared
 * provider serves every call, and its key and IV are built from fixed ASCII strings the first time
 * Key is read. The two internal methods pass that provider to private overloads, which stream the
 * text through a CryptoStream over a MemoryStream.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace RALLARIO.FirmwareTools {
    class Crypto {
        /// <summary>
        /// Null until Key is first read. After that, every call reuses this one provider instance.
        /// </summary>
        static private DESCryptoServiceProvider _key = null;
        static private DESCryptoServiceProvider Key {
            get {
                if (_key == null) {
                    _key = new DESCryptoServiceProvider();
                    byte[] keyBytes = System.Text.UTF8Encoding.ASCII.GetBytes("CHANGEME");
                    _key.Padding = PaddingMode.PKCS7;
                    _key.Mode = CipherMode.CBC;
                    _key.Key = keyBytes;
                    keyBytes = System.Text.UTF8Encoding.ASCII.GetBytes("IVCHANGE");
                    _key.IV = keyBytes;
                }
                return _key;
            }
        }
        static private byte[] Encrypt(string PlainText, SymmetricAlgorithm key) {
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, key.CreateEncryptor(), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            // WriteLine adds a line terminator before padding, and Decrypt reads back with
            // ReadLine, which drops it. Text that contains a line break comes back only up to that
            // break.
            sw.WriteLine(PlainText);
            // Closing the writer flushes it and closes the CryptoStream, which writes the final
            // padded block. ToArray must run after this, or the last block would be missing.
            sw.Close();
            cs.Close();
            byte[] arr = ms.ToArray();
            ms.Close();
            return arr;

        }
        static private string Decrypt(byte[] CypherText, SymmetricAlgorithm key) {
            MemoryStream ms = new MemoryStream(CypherText);
            CryptoStream cs = new CryptoStream(ms, key.CreateDecryptor(), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            string txt = sr.ReadLine();
            sr.Close();
            cs.Close();
            ms.Close();
            return txt;
        }

        static internal byte[] Encrypt(string PlainText) {
            return Crypto.Encrypt(PlainText, Crypto.Key);
        }
        static internal string Decrypt(byte[] CypherText) {
            return Crypto.Decrypt(CypherText, Crypto.Key);
        }
    }
}
