/*
 * Lists the active stock items and the storage locations the server reports as permitted. Each
 * list comes from a call to RestClient.Chama with only the session id.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Serviços do módulo de estoque no servidor.
    /// </summary>
    public static class Estoque
    {
        public static List<ItemDeEstoqueDTO> ListaItensDeEstoqueAtivos(string sessionId)
        {
            return RestClient.Chama<List<ItemDeEstoqueDTO>>("Estoque/ListaItensDeEstoqueAtivos", sessionId);
        }

        public static List<LocalDeArmazenagemDTO> ListaLocaisDeArmazenagemPermitidos(string sessionId)
        {
            return RestClient.Chama<List<LocalDeArmazenagemDTO>>("Estoque/ListaLocaisDeArmazenagemPermitidos", sessionId);
        }
    }
}
