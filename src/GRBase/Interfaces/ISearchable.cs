namespace GRBase.Interfaces
{
    /// <summary>
    /// View model que filtra sua lista pelo texto da caixa Localizar.
    /// </summary>
    public interface ISearchable
    {
        string TextToSearch { get; set; }
    }
}
