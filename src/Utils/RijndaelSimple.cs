/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, deriving the key from a passphrase and
 * salt with Rfc2898DeriveBytes. Encrypt turns UTF-8 text into Base64 ciphertext and Decrypt
 * reverses it; a round trip works only when both calls get the same passphrase, salt, iteration
 * count, initialization vector and key size.
 */
namespace HomeAlarm.Utils
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public class RijndaelSimple
    {
        public static string Decrypt(string cipherText, string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            // The ASCII bytes of initVector become the IV; RijndaelManaged defaults to a 16-byte
            // block, so a string of any other length makes CreateDecryptor throw.
            byte[] ivBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            // keySize is in bits and is divided by 8: 256 gives a 32-byte key.
            byte[] keyBytes = new Rfc2898DeriveBytes(passPhrase, saltBytes, passwordIterations).GetBytes(keySize / 8);
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = CipherMode.CBC;
            ICryptoTransform transform = rijndael.CreateDecryptor(keyBytes, ivBytes);
            MemoryStream stream = new MemoryStream(cipherBytes);
            CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Read);
            // The buffer is sized to the ciphertext because removing padding never makes the
            // plaintext longer; count trims it to the bytes actually read.
            byte[] plainBytes = new byte[cipherBytes.Length];
            int count = cryptoStream.Read(plainBytes, 0, plainBytes.Length);
            stream.Close();
            cryptoStream.Close();
            return Encoding.UTF8.GetString(plainBytes, 0, count);
        }

        public static string Encrypt(string plainText, string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            byte[] ivBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] keyBytes = new Rfc2898DeriveBytes(passPhrase, saltBytes, passwordIterations).GetBytes(keySize / 8);
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = CipherMode.CBC;
            ICryptoTransform transform = rijndael.CreateEncryptor(keyBytes, ivBytes);
            MemoryStream stream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write);
            cryptoStream.Write(plainBytes, 0, plainBytes.Length);
            // FlushFinalBlock writes the padded last block, so ToArray below holds the complete
            // ciphertext.
            cryptoStream.FlushFinalBlock();
            byte[] cipherBytes = stream.ToArray();
            stream.Close();
            cryptoStream.Close();
            return Convert.ToBase64String(cipherBytes);
        }
    }
}
