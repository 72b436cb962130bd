/*
 * Maintenance schedule rows that carry only ids, plus one entry for each asset, category,
 * maintenance type and business unit they refer to. Denormaliza fills each row's names and
 * descriptions from those lists. It also copies the asset's current meter reading, so it sits
 * beside the planned and performed dates, hours and km. IdRegra and IdUnidadeDeNegocio are
 * nullable, so a row may have no rule and no business unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.Proxy;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Agenda de manutenções como o servidor a devolve: os itens só com os ids, e uma vez cada bem, categoria,
    /// tipo de manutenção e unidade de negócio a que se referem; Denormaliza põe nomes, descrições e a leitura atual nos itens.
    /// </summary>
    public class AgendaDeManutencoesDTO
    {
        public class Item
        {
            public int Id { get; set; }
            public DateTime TimeStamp { get; set; }
            public int? IdRegra { get; set; }
            public int IdItemDeImobilizado { get; set; }
            public string CodigoDeFrota { get; set; }
            public string DescricaoDoItemDeImobilizado { get; set; }
            public decimal? HorimetroOdometroAtual { get; set; }
            public int IdCategoriaDeImobilizado { get; set; }
            public string NomeDaCategoriaDeImobilizado { get; set; }
            public int? IdUnidadeDeNegocio { get; set; }
            public string NomeDaUnidadeDeNegocio { get; set; }
            public int IdTipoDeManutencao { get; set; }
            public string DescricaoDoTipoDeManutencao { get; set; }
            public string TipoDeCiclo { get; set; }
            public DateTime? DataPrevista { get; set; }
            public decimal? HorimetroPrevisto { get; set; }
            public decimal? KmPrevisto { get; set; }
            public DateTime? DataRealizada { get; set; }
            public decimal? HorimetroRealizado { get; set; }
            public decimal? KmRealizado { get; set; }
        }

        public List<Item> Itens { get; set; } = new List<Item>();
        public List<ItemDeImobilizadoProxy> ItensDeImobilizado { get; set; } = new List<ItemDeImobilizadoProxy>();
        public List<CategoriaDeImobilizadoDTO> Categorias { get; set; } = new List<CategoriaDeImobilizadoDTO>();
        public List<TipoDeManutencaoDTO> TiposDeManutencao { get; set; } = new List<TipoDeManutencaoDTO>();
        public List<UnidadeDeNegocioDTO> UnidadesDeNegocio { get; set; } = new List<UnidadeDeNegocioDTO>();

        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                // Every display field is assigned on each pass, and any missing lookup sets it to
                // null. Running Denormaliza again after ids change therefore leaves no stale
                // names.
                var bem = ItensDeImobilizado.FirstOrDefault(i => i.Id == item.IdItemDeImobilizado);
                item.CodigoDeFrota = bem?.CodigoDeFrota;
                item.DescricaoDoItemDeImobilizado = bem?.Descricao;
                item.HorimetroOdometroAtual = bem?.HorimetroOdometroAtual;
                // Each lookup takes the first match, so a later entry with a duplicate id is never
                // used.
                item.NomeDaCategoriaDeImobilizado = Categorias.FirstOrDefault(c => c.Id == item.IdCategoriaDeImobilizado)?.Nome;
                // When IdUnidadeDeNegocio is null, it equals no unit's Id, so
                // NomeDaUnidadeDeNegocio becomes null.
                item.NomeDaUnidadeDeNegocio = UnidadesDeNegocio.FirstOrDefault(u => u.Id == item.IdUnidadeDeNegocio)?.Nome;
                item.DescricaoDoTipoDeManutencao = TiposDeManutencao.FirstOrDefault(t => t.Id == item.IdTipoDeManutencao)?.Descricao;
            }
        }
    }
}
