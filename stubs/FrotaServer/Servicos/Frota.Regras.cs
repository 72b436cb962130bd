// Stand-in for the ERP's server (can't be had): fleet service, maintenance rules (per asset and maintenance type, by days, hours or km).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class Frota
    {
        private const string TabelaDeRegrasDeManutencao = "RegrasDeManutencao";
        private const string TransacaoDeRegrasDeManutencao = "REGRAS DE MANUTENÇÃO";

        private static readonly string[] camposDaRegra =
        {
            "Id", "TimeStamp", "IsAtiva", "IdItemDeImobilizado", "IdTipoDeManutencao", "TipoDeCiclo", "Ciclo",
            "HorasPrimeiraOcorrencia", "KmPrimeiraOcorrencia", "DataPrimeiraOcorrencia", "Observacoes"
        };

        /// <summary>
        /// Regras dos bens das categorias e unidades de negócio e dos tipos de manutenção do filtro (um filtro ligado
        /// e sem ids não restringe), com os bens, categorias, tipos e unidades a que se referem.
        /// </summary>
        public JObject ConsultaRegrasDeManutencao(string sessionId, JObject filtro)
        {
            return filtra(TabelaDeRegrasDeManutencao, filtro, r => true, campos);
        }

        /// <summary>
        /// A regra com o bem (código de frota, placa, categoria, unidade de negócio e leitura atual) e o tipo de manutenção.
        /// </summary>
        public JObject ConsultaRegraDeManutencao(string sessionId, int id)
        {
            var regra = campos(dados.Consulta(TabelaDeRegrasDeManutencao, id));
            var bem = completaComBemETipo(regra);
            regra["Placa"] = bem?["Placa"];
            regra["UltimaLeituraDeHorimetroOdometro"] = bem?["HorimetroOdometroAtual"];
            return regra;
        }

        /// <summary>
        /// Guarda a regra só com a primeira ocorrência do tipo de ciclo dela (data, horas ou km).
        /// </summary>
        public JObject SalvaRegraDeManutencao(string sessionId, JObject regra)
        {
            var registro = campos(regra);
            var tipoDeCiclo = (string)registro["TipoDeCiclo"];
            var erros = new List<string>();

            if (new Imobilizado(dados).ItemDeImobilizado((int?)registro["IdItemDeImobilizado"] ?? 0) == null)
            {
                erros.Add("Bem não encontrado!");
            }
            if (!dados.Tabela(TabelaDeTiposDeManutencoes).Any(t => (int)t["Id"] == ((int?)registro["IdTipoDeManutencao"] ?? 0)))
            {
                erros.Add("Tipo de manutenção não encontrado!");
            }
            if (((int?)registro["Ciclo"] ?? 0) <= 0)
            {
                erros.Add("Frequência não informada!");
            }

            var primeiraOcorrencia = tipoDeCiclo == "Dias" ? "DataPrimeiraOcorrencia" : tipoDeCiclo == "Horas" ? "HorasPrimeiraOcorrencia" : tipoDeCiclo == "Km" ? "KmPrimeiraOcorrencia" : null;
            if (primeiraOcorrencia == null)
            {
                erros.Add("Periodicidade inválida!");
            }
            else if (registro[primeiraOcorrencia] == null || registro[primeiraOcorrencia].Type == JTokenType.Null)
            {
                erros.Add("Primeira manutenção não informada!");
            }
            if (erros.Any())
            {
                throw new Exception(string.Join(Environment.NewLine, erros));
            }

            foreach (var campo in new[] { "DataPrimeiraOcorrencia", "HorasPrimeiraOcorrencia", "KmPrimeiraOcorrencia" }.Where(c => c != primeiraOcorrencia))
            {
                registro[campo] = null;
            }

            return identificador(dados.Salva(TabelaDeRegrasDeManutencao, registro, sessionId, TransacaoDeRegrasDeManutencao));
        }

        public void ExcluiRegrasDeManutencao(string sessionId, int[] ids)
        {
            foreach (var id in ids ?? new int[0])
            {
                dados.Exclui(TabelaDeRegrasDeManutencao, id, sessionId, TransacaoDeRegrasDeManutencao);
            }
        }

        private static JObject campos(JObject regra)
        {
            return new JObject(camposDaRegra.Select(c => new JProperty(c, regra[c]?.DeepClone())));
        }

        /// <summary>
        /// As linhas da tabela (com os campos dados) dos bens das categorias e unidades de negócio e dos tipos do filtro
        /// que atendem a condição, ordenadas pelo bem, com os bens, categorias, unidades e tipos a que se referem.
        /// </summary>
        private JObject filtra(string tabela, JObject filtro, Func<JObject, bool> condicao, Func<JObject, JObject> camposDoItem)
        {
            var imobilizado = new Imobilizado(dados);
            var linhas = dados.Tabela(tabela)
                .Select(l => (Linha: l, Bem: imobilizado.ItemDeImobilizado((int)l["IdItemDeImobilizado"])))
                .Where(l => atende(filtro, "Categorias", (int?)l.Bem?["IdCategoria"])
                    && atende(filtro, "TiposDeManutencao", (int?)l.Linha["IdTipoDeManutencao"])
                    && atende(filtro, "UnidadesDeNegocio", (int?)l.Bem?["IdUnidadeDeNegocio"])
                    && condicao(l.Linha))
                .OrderBy(l => (string)l.Bem?["Descricao"], Dados.OrdemAlfabetica)
                .ThenBy(l => (int)l.Linha["Id"])
                .ToList();

            var itens = new JArray(linhas.Select(l =>
            {
                var item = camposDoItem(l.Linha);
                item["IdCategoriaDeImobilizado"] = l.Bem?["IdCategoria"];
                item["IdUnidadeDeNegocio"] = l.Bem?["IdUnidadeDeNegocio"];
                return item;
            }));
            var bens = linhas.Where(l => l.Bem != null).Select(l => l.Bem).GroupBy(b => (int)b["Id"]).Select(g => g.First()).ToList();

            return new JObject
            {
                ["Itens"] = itens,
                ["ItensDeImobilizado"] = new JArray(bens),
                ["Categorias"] = referenciados("CategoriasDeImobilizado", bens.Select(b => (int?)b["IdCategoria"])),
                ["UnidadesDeNegocio"] = referenciados("UnidadesDeNegocio", bens.Select(b => (int?)b["IdUnidadeDeNegocio"])),
                ["TiposDeManutencao"] = referenciados(TabelaDeTiposDeManutencoes, linhas.Select(l => (int?)l.Linha["IdTipoDeManutencao"]))
            };
        }

        /// <summary>
        /// Põe na linha o código de frota, a descrição, a categoria e a unidade de negócio do bem e a descrição do tipo de manutenção; devolve o bem.
        /// </summary>
        private JObject completaComBemETipo(JObject linha)
        {
            var bem = new Imobilizado(dados).ItemDeImobilizado((int)linha["IdItemDeImobilizado"]);
            var tipo = dados.Tabela(TabelaDeTiposDeManutencoes).FirstOrDefault(t => (int)t["Id"] == (int)linha["IdTipoDeManutencao"]);

            linha["CodigoDeFrota"] = bem?["CodigoDeFrota"];
            linha["DescricaoDoItemDeImobilizado"] = bem?["Descricao"];
            linha["IdCategoriaDeImobilizado"] = bem?["IdCategoria"];
            linha["NomeDaCategoriaDeImobilizado"] = bem?["NomeDaCategoria"];
            linha["IdUnidadeDeNegocio"] = bem?["IdUnidadeDeNegocio"];
            linha["NomeDaUnidadeDeNegocio"] = bem?["NomeDaUnidadeDeNegocio"];
            linha["DescricaoDoTipoDeManutencao"] = tipo?["Descricao"];
            return bem;
        }

        private static bool atende(JObject filtro, string nome, int? id)
        {
            var ids = filtro?["Ids" + nome] as JArray;
            var isFiltrar = (bool?)filtro?["IsFiltrar" + nome] ?? false;
            return !isFiltrar || ids == null || ids.Count == 0 || (id.HasValue && ids.Any(i => (int)i == id.Value));
        }

        private JArray referenciados(string tabela, IEnumerable<int?> ids)
        {
            var usados = new HashSet<int?>(ids);
            return new JArray(dados.Tabela(tabela).Where(r => usados.Contains((int)r["Id"])).Select(r => r.DeepClone()));
        }
    }
}
