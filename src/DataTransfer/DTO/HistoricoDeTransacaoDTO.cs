/*
 * One history entry of a transaction: when, by whom, and what.
 */
using System;

namespace DataTransfer.DTO
{
    public class HistoricoDeTransacaoDTO
    {
        public DateTime Data { get; set; }
        public string Usuario { get; set; }
        public string Descricao { get; set; }
    }
}
