// Stand-in for the ERP's server (can't be had): security service (plain sign-in without password, per-user preferences).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Seguranca
    {
        private const string TabelaDePreferencias = "Preferencias";

        private readonly Dados dados;

        public Seguranca(Dados dados)
        {
            this.dados = dados;
        }

        public JObject Entra(string usuario)
        {
            var sessionId = dados.Entra(usuario);
            var linha = dados.Usuario(sessionId);
            return new JObject
            {
                ["SessionId"] = sessionId,
                ["IdUsuario"] = linha["Id"],
                ["Nome"] = linha["Nome"],
                ["Funcoes"] = linha["Funcoes"]?.DeepClone() ?? new JArray()
            };
        }

        public string GetPreferencia(string sessionId, string chave)
        {
            return (string)localiza(sessionId, chave)?["Valor"];
        }

        public void SetPreferencia(string sessionId, string chave, string valor)
        {
            var preferencia = localiza(sessionId, chave);
            if (preferencia == null)
            {
                preferencia = new JObject
                {
                    ["IdUsuario"] = dados.Usuario(sessionId)["Id"],
                    ["Chave"] = chave
                };
                dados.Tabela(TabelaDePreferencias).Add(preferencia);
            }
            preferencia["Valor"] = valor;
        }

        private JObject localiza(string sessionId, string chave)
        {
            var idUsuario = (int)dados.Usuario(sessionId)["Id"];
            return dados.Tabela(TabelaDePreferencias)
                .FirstOrDefault(p => (int)p["IdUsuario"] == idUsuario && (string)p["Chave"] == chave);
        }
    }
}
