/*
 * Data holder for one fuel supply: date, crop year, storage place, stock item and quantity, the
 * asset supplied with its meter reading, and the operation, operator, farm and cost center. Each
 * reference is kept as an id beside its display name. Nullable ids mark the optional references,
 * while the debit account id is required.
 */
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Um abastecimento de combustível como o diálogo o edita; CustoMedio e ValorTotal vêm do servidor ao salvar.
    /// </summary>
    public class AbastecimentoDeCombustivelDTO
    {
        /// <summary>
        /// Snapshot of the supplied asset, so its unit and owner travel with the supply.
        /// IdProprietario is nullable, so an asset may have no owner.
        /// </summary>
        public class ItemDeImobilizadoDTO
        {
            public int Id { get; set; }
            public string Descricao { get; set; }
            public string CodigoDeFrota { get; set; }
            public string UnidadeDeTrabalho { get; set; }
            public int? IdProprietario { get; set; }
            public string NomeDoProprietario { get; set; }
            public string RelacaoDePosse { get; set; }
        }

        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
        public DateTime DataReferencia { get; set; }
        public int IdAnoAgricola { get; set; }
        public string NomeDoAnoAgricola { get; set; }
        public int IdLocalDeArmazenagem { get; set; }
        public string NomeDoLocalDeArmazenagem { get; set; }
        public int IdItemDeEstoque { get; set; }
        public string NomeDoItemDeEstoque { get; set; }
        public decimal Quantidade { get; set; }
        public ItemDeImobilizadoDTO ItemDeImobilizado { get; set; }
        public decimal HorimetroOdometro { get; set; }
        public int? IdOperacao { get; set; }
        public string NomeDaOperacao { get; set; }
        public int? IdOperador { get; set; }
        public string NomeDoOperador { get; set; }
        public int? IdFazenda { get; set; }
        public string NomeDaFazenda { get; set; }
        public int IdContaDebito { get; set; }
        public string NomeDaContaDebito { get; set; }
        public int? IdCentroDeCusto { get; set; }
        public string NomeDoCentroDeCusto { get; set; }
        public decimal CustoMedio { get; set; }
        public decimal ValorTotal { get; set; }
    }
}
