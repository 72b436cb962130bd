/*
 * Holds one shared instance of each cache, created once with the class and returned by the same
 * property every time. Atualiza calls Atualiza on each cache in the list it is given, in list
 * order, so only those caches are emptied; an empty list does nothing.
 */
using System.Collections.Generic;

namespace Facilities.Caches
{
    public static class Cache
    {
        public static CacheDeUnidadesDeNegocio UnidadeDeNegocioCache { get; } = new CacheDeUnidadesDeNegocio();

        public static CacheDeItensDeImobilizado ItemDeImobilizadoCache { get; } = new CacheDeItensDeImobilizado();

        public static CacheDeItensDeEstoque ItemDeEstoqueCache { get; } = new CacheDeItensDeEstoque();

        public static CacheDeContasContabeis ContaContabilCache { get; } = new CacheDeContasContabeis();

        public static CacheDeParametrosDeSistema ParametroDeSistemaCache { get; } = new CacheDeParametrosDeSistema();

        public static CacheDeAnosAgricolas AnoAgricolaCache { get; } = new CacheDeAnosAgricolas();

        public static CacheDeLocaisDeArmazenagem LocalDeArmazenagemCache { get; } = new CacheDeLocaisDeArmazenagem();

        public static CacheDeUnidadesDeMedida UnidadeDeMedidaCache { get; } = new CacheDeUnidadesDeMedida();

        public static CacheDeGruposDeEstoque GrupoDeEstoqueCache { get; } = new CacheDeGruposDeEstoque();

        /// <summary>
        /// Caches not in the list, and the lists in CacheLocal, keep their data.
        /// </summary>
        public static void Atualiza(List<CacheBase> caches)
        {
            foreach (var cache in caches)
            {
                cache.Atualiza();
            }
        }
    }
}
