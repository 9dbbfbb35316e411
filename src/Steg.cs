/*
 * Hides a byte array in the two lowest bits of each pixel's blue channel, so each byte spans four
 * consecutive pixels in row order from the top-left. Encrypt turns the data into Base64 text,
 * encrypts it with AES in CFB mode, prefixes its 32-byte SHA-256 hash and writes the result.
 * Decrypt reads back the given number of bytes, checks the hash, then decrypts and decodes. The
 * caller must keep the key, IV and byte count, since the image does not record them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Crypt_5 {
    public static class Steg {

        public static Bitmap Encrypt(Bitmap container, byte[] data, byte[] key, byte[] IV, out int size) {
            Bitmap bmp;

            data = Steg.EncAES(Convert.ToBase64String(data), key, IV);

            // The 32-byte hash goes first, and size counts it plus the ciphertext.
            data = new SHA256CryptoServiceProvider().ComputeHash(data).Concat(data).ToArray();
            // Bits are written to a copy, so the passed image is left unchanged.
            bmp = new Bitmap(container);
            size = data.Length;
            if(size > bmp.Height * bmp.Width / 4) throw new Exception("Объём данных слишком большой");

            for(int i = 0; i < size; i++) {
                for(int j = 0; j < 8; j += 2) {
                    // The pixel index is p = i*4 + j/2, read row by row: x = p % Width and y = p /
                    // Width. For example, width 10 with i=3 and j=4 gives p=14, which is pixel
                    // (4,1).
                    int blue = bmp.GetPixel(((i * 4) + (j >> 1)) % container.Width, ((i * 4) + (j >> 1)) / container.Width).B;
                    blue &= 0b_1111_1100;
                    // j=0 puts bits 7-6 of the byte in the first pixel and j=6 puts bits 1-0 in
                    // the fourth. For example, 0xB4 (10110100) is stored as 10, 11, 01, 00.
                    blue |= ((data[i]) >> (6 - j) & 0b_0000_0011);
                    // Red and green are kept, and alpha is forced to 255.
                    bmp.SetPixel(((i * 4) + (j >> 1)) % bmp.Width, ((i * 4) + (j >> 1)) / bmp.Width,
                                Color.FromArgb(255, bmp.GetPixel(((i * 4) + (j >> 1)) % bmp.Width, ((i * 4) + (j >> 1)) / bmp.Width).R,
                                bmp.GetPixel(((i * 4) + (j >> 1)) % bmp.Width, ((i * 4) + (j >> 1)) / bmp.Width).G,
                                blue));
                }
            }

            return bmp;
        }
        public static byte[] Decrypt(Bitmap container, byte[] key, byte[] IV, int size) {

            List<byte> result = new List<byte>();
            List<byte> hash;

            for(int i = 0; i < size; i++) {
                byte symb = 0;
                for(int j = 0; j < 8; j += 2) {
                    // Reads the same pixel order as Encrypt and shifts each pair back into place,
                    // most significant pair first.
                    byte bits = container.GetPixel(((i * 4) + (j >> 1)) % container.Width, ((i * 4) + (j >> 1)) / container.Width).B;
                    bits &= 0b_0000_0011;
                    bits <<= 6-j;
                    symb |= bits;
                }
                result.Add(symb);
            }

            // The first 32 bytes are the stored hash, and the rest is ciphertext that must hash to
            // it.
            hash = result.Take(32).ToList();
            for(int i = 0; i < 32; i++) {
                result.RemoveAt(0);
            }

            if(!new SHA256CryptoServiceProvider().ComputeHash(result.ToArray()).SequenceEqual(hash.ToArray())) {
                throw new Exception("Нарушена целостность данных");
            }
            // Shown only when the hash matches, before decryption runs.
            MessageBox.Show("Целостность данных подтверждена", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return Convert.FromBase64String(Steg.DecAES(result.ToArray(), key, IV));
        }
        /// <summary>
        /// Encrypts the text as UTF-8 bytes with the given key and IV. Empty input throws
        /// ArgumentNullException, the same as null.
        /// </summary>
        public static byte[] EncAES(string intext, byte[] key, byte[] IV) {

            byte[] returns;

            if(intext == null || intext.Length == 0)
                throw new ArgumentNullException("intext");

            if(key == null || key.Length == 0)
                throw new ArgumentNullException("key");
            if(IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");

            using(AesCryptoServiceProvider aes = new AesCryptoServiceProvider()) {
                aes.Mode = CipherMode.CFB;
                aes.Key = key;
                aes.IV = IV;
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using(MemoryStream memoryStream = new MemoryStream()) {
                    using(CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write)) {
                        using(StreamWriter streamWriter = new StreamWriter(cryptoStream)) {
                            streamWriter.Write(intext);
                        }
                        // Read only after the writer is disposed, which closes the crypto stream
                        // and writes its final block.
                        returns = memoryStream.ToArray();
                    }
                }
            }

            return returns;
        }
        /// <summary>
        /// Reverses EncAES. Any exception while reading is rethrown as one generic decryption
        /// error.
        /// </summary>
        public static string DecAES(byte[] intext, byte[] key, byte[] IV) {

            string plaintext = null;

            if(intext == null || intext.Length == 0)
                throw new ArgumentNullException("intext");

            if(key == null || key.Length == 0)
                throw new ArgumentNullException("key");
            if(IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");

            using(AesCryptoServiceProvider aes = new AesCryptoServiceProvider()) {
                aes.Mode = CipherMode.CFB;
                aes.Key = key;
                aes.IV = IV;

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using(MemoryStream memoryStream = new MemoryStream(intext)) {
                    using(CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read)) {
                        using(StreamReader streamReader = new StreamReader(cryptoStream)) {
                            try {
                                plaintext = streamReader.ReadToEnd();
                            } catch(Exception) {
                                throw new Exception("Ошибка дешифрования");
                            }
                        }
                    }
                }
            }

            return plaintext;
        }
    }
}
