/*
 * Reuses the mandatory checkbox list to mark a filter's options; the initial checks come from each
 * option's Selected. On OK the checked ids are written back into the same list, and on cancel the
 * list is left unchanged.
 */
using System.Windows.Forms;
using Domain.selectable;

namespace GRBase.selecao
{
    /// <summary>
    /// Marca as opções de um filtro; OK grava a marcação na própria lista.
    /// </summary>
    public class FSelecionaOpcoes : FSelecionaMultiplosItens
    {
        private readonly SelectableList opcoes;

        /// <summary>
        /// No extra ids are passed, and isObrigatorio is true, so OK needs at least one checked
        /// option.
        /// </summary>
        public FSelecionaOpcoes(SelectableList opcoes)
            : base("Filtrar", opcoes, null, true)
        {
            this.opcoes = opcoes;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Read before base.OnFormClosing while the list control still holds the checks.
                var selecionados = Selecionados;

                foreach (var opcao in opcoes)
                {
                    // Matched by Id, so every option whose id is checked ends up Selected, and all
                    // the others are cleared.
                    opcao.Selected = selecionados.Contains(opcao.Id);
                }
            }

            base.OnFormClosing(e);
        }
    }
}
