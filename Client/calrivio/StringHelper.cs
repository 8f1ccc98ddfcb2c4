/*
 * Reversibly scrambles strings: UTF-8 bytes are XORed with a repeating key and returned as Base64
 * text. XOR with the same key restores the input, so Decrypt reuses the same byte routine after
 * Base64 decoding. Decrypt also remembers every result by input string in a static dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace calrivio
{
    public class StringHelper
    {
        static Dictionary<string, string> dic_Decrypt = new Dictionary<string, string>();

        /// <summary>
        /// XORs in place and cycles the key index; with 3 source bytes and a 2-byte key, the key
        /// bytes used are 0, 1, 0. A zero-length key with non-empty input throws on the first
        /// index, and both callers' catch blocks then return the input unchanged.
        /// </summary>
        static void EncryptBytess(ref byte[] src_bytes, byte[] psw_bytes)
        {
            int src_len = src_bytes.Length;
            int psw_len = psw_bytes.Length;

            int i = 0;
            for (int j = 0; j < src_len; j++)
            {
                src_bytes[j] = (byte)(src_bytes[j] ^ psw_bytes[i++]);
                if (i >= psw_len)
                    i = 0;
            }


        }

        public static string Encrypt(string str, string psw)
        {
            string str_rtn;
            try
            {
                byte[] src_bytes = Encoding.UTF8.GetBytes(str);

                byte[] psw_bytes = Encoding.UTF8.GetBytes(psw);


                EncryptBytess(ref src_bytes, psw_bytes);


                //加密后指针
                str_rtn = Convert.ToBase64String(src_bytes);

            }
            catch
            {
                // Any failure, such as a null input, yields the input itself instead of an
                // exception.
                str_rtn = str;
            }
            return str_rtn;
        }

        public static string Decrypt(string str, string psw)
        {
            string str_rtn;

            if (dic_Decrypt.TryGetValue(str, out str_rtn))
                return str_rtn;

            try
            {
                byte[] src_bytes = Convert.FromBase64String(str);

                byte[] psw_bytes = Encoding.UTF8.GetBytes(psw);

                EncryptBytess(ref src_bytes, psw_bytes);


                //加密后指针
                str_rtn = Encoding.UTF8.GetString(src_bytes);

            }
            catch
            {
                // Text that is not valid Base64 lands here and is returned as it was given.
                str_rtn = str;
            }

            // Failed inputs are cached too, so a repeated bad string returns the same text without
            // being decoded again.
            dic_Decrypt[str] = str_rtn;

            return str_rtn;


        }


    }
}
