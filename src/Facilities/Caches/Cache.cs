using System.Collections.Generic;

namespace Facilities.Caches
{
    public static class Cache
    {
        public static CacheDeUnidadesDeNegocio UnidadeDeNegocioCache { get; } = new CacheDeUnidadesDeNegocio();

        public static CacheDeItensDeImobilizado ItemDeImobilizadoCache { get; } = new CacheDeItensDeImobilizado();

        public static CacheDeItensDeEstoque ItemDeEstoqueCache { get; } = new CacheDeItensDeEstoque();

        public static void Atualiza(List<CacheBase> caches)
        {
            foreach (var cache in caches)
            {
                cache.Atualiza();
            }
        }
    }
}
