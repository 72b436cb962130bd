// Stand-in for the ERP's server (can't be had): management accounting service (chart of accounts and cost centres).
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class ContabilidadeGerencial
    {
        private readonly Dados dados;

        public ContabilidadeGerencial(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaContasContabeis(string sessionId)
        {
            return new JArray(dados.Tabela("ContasContabeis")
                .OrderBy(c => (string)c["Classificacao"], StringComparer.Ordinal)
                .Select(c => c.DeepClone()));
        }

        public JArray ListaCentrosDeCustos(string sessionId)
        {
            var comparador = StringComparer.Create(CultureInfo.GetCultureInfo("pt-BR"), true);
            return new JArray(dados.Tabela("CentrosDeCustos")
                .OrderBy(c => (string)c["Nome"], comparador)
                .Select(c => c.DeepClone()));
        }
    }
}
