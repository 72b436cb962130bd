/*
 * Shows a checkbox list, pre-checking items already Selected or listed in selecionados, and
 * returns the checked ids on OK or null on cancel; with isObrigatorio, OK needs at least one
 * check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Domain.selectable;
using GRBase.selecao;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public List<int> SelecionaMultiplosItens(string titulo, ExtendedSelectableList itens, List<int> selecionados, bool isObrigatorio)
        {
            using (var dialogo = new FSelecionaMultiplosItens(titulo, itens, selecionados, isObrigatorio))
            {
                return dialogo.ShowDialog() == DialogResult.OK ? dialogo.Selecionados : null;
            }
        }
    }
}
