/*
 * Derives a 32-byte key and a 32-byte initial vector from the disk serial and model strings that
 * HddSerial returns. It then uses them with Rijndael at a 256-bit block and key size to encrypt
 * and decrypt byte arrays, and can render the ciphertext as lowercase hex. CryptSetup must run
 * before Encrypt, EncryptStr or Decrypt, because they read the static fields it fills. Bytes cross
 * the cipher as characters through a UTF-8 writer and reader, so Decrypt with the same key gets
 * back the bytes given to Encrypt. A separate DES pair turns strings into Base64 text and back,
 * using one fixed byte array as both key and IV.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace renlevik
{
    public static class CryptPimped
    {
        /// <summary>
        /// Only the first 32 characters of each string are used, and a shorter string leaves the
        /// rest of its array as zero bytes: a serial of "AB" gives a key starting 65, 66 followed
        /// by 30 zeros. Convert.ToByte throws OverflowException for a character above code 255, so
        /// such a serial or model makes this method throw.
        /// </summary>
        public static void CryptSetup()
        {
            stringKey = HddSerial.GetSerial();
            stringInitialVector = HddSerial.GetModel();

            int stringkeylenght = stringKey.Length;
            int stringinitialvectorlenght = stringInitialVector.Length;

            if (stringkeylenght > 32)
                stringkeylenght = 32;

            if (stringinitialvectorlenght > 32)
                stringinitialvectorlenght = 32;

            // Fixed at 32 because the cipher uses a 256-bit block and the initial vector must be
            // as long as the block, so both arrays get 32 bytes whatever the string lengths.
            intKeyLenght = 32;

            byteKey = new byte[intKeyLenght];
            byteInitialVector = new byte[intKeyLenght];

            for (int i = 0; i < stringkeylenght; i++)
                byteKey[i] = Convert.ToByte(stringKey[i]);

            for (int i = 0; i < stringinitialvectorlenght; i++)
                byteInitialVector[i] = Convert.ToByte(stringInitialVector[i]);

        }

        static string stringKey;
        static string stringInitialVector;

        static byte[] byteKey; //32 bytes = 256 bits
        static byte[] byteInitialVector; //32 bytes = 256 bits

        /// <summary>
        /// Set only by CryptSetup. Encrypt and Decrypt multiply it by 8 to get bit sizes, so until
        /// CryptSetup runs it is 0, setting BlockSize fails, and both methods end in their catch.
        /// </summary>
        static int intKeyLenght;//32

        /// <summary>
        /// byte array to byte array
        /// </summary>
        public static byte[] Encrypt(byte[] encrypt)
        {
            // Each byte becomes the character with the same code (0 to 255). The StreamWriter
            // below encodes these as UTF-8, so codes 128 to 255 take two bytes each before
            // encryption.
            char[] charEncrypt = new char[encrypt.Length];

            for (int i = 0; i < encrypt.Length; ++i)
                charEncrypt[i] = Convert.ToChar(encrypt[i]);

            try
            {
                RijndaelManaged aes = new RijndaelManaged();

                // 256-bit block and key. The default PKCS7 padding rounds the UTF-8 length up to
                // the next multiple of 32 and adds a full block when it already is one: 10 ASCII
                // bytes give 32 bytes of output, 32 give 64.
                aes.BlockSize = intKeyLenght * 8;
                aes.KeySize = intKeyLenght * 8;

                MemoryStream mStream = new MemoryStream();
                ICryptoTransform encrypt0r = aes.CreateEncryptor(byteKey, byteInitialVector);
                CryptoStream cStream = new CryptoStream(mStream, encrypt0r, CryptoStreamMode.Write);
                StreamWriter sWriter = new StreamWriter(cStream);
                sWriter.Write(charEncrypt);
                // Flushing the writer and then the final block pushes every character and the
                // padding into mStream; its Length is read only after that.
                sWriter.Flush();
                cStream.FlushFinalBlock();

                byte[] byteEncrypted = new byte[mStream.Length];
                mStream.Position = 0;
                mStream.Read(byteEncrypted, 0, byteEncrypted.Length);

                mStream.Dispose(); mStream = null;
                encrypt0r.Dispose(); encrypt0r = null;
                cStream.Dispose(); cStream = null;
                sWriter.Dispose(); sWriter = null;

                return byteEncrypted;
            }
            catch
            {
                // Any exception is swallowed, and the caller gets a one-element array holding 0.
                return new byte[1];
            }
        }

        /// <summary>
        /// Encrypts, then writes each byte as two lowercase hex digits, so 32 ciphertext bytes
        /// become 64 characters; a failed Encrypt gives "00".
        /// </summary>
        public static string EncryptStr(byte[] encrypt)
        {
            byte[] byteResult = Encrypt(encrypt);
            StringBuilder stringResult = new StringBuilder();
            for (int i = 0; i < byteResult.Length; ++i) //outputs the hexadeciaml string representation of the encrypted data
            {
                stringResult.Append(byteResult[i].ToString("x2"));
            }

            return stringResult.ToString();
        }

        /// <summary>
        /// byte array to byte array
        /// </summary>
        public static byte[] Decrypt(byte[] byteValue)
        {
            try
            {
                RijndaelManaged aes = new RijndaelManaged();

                aes.BlockSize = intKeyLenght * 8;
                aes.KeySize = intKeyLenght * 8;

                // The input is wrapped read-only and decrypted as it is read. The StreamReader
                // decodes UTF-8, the encoding Encrypt wrote, so each character returns to its
                // original byte code.
                MemoryStream mStream = new MemoryStream(byteValue, false);
                ICryptoTransform decrypt0r = aes.CreateDecryptor(byteKey, byteInitialVector);
                mStream.Position = 0;
                CryptoStream cStream = new CryptoStream(mStream, decrypt0r, CryptoStreamMode.Read);
                StreamReader sReader = new StreamReader(cStream);
                string stringClear = sReader.ReadToEnd();

                // Each decoded character maps back to one byte. A character above 255, which data
                // not made by Encrypt can yield, makes Convert.ToByte throw and ends in the catch.
                byte[] returnarray = new byte[stringClear.Length];

                for (int i = 0; i < stringClear.Length; ++i)
                {
                    returnarray[i] = Convert.ToByte(stringClear[i]);
                }

                mStream.Dispose(); mStream = null;
                decrypt0r.Dispose(); decrypt0r = null;
                cStream.Dispose(); cStream = null;
                sReader.Dispose(); sReader = null;

                return returnarray;
            }
            catch
            {
                // A wrong key, altered ciphertext or bad padding all land here and give a
                // one-element array holding 0, the same result as a failed Encrypt.
                return new byte[1];
            }
        }

        /// <summary>
        /// Shared by EncryptDes and DecryptDes as both the DES key and the IV; DES needs 8 bytes
        /// for each.
        /// </summary>
        static byte[] bytes = System.Text.Encoding.ASCII.GetBytes("CHANGEME");


        /// <summary>
        /// Writes the string as UTF-8 into a DES encryptor and returns the ciphertext as Base64.
        /// GetBuffer exposes the stream's whole internal buffer, which can be longer than the data,
        /// so the output is cut to mStream.Length. Unlike the Rijndael methods, exceptions here
        /// reach the caller.
        /// </summary>
        public static string EncryptDes(string originalString)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new
            CryptoStream(mStream, DES.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.Write(originalString);
            sWriter.Flush();
            cStream.FlushFinalBlock();
            sWriter.Flush();
            return Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);
        }

        /// <summary>
        /// Reverses EncryptDes: Base64 text back to ciphertext, then DES decryption read out as a
        /// UTF-8 string. Invalid Base64 makes Convert.FromBase64String throw FormatException, and a
        /// wrong key or damaged data throws during ReadToEnd; neither is caught here.
        /// </summary>
        public static string DecryptDes(string cryptedString)
        {
            DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cStream = new
            CryptoStream(mStream, DES.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
            StreamReader sReader = new StreamReader(cStream);
            return sReader.ReadToEnd();

        }
    }
}
