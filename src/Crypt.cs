/*
 * Wraps Rijndael encryption with a key and IV that are given as strings. The constructor copies
 * each character into a byte array of intKeyLenght bytes. Encrypt and Decrypt each build a fresh
 * cipher whose block and key sizes are intKeyLenght*8 bits. Text passes through a StreamWriter or
 * StreamReader on top of a CryptoStream. Because both methods use the same key and IV, Decrypt on
 * the same instance recovers the characters that Encrypt wrote.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace renlevik
{
    /// <summary>
    /// The main encrypt/decrypt class
    /// </summary>
    public class Crypt
    {
        private string stringKey;
        private string stringInitialVector;
        private byte[] byteKey;
        private byte[] byteInitialVector;
        private byte[] byteDataByte;
        private int intKeyLenght;

        /// <summary>
        /// Initializes a new instance of the <see cref="Crypt"/> class.
        /// </summary>
        /// <param name="stringKeyValue">Key to be used.</param>
        /// <param name="stringIVValue">The string IV value.</param>
        /// <param name="intKeyLenghtValue">Length of the key.</param>
        public Crypt(string stringKeyValue, string stringIVValue, int intKeyLenghtValue)
        {
            this.stringKey = stringKeyValue;
            this.stringInitialVector = stringIVValue;
            this.intKeyLenght = intKeyLenghtValue;
            // Both arrays have intKeyLenght bytes, because Rijndael needs the IV to be as long as
            // the block. A string shorter than that leaves the remaining bytes at their default
            // value. A longer string throws IndexOutOfRangeException, and any character above 255
            // makes Convert.ToByte throw OverflowException.
            this.byteKey = new byte[intKeyLenght];
            this.byteInitialVector = new byte[intKeyLenght];
            for (int i = 0; i < stringKey.Length; i++)
            {
                byteKey[i] = Convert.ToByte(stringKey[i]);
            }
            for (int i = 0; i < stringInitialVector.Length; i++)
            {
                byteInitialVector[i] = Convert.ToByte(stringInitialVector[i]);
            }
        }
        /// <summary>
        /// Encrypts the specified char value.
        /// </summary>
        /// <param name="charValue">The char value.</param>
        /// <param name="boolIsPass">if set to <c>true</c> if plain is password.</param>
        /// <returns></returns>
        public byte[] Encrypt(char[] charValue, bool boolIsPass)
        {
            RijndaelManaged Cipher = new RijndaelManaged();
            // Rijndael accepts only 128, 192 or 256 bits here, so intKeyLenght must be 16, 24 or
            // 32. For example, 32 gives 256-bit blocks and a 256-bit key.
            Cipher.BlockSize = intKeyLenght * 8;
            Cipher.KeySize = intKeyLenght * 8;
            MemoryStream msEncryptedData = new MemoryStream();
            ICryptoTransform originalData = Cipher.CreateEncryptor(byteKey, byteInitialVector);
            CryptoStream csDataStream = new CryptoStream(msEncryptedData,originalData,CryptoStreamMode.Write);
            // The StreamWriter encodes the characters as UTF-8. Flush pushes those bytes into the
            // CryptoStream, and FlushFinalBlock then pads and encrypts the last block. Without
            // that call, the memory stream would be missing the final block.
            StreamWriter swStreamWriter = new StreamWriter(csDataStream);
            swStreamWriter.Write(charValue);
            swStreamWriter.Flush();
            csDataStream.FlushFinalBlock();
            // The ciphertext is copied out only after the final block has been written. The array
            // is also kept in byteDataByte.
            byteDataByte = new byte[msEncryptedData.Length];
            msEncryptedData.Position = 0;
            msEncryptedData.Read(byteDataByte, 0, byteDataByte.Length);
            msEncryptedData.Dispose();
            msEncryptedData = null;
            originalData.Dispose();
            originalData = null;
            csDataStream.Dispose();
            csDataStream = null;
            swStreamWriter.Dispose();
            swStreamWriter = null;
            return byteDataByte;
        }
        /// <summary>
        /// Decrypts the specified byte value.
        /// </summary>
        /// <param name="byteValue">The byte value.</param>
        /// <returns></returns>
        public char[] Decrypt(byte[] byteValue)
        {
            RijndaelManaged Cipher = new RijndaelManaged();
            Cipher.BlockSize = intKeyLenght * 8;
            Cipher.KeySize = intKeyLenght * 8;
            
            MemoryStream msEncryptedData = new MemoryStream(byteValue, false);
            ICryptoTransform originalData = Cipher.CreateDecryptor(byteKey, byteInitialVector);
            msEncryptedData.Position = 0;
            CryptoStream csDataStream = new CryptoStream(msEncryptedData, originalData, CryptoStreamMode.Read);
            // The StreamReader decodes UTF-8, which matches the writer in Encrypt. ReadToEnd
            // decrypts and removes the padding. A wrong key or IV, or truncated input, makes it
            // throw CryptographicException.
            StreamReader swStreamWriter = new StreamReader(csDataStream);
            string temp = swStreamWriter.ReadToEnd();
            char[] retChar = new char[temp.Length];

            for (int i = 0; i < temp.Length; i++)
            {
                retChar[i] = temp[i];
            }

            msEncryptedData.Dispose();
            msEncryptedData = null;
            originalData.Dispose();
            originalData = null;
            csDataStream.Dispose();
            csDataStream = null;
            swStreamWriter.Dispose();
            swStreamWriter = null;

            return retChar;
        }
    }

}
