namespace Domain.entity
{
    /// <summary>
    /// Uma partida de um lançamento contábil: a conta, o centro de custos e o valor a débito ou a crédito.
    /// </summary>
    public class PartidaContabil
    {
        public string Classificacao { get; set; }
        public string NomeDaConta { get; set; }
        public string NomeDoCentroDeCusto { get; set; }
        public decimal? Debito { get; set; }
        public decimal? Credito { get; set; }
    }
}
