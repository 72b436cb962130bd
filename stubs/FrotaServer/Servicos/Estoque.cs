// Stand-in for the ERP's server (can't be had): stock service (stock items).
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
            return new JArray(dados.Tabela("ItensDeEstoque")
                .Where(i => (bool)i["IsAtivo"])
                .OrderBy(i => (string)i["Nome"])
                .Select(i => i.DeepClone()));
        }
    }
}
