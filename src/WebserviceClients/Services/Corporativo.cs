/*
 * Each method posts only the session id to its Corporativo service through RestClient.Chama. It
 * returns the list the server sends back: the active child business units or the system
 * parameters.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Serviços do cadastro corporativo no servidor.
    /// </summary>
    public static class Corporativo
    {
        public static List<UnidadeDeNegocioDTO> ListaUnidadesDeNegocioFilhasAtivas(string sessionId)
        {
            return RestClient.Chama<List<UnidadeDeNegocioDTO>>("Corporativo/ListaUnidadesDeNegocioFilhasAtivas", sessionId);
        }

        public static List<ParametroDeSistemaDTO> ListaParametrosDeSistema(string sessionId)
        {
            return RestClient.Chama<List<ParametroDeSistemaDTO>>("Corporativo/ListaParametrosDeSistema", sessionId);
        }
    }
}
