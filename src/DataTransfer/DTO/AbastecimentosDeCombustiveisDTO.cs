/*
 * Holds a period's fuel supplies as flat rows that carry only ids, plus lookup lists for the
 * assets and crop years those ids point to. Denormaliza copies the asset's fleet code, plate and
 * description, and the crop year's formatted text, into each row, so a grid can show them without
 * further lookups. All three lists start empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Os abastecimentos de um período, com os bens e anos agrícolas a que se referem; Denormaliza põe em cada
    /// abastecimento o código de frota, a placa e a descrição do bem e o ano formatado.
    /// </summary>
    public class AbastecimentosDeCombustiveisDTO
    {
        public class Abastecimento
        {
            public int Id { get; set; }
            public DateTime DataReferencia { get; set; }
            public int IdAnoAgricola { get; set; }
            public string AnoFormatado { get; set; }
            public int IdItemDeImobilizado { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Placa { get; set; }
            public string DescricaoDoItemDeImobilizado { get; set; }
            public decimal HorimetroOdometro { get; set; }
            public int IdItemDeEstoque { get; set; }
            public string NomeDoItemDeEstoque { get; set; }
            public int IdLocalDeArmazenagem { get; set; }
            public string NomeDoLocalDeArmazenagem { get; set; }
            public string NomeDaOperacao { get; set; }
            public string NomeDoOperador { get; set; }
            public string NomeDaFazenda { get; set; }
            public int? IdCentroDeCusto { get; set; }
            public string NomeDoCentroDeCusto { get; set; }
            public decimal Quantidade { get; set; }
            public decimal CustoMedio { get; set; }
            public decimal ValorTotal { get; set; }
        }

        public class ItemDeImobilizado
        {
            public int Id { get; set; }
            public string CodigoDeFrota { get; set; }
            public string Placa { get; set; }
            public string Descricao { get; set; }
        }

        public List<Abastecimento> Abastecimentos { get; set; } = new List<Abastecimento>();
        public List<ItemDeImobilizado> ItensDeImobilizado { get; set; } = new List<ItemDeImobilizado>();
        public List<AnoAgricolaDTO> AnosAgricolas { get; set; } = new List<AnoAgricolaDTO>();

        public void Denormaliza()
        {
            // For each row, both lookup lists are scanned in order, so cost grows with rows times
            // list length. If ids repeat, the first match wins.
            foreach (var abastecimento in Abastecimentos)
            {
                var item = ItensDeImobilizado.FirstOrDefault(i => i.Id == abastecimento.IdItemDeImobilizado);
                // When no asset matches, the three asset fields keep whatever they already held.
                if (item != null)
                {
                    abastecimento.CodigoDeFrota = item.CodigoDeFrota;
                    abastecimento.Placa = item.Placa;
                    abastecimento.DescricaoDoItemDeImobilizado = item.Descricao;
                }
                // Unlike the asset fields, the crop year is always assigned: no match sets
                // AnoFormatado to null.
                abastecimento.AnoFormatado = AnosAgricolas.FirstOrDefault(a => a.Id == abastecimento.IdAnoAgricola)?.AnoFormatado;
            }
        }
    }
}
