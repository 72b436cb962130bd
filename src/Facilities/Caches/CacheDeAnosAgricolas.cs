/*
 * Lazily loaded list of farming years, with the active ones and lookups by date or id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeAnosAgricolas : CacheBase
    {
        private List<AnoAgricolaDTO> anos;

        private List<AnoAgricolaDTO> Anos
        {
            get { return anos ?? (anos = Agricola.ListaAnosAgricolas(Login.SessionId)); }
        }

        public List<AnoAgricolaDTO> AnosAgricolasAtivos
        {
            // A new list on each read, filtered from the cached one.
            get { return Anos.Where(a => a.IsAtivo).ToList(); }
        }

        /// <summary>
        /// O ano agrícola que contém a data, ou null.
        /// </summary>
        public AnoAgricolaDTO Consulta(DateTime data)
        {
            // Only the date part of data is compared, with both bounds inclusive; if ranges
            // overlap, the first year in server order wins.
            return Anos.FirstOrDefault(a => a.DataInicial <= data.Date && data.Date <= a.DataFinal);
        }

        public AnoAgricolaDTO Consulta(int id)
        {
            return Anos.FirstOrDefault(a => a.Id == id);
        }

        public override void Atualiza()
        {
            anos = null;
        }
    }
}
