/*
 * Fetches the accounting entry of one fuel supply by posting the session id and the supply's id to
 * the server.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static partial class ContabilidadeGerencial
    {
        public static LancamentoContabilDTO ConsultaLancamentoContabilDeAbastecimentoDeCombustivel(string sessionId, int idAbastecimento)
        {
            return RestClient.Chama<LancamentoContabilDTO>("ContabilidadeGerencial/ConsultaLancamentoContabilDeAbastecimentoDeCombustivel", sessionId, idAbastecimento);
        }
    }
}
