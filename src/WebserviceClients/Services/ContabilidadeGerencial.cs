using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Serviços da contabilidade gerencial no servidor: plano de contas e centros de custos.
    /// </summary>
    public static partial class ContabilidadeGerencial
    {
        public static List<ContaContabilDTO> ListaContasContabeis(string sessionId)
        {
            return RestClient.Chama<List<ContaContabilDTO>>("ContabilidadeGerencial/ListaContasContabeis", sessionId);
        }

        public static List<CentroDeCustoDTO> ListaCentrosDeCustos(string sessionId)
        {
            return RestClient.Chama<List<CentroDeCustoDTO>>("ContabilidadeGerencial/ListaCentrosDeCustos", sessionId);
        }
    }
}
