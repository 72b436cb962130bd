using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using DataTransfer.Proxy;

namespace Presentation.Infra.Lookup
{
    public class LookupItemsFactory
    {
        public List<LookupItem> Cria(IEnumerable<ItemDeImobilizadoProxy> itens)
        {
            return itens
                .Select(i => new LookupItem
                {
                    Id = i.Id,
                    Descricao = string.IsNullOrEmpty(i.CodigoDeFrota) ? i.Descricao : $"({i.CodigoDeFrota}) {i.Descricao}",
                    Data = i
                })
                .ToList();
        }

        public List<LookupItem> Cria(IEnumerable<TipoDeManutencaoDTO> tipos)
        {
            return tipos
                .Select(t => new LookupItem { Id = t.Id, Descricao = t.Descricao, Data = t })
                .ToList();
        }
    }
}
