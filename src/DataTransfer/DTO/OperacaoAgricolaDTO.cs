/*
 * Farming operation: id, name and whether it is active.
 */
namespace DataTransfer.DTO
{
    public class OperacaoAgricolaDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public bool IsAtiva { get; set; }
    }
}
