/*
 * Fetches a record's transaction history by table and id, then shows it in a modal grid of date,
 * user and transaction.
 */
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public void ApresentaHistoricoDeTransacoes(string tabela, int id, string descricao)
        {
            // The history is loaded before the dialog exists, so an exception from the fetch
            // reaches the caller and no window opens.
            var transacoes = Auditoria.ListaHistoricoDeTransacoes(Login.SessionId, tabela, id);

            // The date column shows the time down to seconds.
            using (var view = new FConsultaEmGrade("Histórico de transações - " + descricao, transacoes,
                DataGridFacilities.Coluna("Data", "Data", 130, "dd/MM/yyyy HH:mm:ss"),
                DataGridFacilities.Coluna("Usuario", "Usuário", 150),
                DataGridFacilities.Coluna("Descricao", "Transação")))
            {
                view.ShowDialog();
            }
        }
    }
}
