using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Infra.Type
{
    /// <summary>
    /// Busca de texto nas listas: um item atende quando algum valor simples dele contém o texto.
    /// </summary>
    public static class Busca
    {
        public static bool Atende(object item, string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
            {
                return true;
            }

            return TypeDescriptor.GetProperties(item)
                .Cast<PropertyDescriptor>()
                .Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string))
                .Select(p => Convert.ToString(p.GetValue(item), CultureInfo.CurrentCulture))
                .Any(v => v != null && v.IndexOf(texto.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
