/*
 * Lists asset categories and asset items by posting only the session id through RestClient.Chama.
 * The items come back as ItemDeImobilizadoProxy, which LookupItemsFactory turns into options
 * showing the fleet code.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Serviços do módulo de imobilizado no servidor.
    /// </summary>
    public static class Imobilizado
    {
        public static List<CategoriaDeImobilizadoDTO> ListaCategoriasDeImobilizadoDTO(string sessionId)
        {
            return RestClient.Chama<List<CategoriaDeImobilizadoDTO>>("Imobilizado/ListaCategoriasDeImobilizadoDTO", sessionId);
        }

        public static List<ItemDeImobilizadoProxy> ListaItensDeImobilizado(string sessionId)
        {
            return RestClient.Chama<List<ItemDeImobilizadoProxy>>("Imobilizado/ListaItensDeImobilizado", sessionId);
        }
    }
}
