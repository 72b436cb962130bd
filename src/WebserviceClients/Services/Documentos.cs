/*
 * Each method posts the session id and then its own arguments, in order, through RestClient.Chama.
 * Attaching a document returns an IdentificadorDTO, and ConsultaDocumento fetches one document by
 * its id.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Documentos compartilhados: arquivos guardados no servidor e vinculados a um registro pelo tipo e id.
    /// </summary>
    public static class Documentos
    {
        public static IdentificadorDTO AnexaDocumento(string sessionId, DocumentoVinculadoDTO documento)
        {
            return RestClient.Chama<IdentificadorDTO>("Documentos/AnexaDocumento", sessionId, documento);
        }

        public static List<DocumentoVinculadoDTO> ListaDocumentosVinculados(string sessionId, string tipo, int id)
        {
            // The server receives the array [sessionId, tipo, id], so the argument order matters.
            return RestClient.Chama<List<DocumentoVinculadoDTO>>("Documentos/ListaDocumentosVinculados", sessionId, tipo, id);
        }

        public static DocumentoVinculadoDTO ConsultaDocumento(string sessionId, int id)
        {
            return RestClient.Chama<DocumentoVinculadoDTO>("Documentos/ConsultaDocumento", sessionId, id);
        }
    }
}
