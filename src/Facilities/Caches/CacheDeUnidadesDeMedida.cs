namespace Facilities.Caches
{
    /// <summary>
    /// Unidades de medida do estoque: nenhuma tela do módulo de frota as lê ainda, então nada é guardado.
    /// </summary>
    public class CacheDeUnidadesDeMedida : CacheBase
    {
        public override void Atualiza()
        {
        }
    }
}
