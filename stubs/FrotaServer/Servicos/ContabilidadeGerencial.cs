// Stand-in for the ERP's server (can't be had): management accounting service (chart of accounts, cost centres, the accounting entry of a fueling).
using System;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class ContabilidadeGerencial
    {
        private readonly Dados dados;

        public ContabilidadeGerencial(Dados dados)
        {
            this.dados = dados;
        }

        public JArray ListaContasContabeis(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("ContasContabeis"), c => (string)c["Classificacao"], StringComparer.Ordinal);
        }

        public JArray ListaCentrosDeCustos(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("CentrosDeCustos"), c => (string)c["Nome"]);
        }

        /// <summary>
        /// O lançamento de um abastecimento: débito na conta e centro de custos do abastecimento, crédito na conta de
        /// estoque do combustível, ambos pelo valor do abastecimento.
        /// </summary>
        public JObject ConsultaLancamentoContabilDeAbastecimentoDeCombustivel(string sessionId, int idAbastecimento)
        {
            var abastecimento = dados.Consulta("AbastecimentosDeCombustiveis", idAbastecimento);
            var combustivel = dados.Consulta("ItensDeEstoque", (int)abastecimento["IdItemDeEstoque"]);
            var contaDebito = dados.Consulta("ContasContabeis", (int)abastecimento["IdContaDebito"]);
            var contaCredito = dados.Consulta("ContasContabeis", (int)combustivel["IdContaDeEstoque"]);
            var valor = (decimal)abastecimento["ValorTotal"];
            var ptBR = CultureInfo.GetCultureInfo("pt-BR");

            return new JObject
            {
                ["Data"] = abastecimento["DataReferencia"],
                ["Historico"] = $"Abastecimento {idAbastecimento}: {((decimal)abastecimento["Quantidade"]).ToString("#,##0.00", ptBR)} de {combustivel["Nome"]} em {abastecimento["CodigoDeFrota"]} {abastecimento["DescricaoDoItemDeImobilizado"]}",
                ["Partidas"] = new JArray
                {
                    new JObject
                    {
                        ["Classificacao"] = contaDebito["Classificacao"],
                        ["NomeDaConta"] = contaDebito["Nome"],
                        ["NomeDoCentroDeCusto"] = abastecimento["NomeDoCentroDeCusto"],
                        ["Debito"] = valor
                    },
                    new JObject
                    {
                        ["Classificacao"] = contaCredito["Classificacao"],
                        ["NomeDaConta"] = contaCredito["Nome"],
                        ["Credito"] = valor
                    }
                }
            };
        }
    }
}
