/*
 * Accounting account record: classification, short code, name, whether it requires a cost center,
 * and whether it is active.
 */
namespace DataTransfer.DTO
{
    public class ContaContabilDTO
    {
        public int Id { get; set; }
        public string Classificacao { get; set; }
        public int CodigoReduzido { get; set; }
        public string Nome { get; set; }
        public bool ExigeCentroDeCustos { get; set; }
        public bool IsAtiva { get; set; }
    }
}
