namespace Domain.selectable
{
    /// <summary>
    /// Opção de uma lista de seleção: marcada ou não, com o id e o texto mostrado.
    /// </summary>
    public class SelectableItem
    {
        public bool Selected { get; set; }
        public int Id { get; set; }
        public string Caption { get; set; }

        public SelectableItem()
        {
        }

        public SelectableItem(bool selected, int id, string caption)
        {
            Selected = selected;
            Id = id;
            Caption = caption;
        }
    }
}
