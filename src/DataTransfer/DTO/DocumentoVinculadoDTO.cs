using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Arquivo vinculado a um registro (tipo e id); a lista vem sem o conteúdo.
    /// </summary>
    public class DocumentoVinculadoDTO
    {
        public int Id { get; set; }
        public string TipoDoVinculo { get; set; }
        public int IdDoVinculo { get; set; }
        public string NomeDoArquivo { get; set; }
        public int Tamanho { get; set; }
        public DateTime Data { get; set; }
        public string Usuario { get; set; }
        public byte[] Conteudo { get; set; }
    }
}
