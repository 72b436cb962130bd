namespace Presentation.Infra.Lookup
{
    /// <summary>
    /// Opção de um LookupTextBox: o id, o texto mostrado e o objeto de origem.
    /// </summary>
    public class LookupItem
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public object Data { get; set; }
    }
}
