/*
 * Scheduled maintenance record, with the asset, category, business unit and maintenance type each
 * given both as an id and as display text.
 */
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Manutenção agendada de um bem: o previsto e o realizado conforme o tipo de ciclo (data, horímetro ou km).
    /// </summary>
    public class ManutencaoAgendadaDTO
    {
        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Nullable, so a scheduled maintenance can exist without a maintenance rule.
        /// </summary>
        public int? IdRegra { get; set; }
        public int IdItemDeImobilizado { get; set; }
        public string CodigoDeFrota { get; set; }
        public string DescricaoDoItemDeImobilizado { get; set; }
        public int IdCategoriaDeImobilizado { get; set; }
        public string NomeDaCategoriaDeImobilizado { get; set; }
        /// <summary>
        /// Nullable, so the record may carry no business unit.
        /// </summary>
        public int? IdUnidadeDeNegocio { get; set; }
        public string NomeDaUnidadeDeNegocio { get; set; }
        public int IdTipoDeManutencao { get; set; }
        public string DescricaoDoTipoDeManutencao { get; set; }
        public string TipoDeCiclo { get; set; }
        public DateTime? DataPrevista { get; set; }
        public decimal? HorimetroPrevisto { get; set; }
        public decimal? KmPrevisto { get; set; }
        /// <summary>
        /// Planned and realized values are each nullable, so a record can carry any mix of them;
        /// nothing in this class ties them to TipoDeCiclo.
        /// </summary>
        public DateTime? DataRealizada { get; set; }
        public decimal? HorimetroRealizado { get; set; }
        public decimal? KmRealizado { get; set; }
        public string Observacoes { get; set; }
    }
}
