using System;
using System.Globalization;

namespace Infra.TypeExtension
{
    public static class MyDate
    {
        private static readonly CultureInfo cultura = CultureInfo.GetCultureInfo("pt-BR");

        /// <summary>
        /// Lê uma data digitada como dd/MM/yyyy, d/M/yy ou ddMMyyyy; em branco é DateTime.MinValue (não informada).
        /// </summary>
        public static DateTime FormatAndParse(this string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
            {
                return DateTime.MinValue;
            }

            var formatado = texto.Trim();

            if (formatado.Length == 8 && formatado.IndexOf('/') < 0)
            {
                formatado = formatado.Insert(4, "/").Insert(2, "/");
            }

            return DateTime.ParseExact(formatado, new[] { "dd/MM/yyyy", "d/M/yyyy", "d/M/yy" }, cultura, DateTimeStyles.None);
        }

        public static DateTime? ParseNull(string texto)
        {
            return string.IsNullOrWhiteSpace(texto) ? (DateTime?)null : texto.FormatAndParse();
        }
    }
}
