// Stand-in for the ERP's server (can't be had): FrotaAPI/AbastecimentosDeCombustiveis/… — the fuelings of a period, one fueling,
// its save (average cost of the fuel, value = quantity × average cost) and its delete, each logged as "ABASTECIMENTOS".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Rotas
{
    public static class AbastecimentosDeCombustiveis
    {
        private const string Tabela = "AbastecimentosDeCombustiveis";
        private const string Transacao = "ABASTECIMENTOS";
        private const string Caminho = "FrotaAPI/AbastecimentosDeCombustiveis";

        public static void Registra(Dados dados, Dictionary<string, Func<string[], JToken, object>> rotas)
        {
            rotas["GET " + Caminho] = (argumentos, corpo) => lista(dados, data(argumentos[0]), data(argumentos[1]));
            rotas["GET " + Caminho + "/Abastecimento"] = (argumentos, corpo) => abastecimento(dados, int.Parse(argumentos[0], CultureInfo.InvariantCulture));
            rotas["POST " + Caminho + "/Salva"] = (argumentos, corpo) => salva(dados, (JObject)corpo);
            rotas["POST " + Caminho + "/Exclui"] = (argumentos, corpo) =>
            {
                dados.Exclui(Tabela, (int)corpo, dados.SessionIdDaRequisicao, Transacao);
                return null;
            };
        }

        private static DateTime data(string texto)
        {
            return DateTime.ParseExact(texto, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Os abastecimentos com data no período, com os bens e anos agrícolas a que se referem.
        /// </summary>
        private static JObject lista(Dados dados, DateTime dataInicial, DateTime dataFinal)
        {
            var abastecimentos = dados.Tabela(Tabela)
                .Where(a => (DateTime)a["DataReferencia"] >= dataInicial.Date && (DateTime)a["DataReferencia"] < dataFinal.Date.AddDays(1))
                .OrderBy(a => (DateTime)a["DataReferencia"])
                .ThenBy(a => (int)a["Id"])
                .ToList();
            var idsDosItens = abastecimentos.Select(a => (int)a["IdItemDeImobilizado"]).Distinct().ToList();
            var idsDosAnos = abastecimentos.Select(a => (int?)a["IdAnoAgricola"] ?? 0).Distinct().ToList();

            return new JObject
            {
                ["Abastecimentos"] = new JArray(abastecimentos.Select(a => new JObject
                {
                    ["Id"] = a["Id"],
                    ["DataReferencia"] = a["DataReferencia"],
                    ["IdAnoAgricola"] = (int?)a["IdAnoAgricola"] ?? 0,
                    ["IdItemDeImobilizado"] = a["IdItemDeImobilizado"],
                    ["HorimetroOdometro"] = (decimal?)a["HorimetroOdometro"] ?? 0,
                    ["IdItemDeEstoque"] = a["IdItemDeEstoque"],
                    ["NomeDoItemDeEstoque"] = a["NomeDoItemDeEstoque"],
                    ["IdLocalDeArmazenagem"] = (int?)a["IdLocalDeArmazenagem"] ?? 0,
                    ["NomeDoLocalDeArmazenagem"] = a["NomeDoLocalDeArmazenagem"],
                    ["NomeDaOperacao"] = a["NomeDaOperacao"],
                    ["NomeDoOperador"] = a["NomeDoOperador"],
                    ["NomeDaFazenda"] = a["NomeDaFazenda"],
                    ["IdCentroDeCusto"] = a["IdCentroDeCusto"],
                    ["NomeDoCentroDeCusto"] = a["NomeDoCentroDeCusto"],
                    ["Quantidade"] = a["Quantidade"],
                    ["CustoMedio"] = a["CustoMedio"],
                    ["ValorTotal"] = a["ValorTotal"]
                })),
                ["ItensDeImobilizado"] = new JArray(dados.Tabela("ItensDeImobilizado")
                    .Where(i => idsDosItens.Contains((int)i["Id"]))
                    .Select(i => new JObject { ["Id"] = i["Id"], ["CodigoDeFrota"] = i["CodigoDeFrota"], ["Placa"] = i["Placa"], ["Descricao"] = i["Descricao"] })),
                ["AnosAgricolas"] = new JArray(dados.Tabela("AnosAgricolas")
                    .Where(a => idsDosAnos.Contains((int)a["Id"]))
                    .Select(a => a.DeepClone()))
            };
        }

        /// <summary>
        /// O abastecimento como o diálogo o edita, com os dados do bem; null se não existe.
        /// </summary>
        private static JObject abastecimento(Dados dados, int id)
        {
            var abastecimento = dados.Tabela(Tabela).FirstOrDefault(a => (int)a["Id"] == id);
            if (abastecimento == null)
            {
                return null;
            }
            var item = dados.Consulta("ItensDeImobilizado", (int)abastecimento["IdItemDeImobilizado"]);
            var idAnoAgricola = (int?)abastecimento["IdAnoAgricola"] ?? 0;

            return new JObject
            {
                ["Id"] = abastecimento["Id"],
                ["TimeStamp"] = abastecimento["TimeStamp"],
                ["DataReferencia"] = abastecimento["DataReferencia"],
                ["IdAnoAgricola"] = idAnoAgricola,
                ["NomeDoAnoAgricola"] = dados.Tabela("AnosAgricolas").FirstOrDefault(a => (int)a["Id"] == idAnoAgricola)?["AnoFormatado"],
                ["IdLocalDeArmazenagem"] = (int?)abastecimento["IdLocalDeArmazenagem"] ?? 0,
                ["NomeDoLocalDeArmazenagem"] = abastecimento["NomeDoLocalDeArmazenagem"],
                ["IdItemDeEstoque"] = abastecimento["IdItemDeEstoque"],
                ["NomeDoItemDeEstoque"] = abastecimento["NomeDoItemDeEstoque"],
                ["Quantidade"] = abastecimento["Quantidade"],
                ["ItemDeImobilizado"] = new JObject
                {
                    ["Id"] = item["Id"],
                    ["Descricao"] = item["Descricao"],
                    ["CodigoDeFrota"] = item["CodigoDeFrota"],
                    ["UnidadeDeTrabalho"] = item["UnidadeDeTrabalho"],
                    ["IdProprietario"] = item["IdProprietario"],
                    ["NomeDoProprietario"] = item["NomeDoProprietario"],
                    ["RelacaoDePosse"] = item["RelacaoDePosse"]
                },
                ["HorimetroOdometro"] = (decimal?)abastecimento["HorimetroOdometro"] ?? 0,
                ["IdOperacao"] = abastecimento["IdOperacao"],
                ["NomeDaOperacao"] = abastecimento["NomeDaOperacao"],
                ["IdOperador"] = abastecimento["IdOperador"],
                ["NomeDoOperador"] = abastecimento["NomeDoOperador"],
                ["IdFazenda"] = abastecimento["IdFazenda"],
                ["NomeDaFazenda"] = abastecimento["NomeDaFazenda"],
                ["IdContaDebito"] = abastecimento["IdContaDebito"],
                ["NomeDaContaDebito"] = abastecimento["NomeDaContaDebito"],
                ["IdCentroDeCusto"] = abastecimento["IdCentroDeCusto"],
                ["NomeDoCentroDeCusto"] = abastecimento["NomeDoCentroDeCusto"],
                ["CustoMedio"] = abastecimento["CustoMedio"],
                ["ValorTotal"] = abastecimento["ValorTotal"]
            };
        }

        /// <summary>
        /// Grava o abastecimento com os nomes dos cadastros a que se refere, o custo médio do combustível e o valor
        /// (quantidade × custo médio); devolve o que o diálogo recebe de volta: id, timestamp, custo médio e valor.
        /// </summary>
        private static JObject salva(Dados dados, JObject abastecimento)
        {
            var id = (int)abastecimento["Id"];
            var anterior = id == 0 ? null : dados.Consulta(Tabela, id);
            var item = dados.Consulta("ItensDeImobilizado", (int)abastecimento["ItemDeImobilizado"]["Id"]);
            var combustivel = dados.Consulta("ItensDeEstoque", (int)abastecimento["IdItemDeEstoque"]);
            var quantidade = (decimal)abastecimento["Quantidade"];
            var custoMedio = (decimal)combustivel["CustoMedio"];

            var registro = new JObject
            {
                ["Id"] = id,
                ["DataReferencia"] = ((DateTime)abastecimento["DataReferencia"]).Date,
                ["IdAnoAgricola"] = abastecimento["IdAnoAgricola"],
                ["IdItemDeImobilizado"] = item["Id"],
                ["CodigoDeFrota"] = item["CodigoDeFrota"],
                ["DescricaoDoItemDeImobilizado"] = item["Descricao"],
                ["IdItemDeEstoque"] = combustivel["Id"],
                ["NomeDoItemDeEstoque"] = combustivel["Nome"],
                ["IdLocalDeArmazenagem"] = abastecimento["IdLocalDeArmazenagem"],
                ["NomeDoLocalDeArmazenagem"] = nome(dados, "LocaisDeArmazenagem", abastecimento["IdLocalDeArmazenagem"]),
                ["Quantidade"] = quantidade,
                ["HorimetroOdometro"] = abastecimento["HorimetroOdometro"],
                ["CustoMedio"] = custoMedio,
                ["ValorTotal"] = decimal.Round(quantidade * custoMedio, 2),
                ["IdContaDebito"] = abastecimento["IdContaDebito"],
                ["NomeDaContaDebito"] = nome(dados, "ContasContabeis", abastecimento["IdContaDebito"]),
                ["IdCentroDeCusto"] = abastecimento["IdCentroDeCusto"],
                ["NomeDoCentroDeCusto"] = nome(dados, "CentrosDeCustos", abastecimento["IdCentroDeCusto"]),
                ["IdOperacao"] = abastecimento["IdOperacao"],
                ["NomeDaOperacao"] = nome(dados, "OperacoesAgricolas", abastecimento["IdOperacao"]),
                ["IdOperador"] = abastecimento["IdOperador"],
                ["NomeDoOperador"] = nome(dados, "Operadores", abastecimento["IdOperador"]),
                ["IdFazenda"] = abastecimento["IdFazenda"],
                ["NomeDaFazenda"] = nome(dados, "Fazendas", abastecimento["IdFazenda"]),
                ["Origem"] = anterior?["Origem"],
                ["CodigoDaLeitura"] = anterior?["CodigoDaLeitura"]
            };
            var salvo = dados.Salva(Tabela, registro, dados.SessionIdDaRequisicao, Transacao);

            abastecimento["Id"] = salvo["Id"];
            abastecimento["TimeStamp"] = salvo["TimeStamp"];
            abastecimento["CustoMedio"] = salvo["CustoMedio"];
            abastecimento["ValorTotal"] = salvo["ValorTotal"];
            return abastecimento;
        }

        private static JToken nome(Dados dados, string tabela, JToken id)
        {
            return id == null || id.Type == JTokenType.Null ? null : dados.Consulta(tabela, (int)id)["Nome"];
        }
    }
}
