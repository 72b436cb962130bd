/*
 * Lists fuel consumption between two dates. Json.NET serializes both dates inside the posted
 * argument array; formata does not apply here.
 */
using System;
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static partial class Frota
    {
        public static List<ConsumoDeCombustivelDTO> ListaConsumosDeCombustivel(string sessionId, DateTime dataInicial, DateTime dataFinal)
        {
            return RestClient.Chama<List<ConsumoDeCombustivelDTO>>("Frota/ListaConsumosDeCombustivel", sessionId, dataInicial, dataFinal);
        }
    }
}
