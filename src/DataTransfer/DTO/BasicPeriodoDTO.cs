/*
 * Date range for filters, with checks a caller can run before using it: whether each end was
 * filled in, whether it reaches the lower date bound, and whether the ends are reversed.
 */
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Período de datas dos filtros; uma data não informada é DateTime.MinValue.
    /// </summary>
    public class BasicPeriodoDTO
    {
        /// <summary>
        /// Dates before this bound make IsDataInicialValida or IsDataFinalValida false, and that
        /// includes DateTime.MinValue, the unset value.
        /// </summary>
        private static readonly DateTime menorDataValida = new DateTime(1753, 1, 1);

        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }

        public bool IsDataInicialInformada => DataInicial != DateTime.MinValue;
        public bool IsDataFinalInformada => DataFinal != DateTime.MinValue;
        public bool IsDataInicialValida => DataInicial >= menorDataValida;
        public bool IsDataFinalValida => DataFinal >= menorDataValida;
        public bool IsDataInicialPosteriorADataFinal => DataInicial > DataFinal;
        /// <summary>
        /// Counts both ends and ignores the time of day. For example, 01/03 to 03/03 gives 2 + 1 =
        /// 3, equal dates give 1, and reversed dates give zero or less.
        /// </summary>
        public int NumeroDeDias => (DataFinal.Date - DataInicial.Date).Days + 1;
        public string Descricao => $"{DataInicial:dd/MM/yyyy} a {DataFinal:dd/MM/yyyy}";

        public BasicPeriodoDTO()
        {
        }

        public BasicPeriodoDTO(DateTime dataInicial, DateTime dataFinal)
        {
            DataInicial = dataInicial;
            DataFinal = dataFinal;
        }

        public BasicPeriodoDTO Clone()
        {
            return new BasicPeriodoDTO(DataInicial, DataFinal);
        }

        public static void Copy(BasicPeriodoDTO origem, BasicPeriodoDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
        }
    }
}
