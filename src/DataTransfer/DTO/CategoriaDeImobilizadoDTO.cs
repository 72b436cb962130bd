/*
 * Pairs a fixed-asset category's id with its name.
 */
namespace DataTransfer.DTO
{
    public class CategoriaDeImobilizadoDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
    }
}
