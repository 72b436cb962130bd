using System;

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
    }
}
