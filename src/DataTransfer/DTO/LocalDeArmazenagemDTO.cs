/*
 * Storage location id and name, plus whether it stores fuel.
 */
namespace DataTransfer.DTO
{
    public class LocalDeArmazenagemDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public bool ArmazenaCombustivel { get; set; }
    }
}
