// Stand-in for the ERP's server (can't be had): fleet service; this file holds the maintenance types (other areas go in Frota.*.cs).
using System;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class Frota
    {
        private const string TabelaDeTiposDeManutencoes = "TiposDeManutencoes";
        private const string TransacaoDeTiposDeManutencoes = "TIPOS DE MANUTENÇÕES";

        private readonly Dados dados;

        public Frota(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaTiposDeManutencoes(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela(TabelaDeTiposDeManutencoes), t => (string)t["Descricao"]);
        }

        public JObject ConsultaTipoDeManutencao(string sessionId, int id)
        {
            return dados.Consulta(TabelaDeTiposDeManutencoes, id);
        }

        public JObject SalvaTipoDeManutencao(string sessionId, JObject tipo)
        {
            if (string.IsNullOrWhiteSpace((string)tipo?["Descricao"]))
            {
                throw new Exception("Descrição não informada!");
            }
            var salvo = dados.Salva(TabelaDeTiposDeManutencoes, tipo, sessionId, TransacaoDeTiposDeManutencoes);
            return identificador(salvo);
        }

        public void ExcluiTipoDeManutencao(string sessionId, int id)
        {
            dados.Exclui(TabelaDeTiposDeManutencoes, id, sessionId, TransacaoDeTiposDeManutencoes);
        }

        private static JObject identificador(JObject registro)
        {
            return new JObject
            {
                ["Id"] = registro["Id"],
                ["TimeStamp"] = registro["TimeStamp"]
            };
        }
    }
}
