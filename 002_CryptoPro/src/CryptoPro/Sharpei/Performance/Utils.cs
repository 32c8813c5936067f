using System;
using System.Text;
using CryptoPro.Sharpei.Performance.Properties;

namespace CryptoPro.Sharpei.Performance
{
    /// <summary>
    /// Инфраструктура для программ выполняющих измерения производительности
    /// </summary>
    static class Utils
    {
        /// <summary>
        /// Заполняет массив байт детерминированными данными (индекс байта XOR 0xCD)
        /// </summary>
        public static void FixedFill(byte [] data)
        {
            // The pattern repeats every 256 bytes. For example, i=0 gives 0xCD, i=1 gives 0xCC,
            // and i=256 gives 0xCD again.
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(i ^ 205);
        }

        /// <summary>
        /// Вывод в консоль информации, переданной в массиве байт (аналогичная функция в CSP: cwbyte), только
        /// с изменениями вывода длин, для совместимости с csptest output.
        /// </summary>
        public static void cwbyte(string info, byte[] data)
        {
            // A header with the length is printed even for an empty array, which then prints no
            // byte lines.
            Console.WriteLine("{0}. {1}:{2}", info, Resources.UtilsOutputLength, data.Length);

            int start = 0;
            StringBuilder buffer = new StringBuilder(50);
            while (start < data.Length)
            {
                buffer.Length = 0;
                // 16 bytes per line, each written as two hex digits and a space, indented four
                // spaces. A 32-byte hash prints as two lines.
                int fragmentLength = 16;
                if (start + fragmentLength > data.Length)
                    fragmentLength = data.Length - start;
                buffer.Append("    ");
                for(int i = 0; i < fragmentLength; i++) 
                {
                    buffer.Append(String.Format("{0:X2} " , data[start + i]));              
                }
                Console.WriteLine(buffer.ToString());
                start += fragmentLength;
            }
        }
    }
}
