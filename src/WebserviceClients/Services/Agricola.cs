/*
 * Each method posts only the session id through RestClient.Chama to the matching Agricola service
 * and returns the list the server sends back: agricultural years, agricultural operations or
 * farms. Nothing is cached, so every call is a new request.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using Domain.entity;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Serviços do módulo agrícola no servidor: anos agrícolas, operações agrícolas e fazendas.
    /// </summary>
    public static class Agricola
    {
        public static List<AnoAgricolaDTO> ListaAnosAgricolas(string sessionId)
        {
            return RestClient.Chama<List<AnoAgricolaDTO>>("Agricola/ListaAnosAgricolas", sessionId);
        }

        public static List<OperacaoAgricolaDTO> ListaOperacoesAgricolas(string sessionId)
        {
            return RestClient.Chama<List<OperacaoAgricolaDTO>>("Agricola/ListaOperacoesAgricolas", sessionId);
        }

        public static List<Fazenda> ListaFazendas(string sessionId)
        {
            return RestClient.Chama<List<Fazenda>>("Agricola/ListaFazendas", sessionId);
        }
    }
}
