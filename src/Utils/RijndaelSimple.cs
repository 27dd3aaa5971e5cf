namespace HomeAlarm.Utils
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public class RijndaelSimple
    {
        /// <summary>
        /// Reverses Encrypt: the same passphrase, salt, iterations, IV and key size must be given.
        /// keySize is in bits, e.g. 256 derives 32 key bytes.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            // The IV is taken as ASCII bytes and must be the Rijndael block size, 16 bytes by
            // default.
            byte[] bytes = Encoding.ASCII.GetBytes(initVector);
            byte[] buffer2 = Encoding.ASCII.GetBytes(saltValue);
            byte[] buffer3 = Convert.FromBase64String(cipherText);
            byte[] b = new Rfc2898DeriveBytes(passPhrase, buffer2, passwordIterations).GetBytes(keySize / 8);
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateDecryptor(b, bytes);
            MemoryStream stream = new MemoryStream(buffer3);
            CryptoStream cs = new CryptoStream(stream, transform, CryptoStreamMode.Read);
            // The plaintext is never longer than the ciphertext, so a buffer of that length is
            // enough.
            byte[] buffer4 = new byte[buffer3.Length];
            // Only one Read is made; the result is decoded up to the returned count.
            int count = cs.Read(buffer4, 0, buffer4.Length);
            stream.Close();
            cs.Close();
            // Decoded as UTF-8 to match Encrypt's encoding of the plain text.
            return Encoding.UTF8.GetString(buffer4, 0, count);
        }

        public static string Encrypt(string plainText, string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(initVector);
            byte[] buffer2 = Encoding.ASCII.GetBytes(saltValue);
            byte[] buffer3 = Encoding.UTF8.GetBytes(plainText);
            byte[] b = new Rfc2898DeriveBytes(passPhrase, buffer2, passwordIterations).GetBytes(keySize / 8);
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateEncryptor(b, bytes);
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
            stream2.Write(buffer3, 0, buffer3.Length);
            // Writes the final padded block; without it the last block would be missing from the
            // stream.
            stream2.FlushFinalBlock();
            byte[] buffer4 = stream.ToArray();
            stream.Close();
            stream2.Close();
            // Output is Base64 so it can be stored as text and passed back to Decrypt.
            return Convert.ToBase64String(buffer4);
        }
    }
}
