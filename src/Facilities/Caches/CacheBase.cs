namespace Facilities.Caches
{
    /// <summary>
    /// Lista carregada do servidor no primeiro uso; Atualiza a descarta, e o próximo uso a carrega de novo.
    /// </summary>
    public abstract class CacheBase
    {
        public abstract void Atualiza();
    }
}
