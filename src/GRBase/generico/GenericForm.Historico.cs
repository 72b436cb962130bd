using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public void ApresentaHistoricoDeTransacoes(string tabela, int id, string descricao)
        {
            using (var view = new FHistoricoDeTransacoes(descricao, Auditoria.ListaHistoricoDeTransacoes(Login.SessionId, tabela, id)))
            {
                view.ShowDialog();
            }
        }
    }
}
