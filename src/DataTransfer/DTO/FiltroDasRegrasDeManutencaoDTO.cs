/*
 * Filter for maintenance rules by category, maintenance type and business unit, each with a flag
 * saying whether to apply it and a list of ids. Clona returns a copy made by Copia.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDasRegrasDeManutencaoDTO
    {
        public bool IsFiltrarCategorias { get; set; }
        public List<int> IdsCategorias { get; set; }
        public bool IsFiltrarTiposDeManutencao { get; set; }
        public List<int> IdsTiposDeManutencao { get; set; }
        public bool IsFiltrarUnidadesDeNegocio { get; set; }
        public List<int> IdsUnidadesDeNegocio { get; set; }

        public FiltroDasRegrasDeManutencaoDTO Clona()
        {
            var clone = new FiltroDasRegrasDeManutencaoDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Copia o conteúdo das listas, não as listas: limpar as do destino não mexe nas da origem.
        /// </summary>
        public static void Copia(FiltroDasRegrasDeManutencaoDTO origem, FiltroDasRegrasDeManutencaoDTO destino)
        {
            destino.IsFiltrarCategorias = origem.IsFiltrarCategorias;
            // The flags are copied as they are, without checking them against their lists. A null
            // source list becomes an empty list, so a copy has no null lists.
            destino.IdsCategorias = new List<int>(origem.IdsCategorias ?? new List<int>());
            destino.IsFiltrarTiposDeManutencao = origem.IsFiltrarTiposDeManutencao;
            destino.IdsTiposDeManutencao = new List<int>(origem.IdsTiposDeManutencao ?? new List<int>());
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            destino.IdsUnidadesDeNegocio = new List<int>(origem.IdsUnidadesDeNegocio ?? new List<int>());
        }
    }
}
