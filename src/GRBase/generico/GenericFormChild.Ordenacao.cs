using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infra.Type;

namespace GRBase.generico
{
    /// <summary>
    /// Ordenação da grade pela coluna clicada (as últimas linhas, os totais, ficam no fim) e aviso de
    /// propriedade alterada para os controles ligados a propriedades da própria tela.
    /// </summary>
    public partial class GenericFormChild : INotifyPropertyChanged
    {
        private string propriedadeOrdenada;
        private ListSortDirection direcaoDaOrdenacao;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Ordena pela propriedade: ascendente, ou invertida se já estava ordenada por ela.
        /// </summary>
        public void SortGrid<T>(DataGridView grid, string propertyName, int linhasFixas)
        {
            direcaoDaOrdenacao = propertyName == propriedadeOrdenada && direcaoDaOrdenacao == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;
            propriedadeOrdenada = propertyName;

            SortGrid<T>(grid, linhasFixas);
        }

        /// <summary>
        /// Reaplica a última ordenação à lista ligada à grade, mantendo as últimas linhasFixas no fim.
        /// </summary>
        public void SortGrid<T>(DataGridView grid, int linhasFixas)
        {
            var lista = grid.DataSource as ExtendedBindingList<T>;

            if (lista == null || propriedadeOrdenada == null)
            {
                return;
            }

            var fixas = lista.Skip(lista.Count - linhasFixas).ToList();

            lista.RemoveItens(fixas);
            lista.Sort(propriedadeOrdenada, direcaoDaOrdenacao);
            fixas.ForEach(lista.Add);

            foreach (DataGridViewColumn coluna in grid.Columns)
            {
                coluna.HeaderCell.SortGlyphDirection = coluna.DataPropertyName != propriedadeOrdenada
                    ? SortOrder.None
                    : direcaoDaOrdenacao == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }
    }
}
