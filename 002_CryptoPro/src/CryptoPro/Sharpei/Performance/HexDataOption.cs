/*
 * Parses one command-line argument of hexadecimal digits into a byte array, allowing whitespace
 * between byte pairs.
 */
using System;
using Samples.SCall;
using CryptoPro.Sharpei.Performance.Properties;

namespace CryptoPro.Sharpei.Performance
{
    /// <summary>
    /// Параметр с данными в шестнадцатеричной записи
    /// </summary>
    public class HexDataOption : CommandLineOption
    {
        /// <summary>
        /// Stays null until a parse succeeds; a failed parse leaves the previous value.
        /// </summary>
        byte [] value_;

        public HexDataOption()
            : base()
        {
            Required = false;
            Single = true;
            ParametersQuant = 1;
            Parser = this.Parse;
        }

        /// <summary>
        /// Maps a hex digit of either case to its value 0 to 15; any other character yields false
        /// and j = -1.
        /// </summary>
        bool isxdigit(char c, out int j)
        {
            if (c >= '0' && c <= '9')
            {
                j = c-'0';
                return true;
            }
            if (c >= 'a' && c <= 'f')
            {
                j = c-'a' + 10;
                return true;
            }
            if (c >= 'A' && c <= 'F')
            {
                j = c-'A' + 10;
                return true;
            }
            j = -1;
            return false;
        }

        /// <summary>
        /// Does not move pos; the base parser advances past the single argument itself.
        /// </summary>
        public bool Parse(string[] args, ref int pos)
        {
            string src = args[pos];
            // Sized to the input length as an upper bound, since each byte needs at least two
            // characters; the result is trimmed to dstPos below.
            byte[] dest = new byte[src.Length];
            int srcPos = 0;
            int dstPos = 0;
            while (srcPos < src.Length)
            {
                // Whitespace is skipped only where a new pair would start: "0a 1F" gives {0x0A,
                // 0x1F}, but "0 a" fails because the second digit is a space.
                if (Char.IsWhiteSpace(src, srcPos))
                    srcPos++;
                else
                {
                    int hi, lo;
                    if (!isxdigit(src[srcPos], out hi))
                    {
                        Console.WriteLine(Resources.ErrHexInvalidDigit);
                        return false;
                    }
                    // An odd count of digits ends here: for "abc", "ab" becomes one byte, then 'c'
                    // is the last character and is rejected.
                    if (srcPos + 1 == src.Length)
                    {
                        Console.WriteLine(Resources.ErrHexIsOddLength);
                        return false;
                    }
                    if (!isxdigit(src[srcPos + 1], out lo))
                    {
                        Console.WriteLine(Resources.ErrHexInvalidDigit);
                        return false;
                    }

                    srcPos += 2;
                    dest[dstPos++] = (byte)((hi << 4) | lo);
                }

            }

            // An empty or whitespace-only argument gives a zero-length array, not null.
            value_ = new byte[dstPos];
            Array.Copy(dest, value_, dstPos);
            
            return true;
        }

        public byte [] Value
        {
            get { return value_; }
        }
    }
}
