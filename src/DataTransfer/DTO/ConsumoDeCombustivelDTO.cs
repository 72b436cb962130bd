namespace DataTransfer.DTO
{
    /// <summary>
    /// Consumo de combustível de um item do imobilizado num período: litros e valor abastecidos, primeira e última
    /// leitura, trabalho feito (última - primeira) na unidade do item e as médias (l/hora ou km/l).
    /// </summary>
    public class ConsumoDeCombustivelDTO
    {
        public virtual int IdItemDeImobilizado { get; set; }
        public virtual string NomeDaCategoriaDeImobilizado { get; set; }
        public virtual string CodigoDeFrota { get; set; }
        public virtual string NomeDoItemDeImobilizado { get; set; }
        public virtual string NomeDaFazenda { get; set; }
        public virtual decimal Consumo { get; set; }
        public virtual decimal ValorTotalConsumo { get; set; }
        public virtual decimal HorimetroOdometroInicial { get; set; }
        public virtual decimal HorimetroOdometroFinal { get; set; }
        public virtual string UnidadeDeTrabalho { get; set; }
        public virtual decimal Trabalho { get; set; }
        public virtual decimal ConsumoMedio { get; set; }
        public virtual decimal RendimentoMedio { get; set; }

        public virtual string TrabalhoAsString
        {
            get
            {
                return string.Format("{0:#,##0.00} {1}", Trabalho, UnidadeDeTrabalho);
            }
        }

        public virtual bool IsSummary
        {
            get
            {
                return false;
            }
        }
    }
}
