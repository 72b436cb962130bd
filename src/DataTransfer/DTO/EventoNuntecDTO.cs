/*
 * Record of one integration event: when and from where, whether it had exceptions, and its data
 * and exception texts.
 */
using System;

namespace DataTransfer.DTO
{
    public class EventoNuntecDTO
    {
        public int Id { get; set; }
        public DateTime DataEHora { get; set; }
        public string Origem { get; set; }
        public bool IsPossuiExcecoes { get; set; }
        public string Dados { get; set; }
        public string Excecoes { get; set; }
    }
}
