/*
 * Lazily loaded system parameters, looked up by name, with a boolean reading.
 */
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeParametrosDeSistema : CacheBase
    {
        private List<ParametroDeSistemaDTO> parametros;

        private List<ParametroDeSistemaDTO> Parametros
        {
            get { return parametros ?? (parametros = Corporativo.ListaParametrosDeSistema(Login.SessionId)); }
        }

        public ParametroDeSistemaDTO Consulta(string nome)
        {
            // Exact, case-sensitive name match; when names are duplicated, the first one wins.
            return Parametros.FirstOrDefault(p => p.Nome == nome);
        }

        public bool ValorDeParametroAsBool(string nome)
        {
            // A missing parameter reads as false, as does any value other than "true" or "1".
            return Consulta(nome)?.ValorAsBool ?? false;
        }

        public override void Atualiza()
        {
            parametros = null;
        }
    }
}
