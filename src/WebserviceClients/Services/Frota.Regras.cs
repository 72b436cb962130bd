/*
 * Handles maintenance rules: a filtered query, reading one rule by id, saving one rule and
 * deleting several. Each call posts the session id followed by its argument to the matching Frota
 * service.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static partial class Frota
    {
        public static RegrasDeManutencaoDTO ConsultaRegrasDeManutencao(string sessionId, FiltroDasRegrasDeManutencaoDTO filtro)
        {
            return RestClient.Chama<RegrasDeManutencaoDTO>("Frota/ConsultaRegrasDeManutencao", sessionId, filtro);
        }

        public static RegraDeManutencaoDTO ConsultaRegraDeManutencao(string sessionId, int id)
        {
            return RestClient.Chama<RegraDeManutencaoDTO>("Frota/ConsultaRegraDeManutencao", sessionId, id);
        }

        public static IdentificadorDTO SalvaRegraDeManutencao(string sessionId, RegraDeManutencaoDTO regra)
        {
            return RestClient.Chama<IdentificadorDTO>("Frota/SalvaRegraDeManutencao", sessionId, regra);
        }

        /// <summary>
        /// The ids travel as one JSON array inside the argument array, so one request deletes
        /// several rules.
        /// </summary>
        public static void ExcluiRegrasDeManutencao(string sessionId, int[] ids)
        {
            RestClient.Chama<object>("Frota/ExcluiRegrasDeManutencao", sessionId, ids);
        }
    }
}
