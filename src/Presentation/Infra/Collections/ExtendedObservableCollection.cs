/*
 * Keeps every item given to AddItem in a private full list; AddItem and Search put into the
 * visible collection only items that Busca.Atende accepts for the last search text, Search
 * rebuilds the visible set from the full list, and ClearAll empties both.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Infra.Type;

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

            if (Busca.Atende(item, textoParaBusca))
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
            // The visible set is emptied first so that no item from the previous search remains
            // before the full list is filtered again.
            Clear();

            foreach (var item in todos.Where(i => Busca.Atende(i, textoParaBusca)))
            {
                Add(item);
            }
        }
    }
}
