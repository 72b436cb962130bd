/*
 * Filter for the maintenance schedule. Each criterion is a flag saying whether to apply it, plus
 * its values: category, maintenance type and business unit ids, a realization period, and
 * situation names. Clona builds a new filter and fills it through Copia, so both share one copying
 * path. A field added to the class is lost in clones unless Copia copies it too.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDaAgendaDeManutencoesDTO
    {
        public bool IsFiltrarCategorias { get; set; }
        public List<int> IdsCategorias { get; set; }
        public bool IsFiltrarTiposDeManutencao { get; set; }
        public List<int> IdsTiposDeManutencao { get; set; }
        public bool IsFiltrarUnidadesDeNegocio { get; set; }
        public List<int> IdsUnidadesDeNegocio { get; set; }
        public bool IsFiltrarPeriodoRealizacao { get; set; }
        public BasicPeriodoDTO PeriodoRealizacao { get; set; }
        public bool IsFiltrarSituacoes { get; set; }
        public List<string> Situacoes { get; set; }

        /// <summary>
        /// Both read Situacoes alone, not IsFiltrarSituacoes. A null list gives false, and matching
        /// is exact and case-sensitive, so "realizada" does not count.
        /// </summary>
        public bool IsIncluirRealizadas => Situacoes != null && Situacoes.Contains("Realizada");
        public bool IsIncluirARealizar => Situacoes != null && Situacoes.Contains("A Realizar");

        public FiltroDaAgendaDeManutencoesDTO Clona()
        {
            var clone = new FiltroDaAgendaDeManutencoesDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Copia o conteúdo das listas e do período, não as instâncias: mexer nas do destino não mexe nas da origem.
        /// </summary>
        public static void Copia(FiltroDaAgendaDeManutencoesDTO origem, FiltroDaAgendaDeManutencoesDTO destino)
        {
            destino.IsFiltrarCategorias = origem.IsFiltrarCategorias;
            // A null source list becomes an empty one, so after a copy the destination lists are
            // not null.
            destino.IdsCategorias = new List<int>(origem.IdsCategorias ?? new List<int>());
            destino.IsFiltrarTiposDeManutencao = origem.IsFiltrarTiposDeManutencao;
            destino.IdsTiposDeManutencao = new List<int>(origem.IdsTiposDeManutencao ?? new List<int>());
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            destino.IdsUnidadesDeNegocio = new List<int>(origem.IdsUnidadesDeNegocio ?? new List<int>());
            destino.IsFiltrarPeriodoRealizacao = origem.IsFiltrarPeriodoRealizacao;
            // A null source period is replaced by the Clone of a new BasicPeriodoDTO.
            destino.PeriodoRealizacao = (origem.PeriodoRealizacao ?? new BasicPeriodoDTO()).Clone();
            destino.IsFiltrarSituacoes = origem.IsFiltrarSituacoes;
            destino.Situacoes = new List<string>(origem.Situacoes ?? new List<string>());
        }
    }
}
