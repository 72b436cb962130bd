/*
 * Turns the lists returned by the server services into LookupItem options, with one overload per
 * source type. Each overload copies the id and chooses the text to show. It keeps the source
 * object in Data, so a chosen option leads back to it.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;

namespace Presentation.Infra.Lookup
{
    public class LookupItemsFactory
    {
        public List<LookupItem> Cria(IEnumerable<ItemDeImobilizadoProxy> itens)
        {
            // Fleet assets show their fleet code in parentheses before the description: code T12
            // and description Trator give (T12) Trator. A null or empty code leaves the
            // description alone.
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

        public List<LookupItem> Cria(IEnumerable<AnoAgricolaDTO> anos)
        {
            // Agricultural years show AnoFormatado; the overloads below show the Nome of each
            // source.
            return anos.Select(a => new LookupItem { Id = a.Id, Descricao = a.AnoFormatado, Data = a }).ToList();
        }

        public List<LookupItem> Cria(IEnumerable<LocalDeArmazenagemDTO> locais)
        {
            return locais.Select(l => new LookupItem { Id = l.Id, Descricao = l.Nome, Data = l }).ToList();
        }

        public List<LookupItem> Cria(IEnumerable<ItemDeEstoqueDTO> itens)
        {
            return itens.Select(i => new LookupItem { Id = i.Id, Descricao = i.Nome, Data = i }).ToList();
        }

        public List<LookupItem> Cria(IEnumerable<OperacaoAgricolaDTO> operacoes)
        {
            return operacoes.Select(o => new LookupItem { Id = o.Id, Descricao = o.Nome, Data = o }).ToList();
        }

        public List<LookupItem> Cria(IEnumerable<OperadorDTO> operadores)
        {
            return operadores.Select(o => new LookupItem { Id = o.Id, Descricao = o.Nome, Data = o }).ToList();
        }

        public List<LookupItem> Cria(IEnumerable<Fazenda> fazendas)
        {
            return fazendas.Select(f => new LookupItem { Id = f.Id, Descricao = f.Nome, Data = f }).ToList();
        }
    }
}
