using System.Collections.Generic;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    /// <summary>
    /// Listas carregadas do servidor no primeiro uso; uma lista posta em null recarrega no próximo uso.
    /// </summary>
    public static class CacheLocal
    {
        private static List<TipoDeManutencaoDTO> tiposDeManutencoes;

        public static List<TipoDeManutencaoDTO> TiposDeManutencoes
        {
            get { return tiposDeManutencoes ?? (tiposDeManutencoes = Frota.ListaTiposDeManutencoes(Login.SessionId)); }
            set { tiposDeManutencoes = value; }
        }
    }
}
