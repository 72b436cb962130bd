// Stand-in for the ERP's server (can't be had): farming service (crop years, farming operations, farms).
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Agricola
    {
        private readonly Dados dados;

        public Agricola(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaAnosAgricolas(string sessionId)
        {
            return new JArray(dados.Tabela("AnosAgricolas")
                .OrderBy(a => (DateTime)a["DataInicial"])
                .Select(a => a.DeepClone()));
        }

        public JArray ListaOperacoesAgricolas(string sessionId)
        {
            return new JArray(dados.Tabela("OperacoesAgricolas")
                .OrderBy(o => (string)o["Nome"], StringComparer.Create(CultureInfo.GetCultureInfo("pt-BR"), true))
                .Select(o => o.DeepClone()));
        }

        public JArray ListaFazendas(string sessionId)
        {
            return new JArray(dados.Tabela("Fazendas")
                .OrderBy(f => (string)f["Nome"], StringComparer.Create(CultureInfo.GetCultureInfo("pt-BR"), true))
                .Select(f => f.DeepClone()));
        }
    }
}
