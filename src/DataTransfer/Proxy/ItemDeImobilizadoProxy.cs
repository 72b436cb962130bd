namespace DataTransfer.Proxy
{
    /// <summary>
    /// Bem do imobilizado com os nomes de sua categoria e unidade de negócio e a leitura atual de horímetro/odômetro.
    /// </summary>
    public class ItemDeImobilizadoProxy
    {
        public int Id { get; set; }
        public string CodigoDeFrota { get; set; }
        public string Descricao { get; set; }
        public string Placa { get; set; }
        public int IdCategoria { get; set; }
        public string NomeDaCategoria { get; set; }
        public int? IdUnidadeDeNegocio { get; set; }
        public string NomeDaUnidadeDeNegocio { get; set; }
        public string UnidadeDeTrabalho { get; set; }
        public decimal? HorimetroOdometroAtual { get; set; }
        public bool IsAtivo { get; set; }
        public bool ConsomeCombustivel { get; set; }
        public string RelacaoDePosse { get; set; }
        public int? IdProprietario { get; set; }
        public string NomeDoProprietario { get; set; }
    }
}
