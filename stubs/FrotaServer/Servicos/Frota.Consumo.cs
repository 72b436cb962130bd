// Stand-in for the ERP's server (can't be had): fleet service, fuel consumption report (per asset, from the period's fuelings).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class Frota
    {
        /// <summary>
        /// Por item do imobilizado abastecido no período (datas inclusivas): categoria, código de frota, nome, fazenda(s)
        /// dos abastecimentos, litros e valor abastecidos, primeira e última leitura, trabalho (última - primeira) na
        /// unidade do item, consumo médio (l/hora, itens por hora) e rendimento médio (km/l, itens por km).
        /// </summary>
        public JArray ListaConsumosDeCombustivel(string sessionId, DateTime dataInicial, DateTime dataFinal)
        {
            var imobilizado = new Imobilizado(dados);

            var consumos = dados.Tabela("AbastecimentosDeCombustiveis")
                .Where(a => ((DateTime)a["DataReferencia"]).Date >= dataInicial.Date && ((DateTime)a["DataReferencia"]).Date <= dataFinal.Date)
                .GroupBy(a => (int)a["IdItemDeImobilizado"])
                .Select(g => consumo(imobilizado.ItemDeImobilizado(g.Key), g.Key, g.OrderBy(a => (DateTime)a["DataReferencia"]).ThenBy(a => (decimal?)a["HorimetroOdometro"]).ToList()))
                .OrderBy(c => (string)c["NomeDaCategoriaDeImobilizado"], Dados.OrdemAlfabetica)
                .ThenBy(c => (string)c["NomeDoItemDeImobilizado"], Dados.OrdemAlfabetica);

            return new JArray(consumos);
        }

        private JObject consumo(JObject bem, int idItemDeImobilizado, List<JObject> abastecimentos)
        {
            var leituras = abastecimentos.Select(a => (decimal?)a["HorimetroOdometro"]).Where(l => l != null).Select(l => l.Value).ToList();
            var inicial = leituras.DefaultIfEmpty(0).First();
            var final = leituras.DefaultIfEmpty(0).Last();
            var trabalho = final - inicial;
            var litros = abastecimentos.Sum(a => (decimal?)a["Quantidade"] ?? 0);
            var unidade = (string)bem?["UnidadeDeTrabalho"];

            return new JObject
            {
                ["IdItemDeImobilizado"] = idItemDeImobilizado,
                ["NomeDaCategoriaDeImobilizado"] = bem?["NomeDaCategoria"],
                ["CodigoDeFrota"] = bem?["CodigoDeFrota"],
                ["NomeDoItemDeImobilizado"] = bem?["Descricao"],
                ["NomeDaFazenda"] = string.Join(", ", abastecimentos.Select(fazenda).Where(f => !string.IsNullOrEmpty(f)).Distinct()),
                ["Consumo"] = litros,
                ["ValorTotalConsumo"] = abastecimentos.Sum(a => (decimal?)a["ValorTotal"] ?? 0),
                ["HorimetroOdometroInicial"] = inicial,
                ["HorimetroOdometroFinal"] = final,
                ["UnidadeDeTrabalho"] = unidade,
                ["Trabalho"] = trabalho,
                ["ConsumoMedio"] = unidade == "Hora" && trabalho != 0 ? decimal.Round(litros / trabalho, 1) : 0,
                ["RendimentoMedio"] = unidade == "Km" && litros != 0 ? decimal.Round(trabalho / litros, 1) : 0
            };
        }

        /// <summary>
        /// O nome da fazenda do abastecimento: o gravado nele ou o da tabela de fazendas pelo IdFazenda.
        /// </summary>
        private string fazenda(JObject abastecimento)
        {
            var nome = (string)abastecimento["NomeDaFazenda"];
            var id = (int?)abastecimento["IdFazenda"];
            if (!string.IsNullOrEmpty(nome) || id == null)
            {
                return nome;
            }
            return (string)dados.Tabela("Fazendas").FirstOrDefault(f => (int)f["Id"] == id)?["Nome"];
        }
    }
}
