using System;
using System.Collections.Generic;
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
    }
}
