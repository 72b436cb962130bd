/*
 * Fetches the change history of one record, named by table and id, by posting the session id,
 * table and id in that order.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class Auditoria
    {
        public static List<HistoricoDeTransacaoDTO> ListaHistoricoDeTransacoes(string sessionId, string tabela, int id)
        {
            return RestClient.Chama<List<HistoricoDeTransacaoDTO>>("Auditoria/ListaHistoricoDeTransacoes", sessionId, tabela, id);
        }
    }
}
