namespace GRBase.generico
{
    /// <summary>
    /// Tela de lista aberta como filha da janela principal (MDI).
    /// </summary>
    public partial class GenericFormChild : GenericForm
    {
        public virtual void AtribuiPermissoes()
        {
        }
    }
}
