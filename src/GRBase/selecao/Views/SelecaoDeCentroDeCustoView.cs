/*
 * Configures the search dialog to list the session's cost centres ordered by name, with code and
 * name columns. The loader runs only when the dialog loads, and OK exposes the chosen row.
 */
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.selecao.Views
{
    /// <summary>
    /// Escolha de um centro de custos, com busca; OK devolve CentroDeCustoSelecionado.
    /// </summary>
    public class SelecaoDeCentroDeCustoView : SelecaoView<CentroDeCustoDTO>
    {
        /// <summary>
        /// The lambda defers the fetch until the dialog's Load, where a failure is shown as a
        /// message instead of thrown.
        /// </summary>
        public SelecaoDeCentroDeCustoView()
            : base("Seleção de centro de custos",
                () => ContabilidadeGerencial.ListaCentrosDeCustos(Login.SessionId).OrderBy(c => c.Nome),
                DataGridFacilities.Coluna("Id", "Código", 60),
                DataGridFacilities.Coluna("Nome", "Nome"))
        {
        }

        public CentroDeCustoDTO CentroDeCustoSelecionado => Selecionado;
    }
}
