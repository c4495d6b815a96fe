using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Evletec.Libs
{
    public static class Auxiliares
    {
        /// <summary>
        /// Returns valor with bit number bit set.
        /// </summary>
        public static int MarcarBits(int valor, int bit)
        {
            return valor | (1 << bit);
        }

        public static bool BitMarcado(this int valor, int bit)
        {
            return (valor & (1 << bit)) != 0;
        }

        /// <summary>
        /// Joins the bytes into an int, most significant first.
        /// </summary>
        public static int BytesToInt(byte[] bytes)
        {
            int valor = 0;
            foreach (var b in bytes)
            {
                valor = (valor << 8) | b;
            }
            return valor;
        }

        /// <summary>
        /// The integer that the text holds, spaces around it allowed, or 0 when it holds none.
        /// </summary>
        public static int ToInt(this string texto)
        {
            int valor;
            return int.TryParse(texto, out valor) ? valor : 0;
        }

        public static bool ValidaExpressao(this string texto, string expressao)
        {
            return Regex.IsMatch(texto, expressao);
        }

        /// <summary>
        /// The bytes that the text writes in hexadecimal digits, two digits a byte: "00FF" gives
        /// 0x00, 0xFF.
        /// </summary>
        public static byte[] ToBytes(this string texto)
        {
            return Enumerable.Range(0, texto.Length / 2).Select(i => Convert.ToByte(texto.Substring(i * 2, 2), 16)).ToArray();
        }
    }
}
