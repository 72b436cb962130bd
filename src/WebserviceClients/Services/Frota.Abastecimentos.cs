/*
 * Lists the operators by posting only the session id to the Frota/ListaOperadores service.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static partial class Frota
    {
        public static List<OperadorDTO> ListaOperadores(string sessionId)
        {
            return RestClient.Chama<List<OperadorDTO>>("Frota/ListaOperadores", sessionId);
        }
    }
}
