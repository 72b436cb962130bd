// Stand-in for the ERP's server (can't be had): the transaction log kept on each save and delete.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Auditoria
    {
        private readonly Dados dados;

        public Auditoria(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaHistoricoDeTransacoes(string sessionId, string tabela, int id)
        {
            return Dados.CopiaOrdenada(dados.Tabela(Dados.TabelaDeHistorico).Where(h => (string)h["Tabela"] == tabela && (int)h["IdRegistro"] == id), h => (System.DateTime)h["Data"]);
        }
    }
}
