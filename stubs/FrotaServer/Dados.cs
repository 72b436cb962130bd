// Stand-in for the ERP's server (can't be had): in-memory store loaded from the seed file (dados.json), with sessions and transaction log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrotaServer
{
    public class Dados
    {
        public const string TabelaDeHistorico = "HistoricoDeTransacoes";

        private readonly Dictionary<string, List<JObject>> tabelas = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> sessoes = new Dictionary<string, int>();

        /// <summary>
        /// A sessão que a requisição REST em curso informou no cabeçalho SessionId (as rotas não a recebem como argumento).
        /// </summary>
        public string SessionIdDaRequisicao { get; set; }

        public Dados(string arquivoDeDados)
        {
            if (string.IsNullOrEmpty(arquivoDeDados))
            {
                return;
            }
            var semente = (JObject)LeJson(File.ReadAllText(arquivoDeDados));
            foreach (var propriedade in semente.Properties())
            {
                tabelas[propriedade.Name] = ((JArray)propriedade.Value).Cast<JObject>().ToList();
            }
        }

        public static JToken LeJson(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
            {
                return null;
            }
            using (var leitor = new JsonTextReader(new StringReader(texto)) { DateParseHandling = DateParseHandling.None })
            {
                return JToken.ReadFrom(leitor);
            }
        }

        public List<JObject> Tabela(string nome)
        {
            if (!tabelas.TryGetValue(nome, out var linhas))
            {
                linhas = new List<JObject>();
                tabelas[nome] = linhas;
            }
            return linhas;
        }

        /// <summary>Ordem alfabética dos textos: pt-BR, sem distinguir maiúsculas.</summary>
        public static readonly StringComparer OrdemAlfabetica = StringComparer.Create(CultureInfo.GetCultureInfo("pt-BR"), true);

        /// <summary>Cópias das linhas em ordem da chave (texto: pt-BR sem distinguir maiúsculas, se não vier outro comparador).</summary>
        public static JArray CopiaOrdenada<TChave>(IEnumerable<JObject> linhas, Func<JObject, TChave> chave, IComparer<TChave> comparador = null)
        {
            comparador = comparador ?? (typeof(TChave) == typeof(string) ? (IComparer<TChave>)OrdemAlfabetica : Comparer<TChave>.Default);
            return new JArray(linhas.OrderBy(chave, comparador).Select(l => l.DeepClone()));
        }

        public int ProximoId(string tabela)
        {
            return Tabela(tabela).Select(idDe).DefaultIfEmpty(0).Max() + 1;
        }

        public JObject Consulta(string tabela, int id)
        {
            return (JObject)localiza(tabela, id).DeepClone();
        }

        public JObject Salva(string tabela, JObject registro, string sessionId, string nomeDaTransacao)
        {
            var usuario = Usuario(sessionId);
            var linhas = Tabela(tabela);
            var copia = (JObject)registro.DeepClone();
            var id = idDe(copia);
            string descricao;
            if (id == 0)
            {
                id = ProximoId(tabela);
                copia["Id"] = id;
                linhas.Add(copia);
                descricao = "Inclusão";
            }
            else
            {
                var indice = linhas.IndexOf(localiza(tabela, id));
                linhas[indice] = copia;
                descricao = "Alteração";
            }
            copia["TimeStamp"] = DateTime.Now;
            Registra(nomeDaTransacao, id, (string)usuario["Nome"], descricao);
            return (JObject)copia.DeepClone();
        }

        public void Exclui(string tabela, int id, string sessionId, string nomeDaTransacao)
        {
            var usuario = Usuario(sessionId);
            Tabela(tabela).Remove(localiza(tabela, id));
            Registra(nomeDaTransacao, id, (string)usuario["Nome"], "Exclusão");
        }

        public string Entra(string usuario)
        {
            var linha = Tabela("Usuarios").FirstOrDefault(u => string.Equals((string)u["Login"], usuario, StringComparison.OrdinalIgnoreCase));
            if (linha == null)
            {
                throw new Exception("Usuário não encontrado.");
            }
            var sessionId = Guid.NewGuid().ToString();
            sessoes[sessionId] = idDe(linha);
            return sessionId;
        }

        public JObject Usuario(string sessionId)
        {
            if (sessionId == null || !sessoes.TryGetValue(sessionId, out var idUsuario))
            {
                throw new Exception("Sessão inválida.");
            }
            return Tabela("Usuarios").First(u => idDe(u) == idUsuario);
        }

        private JObject localiza(string tabela, int id)
        {
            var linha = Tabela(tabela).FirstOrDefault(r => idDe(r) == id);
            if (linha == null)
            {
                throw new Exception($"Registro {id} não encontrado em {tabela}.");
            }
            return linha;
        }

        public void Registra(string nomeDaTransacao, int idRegistro, string usuario, string descricao)
        {
            var historico = new JObject
            {
                ["Id"] = ProximoId(TabelaDeHistorico),
                ["Tabela"] = nomeDaTransacao,
                ["IdRegistro"] = idRegistro,
                ["Data"] = DateTime.Now,
                ["Usuario"] = usuario,
                ["Descricao"] = descricao
            };
            Tabela(TabelaDeHistorico).Add(historico);
        }

        private static int idDe(JObject registro)
        {
            var id = registro["Id"];
            return id == null || id.Type == JTokenType.Null ? 0 : (int)id;
        }
    }
}
