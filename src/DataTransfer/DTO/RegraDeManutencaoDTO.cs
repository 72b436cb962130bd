/*
 * Maintenance rule for one asset: whether it is active, the asset and its category, business unit
 * and last meter reading, the maintenance type, cycle type and cycle, and the first occurrence.
 */
using System;

namespace DataTransfer.DTO
{
    public class RegraDeManutencaoDTO
    {
        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
        public bool IsAtiva { get; set; }
        public int IdItemDeImobilizado { get; set; }
        public string CodigoDeFrota { get; set; }
        public string DescricaoDoItemDeImobilizado { get; set; }
        public string Placa { get; set; }
        public int IdCategoriaDeImobilizado { get; set; }
        public string NomeDaCategoriaDeImobilizado { get; set; }
        public int? IdUnidadeDeNegocio { get; set; }
        public string NomeDaUnidadeDeNegocio { get; set; }
        public decimal? UltimaLeituraDeHorimetroOdometro { get; set; }
        public int IdTipoDeManutencao { get; set; }
        public string DescricaoDoTipoDeManutencao { get; set; }
        public string TipoDeCiclo { get; set; }
        public int Ciclo { get; set; }
        /// <summary>
        /// First occurrence by hours, km or date; each is nullable, so only some may be set.
        /// </summary>
        public decimal? HorasPrimeiraOcorrencia { get; set; }
        public decimal? KmPrimeiraOcorrencia { get; set; }
        public DateTime? DataPrimeiraOcorrencia { get; set; }
        public string Observacoes { get; set; }
    }
}
