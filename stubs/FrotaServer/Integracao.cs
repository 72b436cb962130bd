// Stand-in for the ERP's server (can't be had): what the fuel-system integrations (CTA Smart, Nuntec) share: their parameters,
// their events by year/month/day, and Sincroniza, which reads the readings at the parameters' address and makes a fueling of each valid one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer
{
    public class Integracao
    {
        public const string TabelaDeAbastecimentos = "AbastecimentosDeCombustiveis";

        /// <summary>Um abastecimento informado pelo sistema integrado.</summary>
        public class Leitura
        {
            public string Codigo { get; set; }
            public DateTime DataEHora { get; set; }
            public string CodigoDeFrota { get; set; }
            public int IdItemDeEstoque { get; set; }
            public decimal Quantidade { get; set; }
            public decimal HorimetroOdometro { get; set; }
        }

        private static readonly CultureInfo ptBR = CultureInfo.GetCultureInfo("pt-BR");

        private readonly Dados dados;
        private readonly string nome;
        private readonly string caminho;
        private readonly string tabelaDeParametros;
        private readonly string tabelaDeEventos;
        private readonly string elementoDaLeitura;
        private readonly Func<XElement, Leitura> converte;
        private readonly Action<WebClient, JObject> autentica;

        /// <param name="nome">nome da integração ("CTA Smart")</param>
        /// <param name="sufixo">sufixo das rotas e tabelas ("CTASmart": FrotaAPI/IntegracaoCTASmart/…, EventosDeIntegracaoCTASmart…)</param>
        /// <param name="elementoDaLeitura">elemento XML de cada leitura no arquivo recebido</param>
        /// <param name="converte">lê uma leitura do seu elemento XML</param>
        /// <param name="autentica">identifica o cliente ao servidor do sistema integrado (endereço http)</param>
        public Integracao(Dados dados, string nome, string sufixo, string elementoDaLeitura, Func<XElement, Leitura> converte, Action<WebClient, JObject> autentica)
        {
            this.dados = dados;
            this.nome = nome;
            caminho = "FrotaAPI/Integracao" + sufixo + "/";
            tabelaDeParametros = "ParametrosDeIntegracao" + sufixo;
            tabelaDeEventos = "EventosDeIntegracao" + sufixo;
            this.elementoDaLeitura = elementoDaLeitura;
            this.converte = converte;
            this.autentica = autentica;
        }

        public void Registra(Dictionary<string, Func<string[], JToken, object>> rotas)
        {
            rotas["GET " + caminho + "Parametros"] = (argumentos, corpo) => Parametros();
            rotas["POST " + caminho + "SalvaParametros"] = (argumentos, corpo) => SalvaParametros((JObject)corpo);
            rotas["GET " + caminho + "ArvoreDeEventos"] = (argumentos, corpo) => ArvoreDeEventos();
            rotas["GET " + caminho + "Eventos"] = (argumentos, corpo) => Eventos(DateTime.ParseExact(argumentos[0], "yyyy-MM-dd", CultureInfo.InvariantCulture));
            rotas["GET " + caminho + "Evento"] = (argumentos, corpo) => dados.Consulta(tabelaDeEventos, int.Parse(argumentos[0], CultureInfo.InvariantCulture));
            rotas["POST " + caminho + "Sincroniza"] = (argumentos, corpo) => Sincroniza();
        }

        public JObject Parametros()
        {
            return (JObject)(dados.Tabela(tabelaDeParametros).FirstOrDefault() ?? new JObject()).DeepClone();
        }

        public JObject SalvaParametros(JObject parametros)
        {
            var linhas = dados.Tabela(tabelaDeParametros);
            var salvos = (JObject)parametros.DeepClone();
            salvos["TimeStamp"] = DateTime.Now;
            linhas.Clear();
            linhas.Add(salvos);
            return (JObject)salvos.DeepClone();
        }

        public JObject ArvoreDeEventos()
        {
            var datas = dados.Tabela(tabelaDeEventos).Select(e => ((DateTime)e["DataEHora"]).Date).Distinct().OrderBy(d => d).ToList();
            return new JObject
            {
                ["Anos"] = new JArray(datas.GroupBy(d => d.Year).Select(ano => new JObject
                {
                    ["Ano"] = ano.Key,
                    ["Meses"] = new JArray(ano.GroupBy(d => d.Month).Select(mes => new JObject
                    {
                        ["Descricao"] = ptBR.TextInfo.ToTitleCase(ptBR.DateTimeFormat.GetMonthName(mes.Key)),
                        ["Dias"] = new JArray(mes.Select(dia => new JObject
                        {
                            ["Ano"] = dia.Year,
                            ["Mes"] = dia.Month,
                            ["Dia"] = dia.Day,
                            ["Descricao"] = dia.ToString("dd/MM/yyyy", ptBR)
                        }))
                    }))
                }))
            };
        }

        public JArray Eventos(DateTime data)
        {
            var eventos = Dados.CopiaOrdenada(dados.Tabela(tabelaDeEventos).Where(e => ((DateTime)e["DataEHora"]).Date == data), e => (DateTime)e["DataEHora"]);
            foreach (var resumo in eventos.Children<JObject>())
            {
                resumo.Remove("Dados");
                resumo.Remove("Excecoes");
            }
            return eventos;
        }

        public JObject Sincroniza()
        {
            var parametros = Parametros();
            var endereco = (string)parametros["EnderecoDoServidor"];
            var conta = parametros["ContaContabilConsumo"] as JObject;
            var centroDeCustos = parametros["CentroDeCustosConsumo"] as JObject;

            if ((bool?)parametros["IsIntegracaoAtiva"] != true)
            {
                throw new Exception($"A integração {nome} não está ativa.");
            }
            if (string.IsNullOrWhiteSpace(endereco))
            {
                throw new Exception($"O endereço do servidor da integração {nome} não foi informado.");
            }
            if (conta?["Id"] == null || conta["Id"].Type == JTokenType.Null)
            {
                throw new Exception($"A conta contábil de consumo da integração {nome} não foi informada.");
            }

            var recebido = le(endereco, parametros);
            var elementos = XDocument.Parse(recebido).Descendants(elementoDaLeitura).ToList();
            var excecoes = new List<string>();

            for (var i = 0; i < elementos.Count; i++)
            {
                Leitura leitura;
                try
                {
                    leitura = converte(elementos[i]);
                }
                catch (Exception ex)
                {
                    excecoes.Add($"Item {i + 1}: dados inválidos ({ex.Message})");
                    continue;
                }

                var motivo = abastece(leitura, conta, centroDeCustos);
                if (motivo != null)
                {
                    excecoes.Add($"Leitura {leitura.Codigo} (frota {leitura.CodigoDeFrota}): {motivo}");
                }
            }

            var evento = new JObject
            {
                ["Id"] = dados.ProximoId(tabelaDeEventos),
                ["DataEHora"] = DateTime.Now,
                ["Origem"] = endereco,
                ["NumeroDeItens"] = elementos.Count,
                ["NumeroDeSucessos"] = elementos.Count - excecoes.Count,
                ["NumeroDeExcecoes"] = excecoes.Count,
                ["IsPossuiExcecoes"] = excecoes.Count > 0,
                ["Dados"] = recebido,
                ["Excecoes"] = string.Join(Environment.NewLine, excecoes)
            };
            dados.Tabela(tabelaDeEventos).Add(evento);
            return (JObject)evento.DeepClone();
        }

        /// <summary>Faz o abastecimento da leitura; devolve o motivo da recusa, ou null.</summary>
        private string abastece(Leitura leitura, JObject conta, JObject centroDeCustos)
        {
            var item = dados.Tabela("ItensDeImobilizado").FirstOrDefault(i => string.Equals((string)i["CodigoDeFrota"], leitura.CodigoDeFrota, StringComparison.OrdinalIgnoreCase));
            var produto = dados.Tabela("ItensDeEstoque").FirstOrDefault(p => (int)p["Id"] == leitura.IdItemDeEstoque);

            if (item == null)
            {
                return "frota não cadastrada.";
            }
            if (!(bool)item["IsAtivo"])
            {
                return "item de imobilizado inativo.";
            }
            if (produto == null)
            {
                return $"produto {leitura.IdItemDeEstoque} não cadastrado.";
            }
            if (leitura.Quantidade <= 0)
            {
                return $"quantidade inválida ({leitura.Quantidade.ToString(ptBR)}).";
            }
            var atual = (decimal)item["HorimetroOdometroAtual"];
            if (leitura.HorimetroOdometro < atual)
            {
                var medidor = (string)item["UnidadeDeTrabalho"] == "Km" ? "odômetro" : "horímetro";
                return $"{medidor} {leitura.HorimetroOdometro.ToString(ptBR)} menor que o atual ({atual.ToString(ptBR)}).";
            }
            if (dados.Tabela(TabelaDeAbastecimentos).Any(a => (string)a["Origem"] == nome && (string)a["CodigoDaLeitura"] == leitura.Codigo))
            {
                return "leitura já importada.";
            }

            var custoMedio = (decimal)produto["CustoMedio"];
            var abastecimento = new JObject
            {
                ["Id"] = dados.ProximoId(TabelaDeAbastecimentos),
                ["DataReferencia"] = leitura.DataEHora.Date,
                ["IdItemDeImobilizado"] = item["Id"],
                ["CodigoDeFrota"] = item["CodigoDeFrota"],
                ["DescricaoDoItemDeImobilizado"] = item["Descricao"],
                ["IdItemDeEstoque"] = produto["Id"],
                ["NomeDoItemDeEstoque"] = produto["Nome"],
                ["Quantidade"] = leitura.Quantidade,
                ["HorimetroOdometro"] = leitura.HorimetroOdometro,
                ["CustoMedio"] = custoMedio,
                ["ValorTotal"] = decimal.Round(leitura.Quantidade * custoMedio, 2),
                ["IdContaDebito"] = conta["Id"],
                ["NomeDaContaDebito"] = conta["Nome"],
                ["IdCentroDeCusto"] = centroDeCustos?["Id"],
                ["NomeDoCentroDeCusto"] = centroDeCustos?["Nome"],
                ["Origem"] = nome,
                ["CodigoDaLeitura"] = leitura.Codigo,
                ["TimeStamp"] = DateTime.Now
            };
            dados.Tabela(TabelaDeAbastecimentos).Add(abastecimento);
            item["HorimetroOdometroAtual"] = leitura.HorimetroOdometro;
            dados.Registra("ABASTECIMENTOS", (int)abastecimento["Id"], "Integração " + nome, "Inclusão");
            return null;
        }

        /// <summary>O texto no endereço: URL (http/https) ou arquivo, absoluto ou relativo à pasta do servidor.</summary>
        private string le(string endereco, JObject parametros)
        {
            if (Uri.TryCreate(endereco, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                using (var cliente = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                {
                    autentica(cliente, parametros);
                    return cliente.DownloadString(uri);
                }
            }

            var arquivo = uri != null && uri.IsFile ? uri.LocalPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, endereco);
            return File.ReadAllText(arquivo);
        }
    }
}
