/*
 * Turns text into Base64 TripleDES ciphertext under a password and back, and computes lowercase
 * hex MD5 digests of strings and files. Both cipher methods build key and IV the same way: the
 * password's MD5 hex string, taken as 32 ASCII bytes, is folded by ResizeBytesArray to the key and
 * IV lengths the provider reports. Decryption therefore needs the same password that was used to
 * encrypt. All methods are static and share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace TelteLix.KanniBackup.Util
{
    /// <summary>
    /// セキュリティに関するユーティリティクラスです。
    /// </summary>
    public class Security
    {
        #region Encrypt/Decrypt
        /// <summary>
        /// 設定ファイルの暗号化を行います。
        /// </summary>
        /// <param name="text">対象の文字列</param>
        /// <param name="password">暗号化用のパスワード</param>
        /// <returns>暗号化された文字列</returns>
        public static string TDESEncryptString(string text, string password)
        {
            //暗号化する文字列をバイト配列に変換
            byte[] stringBytes = Encoding.UTF8.GetBytes(text);
            //key生成用のバイト配列
            byte[] keyBytes = Encoding.ASCII.GetBytes(getMD5String(password));

            //TripleDESのインスタンスを作成
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            //鍵と初期値を作成
            des.Key = ResizeBytesArray(keyBytes, des.Key.Length);
            // With the provider's default 24-byte key and 8-byte IV, the key keeps bytes 0 to 23
            // with bytes 24 to 31 XORed into its first 8, and the IV XORs all four 8-byte runs
            // together.
            des.IV = ResizeBytesArray(keyBytes, des.IV.Length);

            //TripleDesでの暗号化
            MemoryStream encStream = new MemoryStream();
            ICryptoTransform encryptor = des.CreateEncryptor();
            CryptoStream encCryptoStream = new CryptoStream(encStream, encryptor, CryptoStreamMode.Write);
            encCryptoStream.Write(stringBytes, 0, stringBytes.Length);
            // FlushFinalBlock pads and writes the last block, and it must come before ToArray or
            // the final bytes are missing; even empty text yields one 8-byte block, which Base64
            // turns into 12 characters.
            encCryptoStream.FlushFinalBlock();

            //暗号化されたバイト配列取得
            byte[] encBytes = encStream.ToArray();

            //ストリームを閉じる
            encCryptoStream.Close();
            encStream.Close();

            //暗号化された文字列を返す
            return Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// 暗号化された文字列を復号化します。
        /// </summary>
        /// <param name="text">暗号化された文字列</param>
        /// <param name="password">暗号化用のパスワード</param>
        /// <returns>復号化した文字列</returns>
        public static string TDESDecryptString(string text, string password)
        {
            //暗号化された文字列をバイト配列に戻す
            byte[] binaryData = Convert.FromBase64String(text);
            //key生成用のバイト配列
            byte[] keyBytes = Encoding.ASCII.GetBytes(getMD5String(password));

            //3DESのインスタンスを作成
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            //鍵と初期値を作成
            des.Key = ResizeBytesArray(keyBytes, des.Key.Length);
            // Key and IV must be derived exactly as in TDESEncryptString, or text encrypted
            // earlier can no longer be read.
            des.IV = ResizeBytesArray(keyBytes, des.IV.Length);

            //3DESでの復号化
            MemoryStream decStream = new MemoryStream(binaryData);
            ICryptoTransform decryptor = des.CreateDecryptor();
            CryptoStream decCryptoStream = new CryptoStream(decStream, decryptor, CryptoStreamMode.Read);
            StreamReader decReader = new StreamReader(decCryptoStream, Encoding.UTF8);

            // ReadToEnd drives the whole decryption and decodes the result as UTF-8 to match the
            // encrypting side; a wrong password usually surfaces here as a CryptographicException
            // from the padding check.
            string result = decReader.ReadToEnd();

            // ストリームを閉じる
            decReader.Close();
            decCryptoStream.Close();
            decStream.Close();

            return result;
        }
        #endregion

        #region MD5
        /// <summary> 
        /// 文字列をMD5でハッシュし16進数で返します。 
        /// </summary> 
        /// <param name="text">対象の文字列</param> 
        /// <returns>MD5でハッシュされた文字列</returns>
        public static string getMD5String(string text)
        {
            // 文字列をASCIIのバイト配列に変換する  
            byte[] stringBytes = System.Text.Encoding.ASCII.GetBytes(text);

            // バイト配列のハッシュ値を計算する  
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Encoding.ASCII turned any non-ASCII character into '?' before this hash, so such
            // characters hash as question marks.
            byte[] md5h = md5.ComputeHash(stringBytes);

            // バイト配列を16進数の文字列に変換して返す  
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (byte b in md5h)
            {
                // x2 gives two lowercase hex digits per byte, so the 16-byte digest becomes a
                // 32-character string.
                result.Append(b.ToString("x2"));
            }

            return result.ToString();
        }

        /// <summary>
        /// Hashes the file as a stream rather than reading it into memory, and returns the same
        /// 32-character lowercase hex form as the string overload.
        /// </summary>
        public static string getMD5String(FileInfo fileInfo)
        {
            FileStream st = null;
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            StringBuilder result = new StringBuilder();
            try
            {
                // 対象ファイルを開く
                st = fileInfo.OpenRead();

                // ファイルのハッシュ値を計算する  
                byte[] md5h = md5.ComputeHash(st);

                // バイト配列を16進数の文字列に変換して返す  

                foreach (byte b in md5h)
                {
                    result.Append(b.ToString("x2"));
                }
            }
            finally
            {
                // The finally block closes the file even when hashing throws, and st is still null
                // if OpenRead itself failed, which this check covers.
                if (st != null)
                {
                    st.Close();
                }
            }
            return result.ToString();
        }
        #endregion

        /// <summary>
        /// バイト配列をリサイズする
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="newSize">新しい配列のサイズ</param>
        /// <returns>リサイズされたバイト配列</returns>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            byte[] newBytes = new byte[newSize];

            // An input no longer than newSize is copied to the front, and the remaining slots stay
            // zero because new arrays start zeroed.
            if (bytes.Length <= newSize)
            {
                //リサイズ後の方が大きい場合は0を詰める
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                //小さくする場合は指定したバイト数分取る、はみ出した分はXORする
                int offset = 0;
                // A longer input wraps around, with byte i XORed into slot i mod newSize; for 32
                // bytes and size 8, slot 0 becomes b0^b8^b16^b24.
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[offset++] ^= bytes[i];

                    if (offset >= newBytes.Length)
                    {
                        offset = 0;
                    }
                }
            }

            return newBytes;
        }
    }
}
