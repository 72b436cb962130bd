using System;
using System.Collections.Generic;
using DataTransfer.DTO;
using Domain.selectable;

namespace GRBase.generico
{
    public interface IView
    {
        void showWaitCursor();

        void showDefaultCursor();

        void showMessage(Exception ex);

        bool Confirma(string mensagem);

        void Fecha(bool ok);

        void ApresentaHistoricoDeTransacoes(string tabela, int id, string descricao);

        /// <summary>
        /// Lista de marcar: devolve os ids marcados, ou null se o usuário cancelar.
        /// </summary>
        List<int> SelecionaMultiplosItens(string titulo, ExtendedSelectableList itens, List<int> selecionados, bool isObrigatorio);

        bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes);

        /// <summary>
        /// Escolha de um item da lista: devolve o escolhido, ou null se o usuário cancelar.
        /// </summary>
        SelectableItem SelecionaItem(string titulo, ExtendedSelectableList itens);

        /// <summary>
        /// Edita as datas do período; false se o usuário cancelar.
        /// </summary>
        bool EditaPeriodo(BasicPeriodoDTO periodo);

        void ConsultaDocumentosVinculados(string titulo, string tipo, int id);

        /// <summary>
        /// Escolha de uma conta do plano de contas; null se o usuário cancelar.
        /// </summary>
        ContaContabilDTO SelecionaContaContabil(bool isMostrarContasInativas);

        /// <summary>
        /// Escolha de um centro de custos; null se o usuário cancelar.
        /// </summary>
        CentroDeCustoDTO SelecionaCentroDeCusto();

        void ApresentaLancamentoContabil(LancamentoContabilDTO lancamento);
    }
}
