/*
 * Handles maintenance types: it lists them, reads one by id, saves one and deletes one. Each is a
 * single POST through RestClient.Chama with the session id first.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Serviços do módulo de frota no servidor; cada área do módulo fica num arquivo (Frota.*.cs).
    /// </summary>
    public static partial class Frota
    {
        public static List<TipoDeManutencaoDTO> ListaTiposDeManutencoes(string sessionId)
        {
            return RestClient.Chama<List<TipoDeManutencaoDTO>>("Frota/ListaTiposDeManutencoes", sessionId);
        }

        public static TipoDeManutencaoDTO ConsultaTipoDeManutencao(string sessionId, int id)
        {
            return RestClient.Chama<TipoDeManutencaoDTO>("Frota/ConsultaTipoDeManutencao", sessionId, id);
        }

        public static IdentificadorDTO SalvaTipoDeManutencao(string sessionId, TipoDeManutencaoDTO tipo)
        {
            return RestClient.Chama<IdentificadorDTO>("Frota/SalvaTipoDeManutencao", sessionId, tipo);
        }

        public static void ExcluiTipoDeManutencao(string sessionId, int id)
        {
            // Deletes one type by its id, where the rule and schedule deletions take an array of
            // ids. The reply is dropped, and an error response still throws.
            RestClient.Chama<object>("Frota/ExcluiTipoDeManutencao", sessionId, id);
        }
    }
}
