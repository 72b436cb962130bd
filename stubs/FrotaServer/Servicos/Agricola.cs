// Stand-in for the ERP's server (can't be had): farming service (crop years, farming operations, farms).
using System;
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
            return Dados.CopiaOrdenada(dados.Tabela("AnosAgricolas"), a => (DateTime)a["DataInicial"]);
        }

        public JArray ListaOperacoesAgricolas(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("OperacoesAgricolas"), o => (string)o["Nome"]);
        }

        public JArray ListaFazendas(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("Fazendas"), f => (string)f["Nome"]);
        }
    }
}
