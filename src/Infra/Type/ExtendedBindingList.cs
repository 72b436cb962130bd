using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infra.Type
{
    /// <summary>
    /// BindingList que guarda todos os itens e mostra só os que atendem à busca, e que sabe ordenar por propriedade.
    /// </summary>
    public class ExtendedBindingList<T> : BindingList<T>
    {
        private List<T> todos = new List<T>();
        private string textoParaBusca;
        private string propriedadeOrdenada;
        private ListSortDirection direcao;
        private int linhasFixasNoFim;

        public int LastIndex => Count - 1;

        public ExtendedBindingList()
        {
        }

        public ExtendedBindingList(IEnumerable<T> itens)
        {
            Replace(itens);
        }

        public void AddItem(T item)
        {
            if (linhasFixasNoFim > 0)
            {
                todos.Add(item);
                recarrega();
            }
            else if (Busca.Atende(item, textoParaBusca))
            {
                Add(item);
            }
            else
            {
                todos.Add(item);
            }
        }

        public void ClearAll()
        {
            todos.Clear();
            Clear();
        }

        public void Replace(IEnumerable<T> itens)
        {
            todos = itens.ToList();
            recarrega();
        }

        public void RemoveItens(IEnumerable<T> itens)
        {
            foreach (var item in itens.ToList())
            {
                Remove(item);
            }
        }

        public void Search(string texto)
        {
            textoParaBusca = texto;
            recarrega();
        }

        /// <summary>
        /// Busca que mantém sempre visíveis, no fim, as últimas linhas (um sumário, por exemplo).
        /// </summary>
        public void Search(string texto, int linhasFixasNoFim)
        {
            this.linhasFixasNoFim = linhasFixasNoFim;
            Search(texto);
        }

        public void InsertNewItem(int indice, T item)
        {
            InsertItem(indice, item);
        }

        public void Sort(string nomeDaPropriedade)
        {
            // The same property already sorted ascending turns descending. Every other case,
            // including the first sort, is ascending.
            var novaDirecao = nomeDaPropriedade == propriedadeOrdenada && direcao == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;

            Sort(nomeDaPropriedade, novaDirecao);
        }

        public void Sort(string nomeDaPropriedade, ListSortDirection direcao)
        {
            var propriedade = TypeDescriptor.GetProperties(typeof(T)).Find(nomeDaPropriedade, false);

            if (propriedade == null)
            {
                return;
            }

            propriedadeOrdenada = nomeDaPropriedade;
            this.direcao = direcao;

            todos = direcao == ListSortDirection.Ascending
                ? todos.OrderBy(i => propriedade.GetValue(i), Comparer<object>.Default).ToList()
                : todos.OrderByDescending(i => propriedade.GetValue(i), Comparer<object>.Default).ToList();

            recarrega();
        }

        protected override void InsertItem(int index, T item)
        {
            var posicao = index < Count ? todos.IndexOf(this[index]) : -1;
            todos.Insert(posicao < 0 ? todos.Count : posicao, item);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            todos.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            todos.RemoveAll(i => Items.Contains(i));
            base.ClearItems();
        }

        private void recarrega()
        {
            var raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;

            Items.Clear();

            var fixas = Math.Min(linhasFixasNoFim, todos.Count);

            // The first Count minus fixas items are filtered and the last fixas are appended as
            // they are. Example: 10 items with one fixed row filter the first 9 and always show
            // the tenth.
            foreach (var item in todos.Take(todos.Count - fixas).Where(i => Busca.Atende(i, textoParaBusca)).Concat(todos.Skip(todos.Count - fixas)))
            {
                Items.Add(item);
            }

            RaiseListChangedEvents = raise;

            if (raise)
            {
                ResetBindings();
            }
        }
    }
}
