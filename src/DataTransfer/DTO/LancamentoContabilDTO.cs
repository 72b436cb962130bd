using System;
using System.Collections.Generic;
using Domain.entity;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Lançamento contábil de uma operação: suas partidas de débito e crédito.
    /// </summary>
    public class LancamentoContabilDTO
    {
        public DateTime Data { get; set; }
        public string Historico { get; set; }
        public List<PartidaContabil> Partidas { get; set; } = new List<PartidaContabil>();
    }
}
