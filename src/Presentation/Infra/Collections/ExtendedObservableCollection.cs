using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Presentation.Infra.Collections
{
    /// <summary>
    /// ObservableCollection que guarda todos os itens e mostra só os que atendem à busca.
    /// </summary>
    public class ExtendedObservableCollection<T> : ObservableCollection<T>
    {
        private readonly List<T> todos = new List<T>();
        private string textoParaBusca;

        public void AddItem(T item)
        {
            todos.Add(item);

            if (atendeABusca(item))
            {
                Add(item);
            }
        }

        public void ClearAll()
        {
            todos.Clear();
            Clear();
        }

        public void Search(string texto)
        {
            textoParaBusca = texto;
            Clear();

            foreach (var item in todos.Where(atendeABusca))
            {
                Add(item);
            }
        }

        private bool atendeABusca(T item)
        {
            if (string.IsNullOrWhiteSpace(textoParaBusca))
            {
                return true;
            }

            return TypeDescriptor.GetProperties(typeof(T))
                .Cast<PropertyDescriptor>()
                .Where(p => p.PropertyType.IsValueType || p.PropertyType == typeof(string))
                .Select(p => Convert.ToString(p.GetValue(item), CultureInfo.CurrentCulture))
                .Any(v => v != null && v.IndexOf(textoParaBusca.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
