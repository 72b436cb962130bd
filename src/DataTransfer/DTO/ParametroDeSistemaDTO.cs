/*
 * Named text parameter; ValorAsBool is true only for "true" in any case, or "1".
 */
namespace DataTransfer.DTO
{
    public class ParametroDeSistemaDTO
    {
        public string Nome { get; set; }
        public string Valor { get; set; }

        public bool ValorAsBool => string.Equals(Valor, "true", System.StringComparison.OrdinalIgnoreCase) || Valor == "1";
    }
}
