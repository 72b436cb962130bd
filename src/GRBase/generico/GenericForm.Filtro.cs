/*
 * Opens the filter-options dialog over opcoes and returns true only on OK, by which point the
 * dialog has written the marking back into opcoes.
 */
using System.Windows.Forms;
using Domain.selectable;
using GRBase.selecao;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes)
        {
            using (var view = new FSelecionaOpcoes(opcoes))
            {
                return view.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
