/*
 * Lazily loaded list of active stock items, looked up by id.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeItensDeEstoque : CacheBase
    {
        private List<ItemDeEstoqueDTO> itensAtivos;

        public List<ItemDeEstoqueDTO> ItensAtivos
        {
            // Only active items are fetched, so Consulta returns null for an inactive or unknown
            // id; Atualiza forces a reload.
            get { return itensAtivos ?? (itensAtivos = Estoque.ListaItensDeEstoqueAtivos(Login.SessionId)); }
        }

        public ItemDeEstoqueDTO Consulta(int id)
        {
            return ItensAtivos.FirstOrDefault(i => i.Id == id);
        }

        public override void Atualiza()
        {
            itensAtivos = null;
        }
    }
}
