// Stand-in for the ERP's server (can't be had): asset paths of ImobilizadoAPI (the hour-meter/odometer history).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Rotas
{
    public static class Imobilizado
    {
        public static void Registra(Dados dados, Dictionary<string, Func<string[], JToken, object>> rotas)
        {
            rotas["GET ImobilizadoAPI/HistoricoDeHorimetroOdometro"] = (argumentos, corpo) => historicoDeHorimetroOdometro(dados, int.Parse(argumentos[0], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// As leituras registradas do item e as dos abastecimentos dele, em ordem de data.
        /// </summary>
        private static JObject historicoDeHorimetroOdometro(Dados dados, int idItemDeImobilizado)
        {
            var item = dados.Consulta("ItensDeImobilizado", idItemDeImobilizado);

            var leituras = dados.Tabela("LeiturasDeHorimetroOdometro")
                .Where(l => (int)l["IdItemDeImobilizado"] == idItemDeImobilizado)
                .Select(l => new { Data = (DateTime)l["Data"], HorimetroOdometro = (decimal)l["HorimetroOdometro"], Origem = (string)l["Origem"] })
                .Concat(dados.Tabela("AbastecimentosDeCombustiveis")
                    .Where(a => (int)a["IdItemDeImobilizado"] == idItemDeImobilizado && (decimal?)a["HorimetroOdometro"] != null)
                    .Select(a => new { Data = (DateTime)a["DataReferencia"], HorimetroOdometro = (decimal)a["HorimetroOdometro"], Origem = $"Abastecimento {a["Id"]}" }))
                .OrderBy(l => l.Data)
                .ThenBy(l => l.HorimetroOdometro);

            return new JObject
            {
                ["IdItemDeImobilizado"] = item["Id"],
                ["CodigoDeFrota"] = item["CodigoDeFrota"],
                ["Descricao"] = item["Descricao"],
                ["UnidadeDeTrabalho"] = item["UnidadeDeTrabalho"],
                ["Leituras"] = JArray.FromObject(leituras)
            };
        }
    }
}
