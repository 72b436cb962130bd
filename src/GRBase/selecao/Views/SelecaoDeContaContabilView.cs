/*
 * Configures the search dialog to list the session's accounts ordered by classification, with
 * classification, code and name columns. Inactive accounts are dropped unless
 * isMostrarContasInativas is set, and the loader runs only when the dialog loads.
 */
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.selecao.Views
{
    /// <summary>
    /// Escolha de uma conta contábil do plano de contas, com busca; OK devolve ContaSelecionada.
    /// </summary>
    public class SelecaoDeContaContabilView : SelecaoView<ContaContabilDTO>
    {
        /// <summary>
        /// The flag is captured by the lambda; with it false, only accounts whose IsAtiva is true
        /// are listed.
        /// </summary>
        public SelecaoDeContaContabilView(bool isMostrarContasInativas)
            : base("Seleção de conta contábil",
                () => ContabilidadeGerencial.ListaContasContabeis(Login.SessionId)
                    .Where(c => isMostrarContasInativas || c.IsAtiva)
                    .OrderBy(c => c.Classificacao),
                DataGridFacilities.Coluna("Classificacao", "Classificação", 110),
                DataGridFacilities.Coluna("CodigoReduzido", "Código", 60),
                DataGridFacilities.Coluna("Nome", "Nome"))
        {
        }

        public ContaContabilDTO ContaSelecionada => Selecionado;
    }
}
