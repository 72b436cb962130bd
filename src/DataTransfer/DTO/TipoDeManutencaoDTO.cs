/*
 * Maintenance type record; Copia copies all five properties, Id and TimeStamp included, from one
 * instance onto another.
 */
using System;

namespace DataTransfer.DTO
{
    public class TipoDeManutencaoDTO
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public bool IsAtivo { get; set; }
        public string Observacoes { get; set; }
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Overwrites every field of destino; neither argument may be null.
        /// </summary>
        public static void Copia(TipoDeManutencaoDTO origem, TipoDeManutencaoDTO destino)
        {
            destino.Id = origem.Id;
            destino.Descricao = origem.Descricao;
            destino.IsAtivo = origem.IsAtivo;
            destino.Observacoes = origem.Observacoes;
            destino.TimeStamp = origem.TimeStamp;
        }
    }
}
