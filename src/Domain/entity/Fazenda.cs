/*
 * Farm: id, name, and Ativa stored as an int.
 */
namespace Domain.entity
{
    public class Fazenda
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public int Ativa { get; set; }
    }
}
