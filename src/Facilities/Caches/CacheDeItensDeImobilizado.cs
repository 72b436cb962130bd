/*
 * Lazily loaded list of all asset items, including inactive ones, exposing the active ones and
 * lookup by id.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.Proxy;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeItensDeImobilizado : CacheBase
    {
        private List<ItemDeImobilizadoProxy> itens;

        private List<ItemDeImobilizadoProxy> Itens
        {
            get { return itens ?? (itens = Imobilizado.ListaItensDeImobilizado(Login.SessionId)); }
        }

        public List<ItemDeImobilizadoProxy> ItensAtivos
        {
            get { return Itens.Where(i => i.IsAtivo).ToList(); }
        }

        public ItemDeImobilizadoProxy Consulta(int? id)
        {
            // Id is int, so a null id matches nothing and returns null; inactive items are found
            // too.
            return Itens.FirstOrDefault(i => i.Id == id);
        }

        public override void Atualiza()
        {
            itens = null;
        }
    }
}
