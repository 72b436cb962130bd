namespace GRBase.generico
{
    /// <summary>
    /// Diálogo de edição; Fecha(true) o encerra com DialogResult.OK.
    /// </summary>
    public class GenericFormModal : GenericForm
    {
        public virtual void AplicaModoConsulta()
        {
        }
    }
}
