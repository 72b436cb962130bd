/*
 * Operator: id, name and whether the operator is active.
 */
namespace DataTransfer.DTO
{
    public class OperadorDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public bool IsAtivo { get; set; }
    }
}
