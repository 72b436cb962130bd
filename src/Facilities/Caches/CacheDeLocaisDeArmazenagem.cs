/*
 * Lazily loaded list of storage locations the user may access, with lookup by id; Atualiza drops
 * it so the next read reloads.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeLocaisDeArmazenagem : CacheBase
    {
        private List<LocalDeArmazenagemDTO> locaisPermitidos;

        /// <summary>
        /// Os locais de armazenagem ativos a que o usuário tem acesso.
        /// </summary>
        public List<LocalDeArmazenagemDTO> LocaisPermitidos
        {
            get { return locaisPermitidos ?? (locaisPermitidos = Estoque.ListaLocaisDeArmazenagemPermitidos(Login.SessionId)); }
        }

        public LocalDeArmazenagemDTO Consulta(int id)
        {
            // Returns null for any id not in the permitted list.
            return LocaisPermitidos.FirstOrDefault(l => l.Id == id);
        }

        public override void Atualiza()
        {
            locaisPermitidos = null;
        }
    }
}
