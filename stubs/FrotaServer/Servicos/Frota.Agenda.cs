// Stand-in for the ERP's server (can't be had): fleet service, the maintenance schedule (what is due per asset and type, and what was done).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class Frota
    {
        private const string TabelaDeManutencoesAgendadas = "ManutencoesAgendadas";
        private const string TransacaoDaAgendaDeManutencoes = "AGENDA DE MANUTENÇÕES";

        private static readonly string[] camposDaManutencaoAgendada =
        {
            "Id", "TimeStamp", "IdRegra", "IdItemDeImobilizado", "IdTipoDeManutencao", "TipoDeCiclo",
            "DataPrevista", "HorimetroPrevisto", "KmPrevisto", "DataRealizada", "HorimetroRealizado", "KmRealizado", "Observacoes"
        };

        /// <summary>
        /// Manutenções agendadas dos bens das categorias e unidades de negócio e dos tipos do filtro (um filtro ligado
        /// e sem ids não restringe); no período, as que têm a data de realização (a realizada, ou a prevista enquanto
        /// não realizada) dentro dele; nas situações, as realizadas (com data realizada) e/ou as a realizar.
        /// </summary>
        public JObject ConsultaAgenda(string sessionId, JObject filtro)
        {
            return filtra(TabelaDeManutencoesAgendadas, filtro, m => atendePeriodo(filtro, m) && atendeSituacao(filtro, m), m =>
            {
                var item = camposDe(m);
                item.Remove("Observacoes");
                return item;
            });
        }

        /// <summary>
        /// A manutenção agendada com o bem (código de frota, categoria, unidade de negócio) e o tipo de manutenção.
        /// </summary>
        public JObject ConsultaManutencaoAgendada(string sessionId, int id)
        {
            var manutencao = camposDe(dados.Consulta(TabelaDeManutencoesAgendadas, id));
            completaComBemETipo(manutencao);
            return manutencao;
        }

        public JObject SalvaManutencaoAgendada(string sessionId, JObject manutencao)
        {
            return identificador(dados.Salva(TabelaDeManutencoesAgendadas, camposDe(manutencao), sessionId, TransacaoDaAgendaDeManutencoes));
        }

        public void ExcluiManutencoesAgendadas(string sessionId, int[] ids)
        {
            foreach (var id in ids ?? new int[0])
            {
                dados.Exclui(TabelaDeManutencoesAgendadas, id, sessionId, TransacaoDaAgendaDeManutencoes);
            }
        }

        private static JObject camposDe(JObject manutencao)
        {
            return new JObject(camposDaManutencaoAgendada.Select(c => new JProperty(c, manutencao[c]?.DeepClone())));
        }

        private static bool isRealizada(JObject manutencao)
        {
            return (DateTime?)manutencao["DataRealizada"] != null;
        }

        private static bool atendePeriodo(JObject filtro, JObject manutencao)
        {
            if (!((bool?)filtro?["IsFiltrarPeriodoRealizacao"] ?? false))
            {
                return true;
            }
            var periodo = filtro["PeriodoRealizacao"];
            var data = (DateTime?)manutencao["DataRealizada"] ?? (DateTime?)manutencao["DataPrevista"];
            return data.HasValue && data.Value.Date >= ((DateTime)periodo["DataInicial"]).Date && data.Value.Date <= ((DateTime)periodo["DataFinal"]).Date;
        }

        private static bool atendeSituacao(JObject filtro, JObject manutencao)
        {
            var situacoes = (filtro?["Situacoes"] as JArray)?.Select(s => (string)s).ToList();
            if (!((bool?)filtro?["IsFiltrarSituacoes"] ?? false) || situacoes == null || situacoes.Count == 0)
            {
                return true;
            }
            return situacoes.Contains(isRealizada(manutencao) ? "Realizada" : "A Realizar");
        }
    }
}
