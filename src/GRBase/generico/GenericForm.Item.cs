/*
 * Shows a single-choice list and returns the chosen item on OK, or null otherwise; OK with no item
 * selected also yields null.
 */
using System.Windows.Forms;
using Domain.selectable;
using GRBase.selecao;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public SelectableItem SelecionaItem(string titulo, ExtendedSelectableList itens)
        {
            using (var dialogo = new FSelecionaItem(titulo, itens))
            {
                return dialogo.ShowDialog() == DialogResult.OK ? dialogo.Selecionado : null;
            }
        }
    }
}
