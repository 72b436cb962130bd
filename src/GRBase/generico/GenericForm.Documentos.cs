/*
 * Fetches the documents linked to the given type and id using the session id, then shows them in a
 * modal dialog titled titulo; if the fetch throws, no window opens.
 */
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.generico
{
    public partial class GenericForm
    {
        public void ConsultaDocumentosVinculados(string titulo, string tipo, int id)
        {
            using (var view = new FDocumentosVinculados(titulo, Documentos.ListaDocumentosVinculados(Login.SessionId, tipo, id)))
            {
                view.ShowDialog();
            }
        }
    }
}
