// Stand-in for the ERP's server (can't be had): stock service (stock items).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Estoque
    {
        private readonly Dados dados;

        public Estoque(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaItensDeEstoqueAtivos(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("ItensDeEstoque").Where(i => (bool)i["IsAtivo"]), i => (string)i["Nome"], Comparer<string>.Default);
        }

        /// <summary>
        /// Locais de armazenagem ativos em que o usuário da sessão pode movimentar estoque.
        /// </summary>
        public JArray ListaLocaisDeArmazenagemPermitidos(string sessionId)
        {
            var idUsuario = (int)dados.Usuario(sessionId)["Id"];
            return new JArray(dados.Tabela("LocaisDeArmazenagem")
                .Where(l => (bool)l["IsAtivo"] && l["IdsUsuarios"].Values<int>().Contains(idUsuario))
                .OrderBy(l => (string)l["Nome"])
                .Select(l => new JObject { ["Id"] = l["Id"], ["Nome"] = l["Nome"], ["ArmazenaCombustivel"] = l["ArmazenaCombustivel"] }));
        }
    }
}
