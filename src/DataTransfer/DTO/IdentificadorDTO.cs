using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// O que o servidor devolve ao salvar um registro.
    /// </summary>
    public class IdentificadorDTO
    {
        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
