/*
 * Lets the user pick files in an open-file dialog that starts in the personal folder. Each file is
 * uploaded in turn as a document linked to the given type and id, with the wait cursor shown
 * meanwhile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase.generico;
using WebserviceClients.Services;

namespace Facilities.Services
{
    /// <summary>
    /// Escolhe arquivos e os guarda no servidor, vinculados ao tipo e id do registro.
    /// </summary>
    public class ImportadorDeDocumentosCompartilhados
    {
        private readonly IView view;

        public ImportadorDeDocumentosCompartilhados(IView view)
        {
            this.view = view;
        }

        public void Importa(string titulo, string tipo, int id)
        {
            using (var dialogo = new OpenFileDialog { Title = titulo, Multiselect = true, InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) })
            {
                // Cancelling the dialog uploads nothing and leaves the cursor alone.
                if (dialogo.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    view.showWaitCursor();

                    // One call per file, each file read whole into memory. If a read or upload
                    // fails, files already sent stay sent, the rest are skipped, and the exception
                    // propagates after finally restores the cursor.
                    foreach (var arquivo in dialogo.FileNames)
                    {
                        Documentos.AnexaDocumento(Login.SessionId, new DocumentoVinculadoDTO
                        {
                            TipoDoVinculo = tipo,
                            IdDoVinculo = id,
                            NomeDoArquivo = Path.GetFileName(arquivo),
                            Conteudo = File.ReadAllBytes(arquivo)
                        });
                    }
                }
                finally
                {
                    view.showDefaultCursor();
                }
            }
        }
    }
}
