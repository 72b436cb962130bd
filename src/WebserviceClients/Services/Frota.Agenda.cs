/*
 * Handles scheduled maintenance: it queries the schedule through a filter DTO and reads, saves and
 * deletes scheduled maintenances. Each call posts [sessionId, argument] to its Frota service.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static partial class Frota
    {
        public static AgendaDeManutencoesDTO ConsultaAgenda(string sessionId, FiltroDaAgendaDeManutencoesDTO filtro)
        {
            return RestClient.Chama<AgendaDeManutencoesDTO>("Frota/ConsultaAgenda", sessionId, filtro);
        }

        public static ManutencaoAgendadaDTO ConsultaManutencaoAgendada(string sessionId, int id)
        {
            return RestClient.Chama<ManutencaoAgendadaDTO>("Frota/ConsultaManutencaoAgendada", sessionId, id);
        }

        public static IdentificadorDTO SalvaManutencaoAgendada(string sessionId, ManutencaoAgendadaDTO manutencaoAgendada)
        {
            return RestClient.Chama<IdentificadorDTO>("Frota/SalvaManutencaoAgendada", sessionId, manutencaoAgendada);
        }

        /// <summary>
        /// Chama&lt;object&gt; only sends the request: the reply is deserialized and dropped, and
        /// an error response still throws.
        /// </summary>
        public static void ExcluiManutencoesAgendadas(string sessionId, int[] ids)
        {
            RestClient.Chama<object>("Frota/ExcluiManutencoesAgendadas", sessionId, ids);
        }
    }
}
