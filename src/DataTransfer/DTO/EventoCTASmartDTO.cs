/*
 * Record of one integration event from an origin: item, success and exception counts, a flag for
 * exceptions, and the data and exception texts.
 */
using System;

namespace DataTransfer.DTO
{
    public class EventoCTASmartDTO
    {
        public int Id { get; set; }
        public DateTime DataEHora { get; set; }
        public string Origem { get; set; }
        public int NumeroDeItens { get; set; }
        public int NumeroDeSucessos { get; set; }
        public int NumeroDeExcecoes { get; set; }
        public bool IsPossuiExcecoes { get; set; }
        public string Dados { get; set; }
        public string Excecoes { get; set; }
    }
}
