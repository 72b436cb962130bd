namespace Constants.VO
{
    /// <summary>
    /// Tipos de item de estoque, como o cadastro do estoque os grava.
    /// </summary>
    public static class TipoDeEstoqueVO
    {
        public const string Combustivel = "Combustivel";
    }
}
