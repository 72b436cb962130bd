using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public class CacheDeContasContabeis : CacheBase
    {
        private List<ContaContabilDTO> contas;

        public List<ContaContabilDTO> Contas
        {
            get { return contas ?? (contas = ContabilidadeGerencial.ListaContasContabeis(Login.SessionId)); }
        }

        public ContaContabilDTO ConsultaContaPorId(int id)
        {
            return Contas.FirstOrDefault(c => c.Id == id);
        }

        /// <summary>
        /// A conta cujo id é o valor do parâmetro de sistema de nome chave, ou null se o parâmetro não existe.
        /// </summary>
        public ContaContabilDTO ConsultaContaParametrizada(string chave)
        {
            var valor = Cache.ParametroDeSistemaCache.Consulta(chave)?.Valor;
            return int.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) ? ConsultaContaPorId(id) : null;
        }

        public override void Atualiza()
        {
            contas = null;
        }
    }
}
