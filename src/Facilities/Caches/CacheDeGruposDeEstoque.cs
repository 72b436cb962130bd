namespace Facilities.Caches
{
    /// <summary>
    /// Grupos de estoque: nenhuma tela do módulo de frota os lê ainda, então nada é guardado.
    /// </summary>
    public class CacheDeGruposDeEstoque : CacheBase
    {
        public override void Atualiza()
        {
        }
    }
}
