using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// As leituras de horímetro ou odômetro de um item do imobilizado.
    /// </summary>
    public class HistoricoDeHorimetroOdometroDTO
    {
        public class Leitura
        {
            public DateTime Data { get; set; }
            public decimal HorimetroOdometro { get; set; }
            public string Origem { get; set; }
        }

        public int IdItemDeImobilizado { get; set; }
        public string CodigoDeFrota { get; set; }
        public string Descricao { get; set; }
        public string UnidadeDeTrabalho { get; set; }
        public List<Leitura> Leituras { get; set; }
    }
}
