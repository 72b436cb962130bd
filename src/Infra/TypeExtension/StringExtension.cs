using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Infra.TypeExtension
{
    public static class StringExtension
    {
        /// <summary>
        /// O texto sem espaços nas pontas e com cada sequência de espaços reduzida a um.
        /// </summary>
        public static string Fmt(this string texto)
        {
            return Regex.Replace(texto ?? string.Empty, @"\s+", " ").Trim();
        }

        public static string FromList(this IEnumerable<string> textos, string separador)
        {
            return string.Join(separador, textos);
        }
    }
}
