/*
 * Lazily loaded list of active child business units, fetched on first read with the current
 * session and dropped by Atualiza so the next read fetches again.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeUnidadesDeNegocio : CacheBase
    {
        private List<UnidadeDeNegocioDTO> unidadesFilhasAtivas;

        public List<UnidadeDeNegocioDTO> UnidadesFilhasAtivas
        {
            get { return unidadesFilhasAtivas ?? (unidadesFilhasAtivas = Corporativo.ListaUnidadesDeNegocioFilhasAtivas(Login.SessionId)); }
        }

        public override void Atualiza()
        {
            unidadesFilhasAtivas = null;
        }
    }
}
