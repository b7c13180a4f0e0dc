/*
 * Decrypts text that arrives as hex digits spelling out a Base64 string: the hex becomes that
 * string, which is Base64-decoded, then TripleDES-decrypted (ECB, PKCS7) and read as UTF-8. The
 * key is either the MD5 hash of the passphrase or its raw UTF-8 bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;


namespace RalneTro
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CryptoProvider
    {

        [System.Runtime.InteropServices.ComVisible(true)]
        public string Decrypt(string cipherString, bool useHashing, string paramKey)
        {
            cipherString = cipherString.Replace(" ", "+");

            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(HexToString(cipherString));

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 gives 16 bytes, a valid two-key TripleDES key.
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(paramKey));
                hashmd5.Clear();
            }
            else
            {
                // Raw bytes must be 16 or 24 long, or setting Key below throws.
                keyArray = UTF8Encoding.UTF8.GetBytes(paramKey);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            // ECB uses no IV, so none is set.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
        private string HexToString(string hexdata)
        {
            int length = hexdata.Length;
            byte[] bytedata = new byte[length / 2];
            // Each digit pair becomes one byte, e.g. "4142" gives 0x41, 0x42; an odd length makes
            // the last Substring throw.
            for (int i = 0; i < length; i = i + 2)
            {
                bytedata[i / 2] = Convert.ToByte(hexdata.Substring(i, 2), 16);
            }
            return Encoding.Default.GetString(bytedata);
        }

    }

}
