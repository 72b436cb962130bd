/*
 * Tree node for a TreeView. IsExpanded and IsSelected raise PropertyChanged, so two-way bindings
 * can drive and follow them. The other properties raise nothing, so a binding does not see later
 * changes to them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Presentation.Infra.Tree
{
    /// <summary>
    /// Nó de uma árvore exibida num TreeView: texto, nível, dados do nó, filhos, e seleção/expansão ligadas à tela.
    /// </summary>
    public class TreeItem : INotifyPropertyChanged
    {
        private bool isExpanded;
        private bool isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Nodes and Parent are set independently: setting one does not set the other, and Nodes
        /// starts null.
        /// </summary>
        public ObservableCollection<TreeItem> Nodes { get; set; }

        public TreeItem Parent { get; set; }

        public int Nivel { get; set; }

        public object Dados { get; set; }

        public string Texto { get; set; }

        public string FontSize { get; set; }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                // Setting the value it already has raises nothing, so a binding that echoes a
                // value back fires no event.
                if (isExpanded == value)
                {
                    return;
                }

                isExpanded = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value)
                {
                    return;
                }

                isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }
    }
}
