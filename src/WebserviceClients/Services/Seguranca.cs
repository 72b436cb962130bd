/*
 * Entra posts only the user name and returns a SessaoDTO. GetPreferencia and SetPreferencia post
 * the session id and the key, and SetPreferencia adds the value to store.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class Seguranca
    {
        public static SessaoDTO Entra(string usuario)
        {
            return RestClient.Chama<SessaoDTO>("Seguranca/Entra", usuario);
        }

        public static string GetPreferencia(string sessionId, string chave)
        {
            return RestClient.Chama<string>("Seguranca/GetPreferencia", sessionId, chave);
        }

        public static void SetPreferencia(string sessionId, string chave, string valor)
        {
            RestClient.Chama<object>("Seguranca/SetPreferencia", sessionId, chave, valor);
        }
    }
}
