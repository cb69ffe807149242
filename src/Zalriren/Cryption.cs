/*
 * Symmetric encryption helpers built on the platform's Rijndael, plus a SHA-512 file hash. Each
 * password overload creates PasswordDeriveBytes with the same fixed salt and draws 32 key bytes,
 * then 16 IV bytes. The same password therefore always yields the same key and IV, which is what
 * lets a Decrypt overload reverse the matching Encrypt. The string overloads use UTF-16
 * (Encoding.Unicode) text and Base64. The byte overloads delegate to the Key/IV core methods, and
 * the file overloads stream in 4096-byte chunks.
 */
namespace Zalriren
{
    using System;
    using System.Text;
    using System.Security.Cryptography;
    using System.IO;

    public class Cryption
    {

        /// <summary>
        /// Core encrypt: writes through a CryptoStream into memory, and closing it flushes the
        /// final padded block before ToArray. Any exception, such as a key or IV of unsupported
        /// length, returns null.
        /// </summary>
        public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                Rijndael alg = Rijndael.Create();
                alg.Key = Key;
                alg.IV = IV;
                CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(clearData, 0, clearData.Length);
                cs.Close();
                return ms.ToArray();
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null for a null or empty password. Example: "ab" is 4 UTF-16 bytes, padding
        /// grows it to one 16-byte block, and the Base64 result is 24 characters.
        /// </summary>
        public static string Encrypt(string clearText, string Password)
        {

            if (string.IsNullOrEmpty(Password))
            {
                return null;
            }
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            // The key must be drawn before the IV, because GetBytes continues one derived
            // sequence. Reversing the calls gives different values, and Decrypt would no longer
            // match.
            byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            return Convert.ToBase64String(encryptedData);
        }
        /// <summary>
        /// Unlike the string overload, this one passes the password straight to PasswordDeriveBytes
        /// with no emptiness check.
        /// </summary>
        public static byte[] Encrypt(byte[] clearData, string Password)
        {
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            return Encrypt(clearData, pdb.GetBytes(32), pdb.GetBytes(16));
        }
        public static void Encrypt(string fileIn, string fileOut, string Password)
        {
            using (FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read))
            using (FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write))
            {
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                Rijndael alg = Rijndael.Create();
                alg.Key = pdb.GetBytes(32);
                alg.IV = pdb.GetBytes(16);
                using (CryptoStream cs = new CryptoStream(fsOut, alg.CreateEncryptor(), CryptoStreamMode.Write))
                {

                    int bufferLen = 4096;
                    byte[] buffer = new byte[bufferLen];
                    int bytesRead;
                    // After end of file, the loop writes once more with a count of 0, which adds
                    // nothing. Closing the CryptoStream then writes the final padded block.
                    do
                    {
                        bytesRead = fsIn.Read(buffer, 0, bufferLen);
                        cs.Write(buffer, 0, bytesRead);
                    } while (bytesRead != 0);
                    cs.Close();
                }
                fsIn.Close();
            }
        }


        /// <summary>
        /// Core decrypt: a wrong key or corrupt data shows up when Close checks the last block's
        /// padding. That CryptographicException is caught and returns null.
        /// </summary>
        public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            using (Rijndael alg = Rijndael.Create())
            {
                alg.Key = Key;
                alg.IV = IV;
                using (CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(cipherData, 0, cipherData.Length);
                    try
                    {
                        cs.Flush();
                        cs.Close();
                        return ms.ToArray();
                    }
                    catch (CryptographicException)
                    {
                        return null;
                    }
                }
            }
        }
        /// <summary>
        /// Null or empty cipher text is returned unchanged, even with no password. Text that is not
        /// valid Base64 is also returned unchanged, so plain text passes through. An empty password
        /// or a failed decryption returns null.
        /// </summary>
        public static string Decrypt(string cipherText, string Password)
        {

            if (string.IsNullOrEmpty(cipherText))
            {
                return cipherText;
            }

            byte[] cipherBytes = null;

            if (string.IsNullOrEmpty(Password))
            {
                return null;
            }
            try
            {
                cipherBytes = Convert.FromBase64String(cipherText);
            }
            catch (System.FormatException)
            {
                return cipherText;
            }

            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            if (decryptedData != null)
            {
                return System.Text.Encoding.Unicode.GetString(decryptedData);
            }
            else
            {
                return null;
            }
        }
        public static byte[] Decrypt(byte[] cipherData, string Password)
        {

            if (string.IsNullOrEmpty(Password))
            {
                return null;

            }
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            return Decrypt(cipherData, pdb.GetBytes(32), pdb.GetBytes(16));
        }
        /// <summary>
        /// The password must match the one used by the file Encrypt. A mismatch surfaces when the
        /// CryptoStream closes, as an exception to the caller, and by then fileOut has already been
        /// created.
        /// </summary>
        public static void Decrypt(string fileIn, string fileOut, string Password)
        {
            using (FileStream fsIn = new FileStream(fileIn, FileMode.Open, FileAccess.Read))
            using (FileStream fsOut = new FileStream(fileOut, FileMode.Create, FileAccess.Write))
            {
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                Rijndael alg = Rijndael.Create();
                alg.Key = pdb.GetBytes(32);
                alg.IV = pdb.GetBytes(16);
                using (CryptoStream cs = new CryptoStream(fsOut, alg.CreateDecryptor(), CryptoStreamMode.Write))
                {

                    int bufferLen = 4096;
                    byte[] buffer = new byte[bufferLen];
                    int bytesRead;
                    do
                    {
                        bytesRead = fsIn.Read(buffer, 0, bufferLen);
                        cs.Write(buffer, 0, bytesRead);
                    } while (bytesRead != 0);
                    cs.Close();
                }
                fsIn.Close();
            }
        }
        /// <summary>
        /// A new SHA512Managed is assigned to this instance field on every GetFileHashCode call.
        /// </summary>
        private System.Security.Cryptography.SHA512Managed mSha512;
        /// <summary>
        /// Returns the SHA-512 of the whole file as Base64 (64 bytes, so 88 characters). Returns
        /// null on a SecurityException or IOException, which includes a missing file.
        /// </summary>
        public string GetFileHashCode(FileInfo file)
        {
            mSha512 = new System.Security.Cryptography.SHA512Managed();
            try
            {

                using (FileStream stream = file.OpenRead())
                {
                    return Convert.ToBase64String(mSha512.ComputeHash(stream));
                }
            }
            catch (System.Security.SecurityException)
            {
                return null;
            }
            catch (System.IO.IOException)
            {
                return null;
            }
        }
    }
}
