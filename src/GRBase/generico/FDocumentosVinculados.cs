/*
 * Shows a list of DocumentoVinculadoDTO in the inherited grid using four columns: file, date, user
 * and size. It adds an Abrir button that is also the AcceptButton, and double-clicking a row does
 * the same thing. Abrir downloads the current row's content by its Id, writes it to a temporary
 * file with the document's extension and opens that file through Process.Start. Any failure is
 * shown as a warning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace GRBase.generico
{
    /// <summary>
    /// Lista os documentos vinculados a um registro; Abrir grava o escolhido na pasta temporária e o entrega ao programa do sistema.
    /// </summary>
    public class FDocumentosVinculados : FConsultaEmGrade
    {
        private Button btAbrir;

        public FDocumentosVinculados(string titulo, List<DocumentoVinculadoDTO> documentos)
            : base("Documentos vinculados - " + titulo, documentos,
                DataGridFacilities.Coluna("NomeDoArquivo", "Arquivo"),
                DataGridFacilities.Coluna("Data", "Data", 110, "dd/MM/yyyy HH:mm"),
                DataGridFacilities.Coluna("Usuario", "Usuário", 120),
                DataGridFacilities.Coluna("Tamanho", "Tamanho", 90, "#,##0 bytes"))
        {
            btAbrir = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Location = new System.Drawing.Point(376, 282), Name = "btAbrir", Text = "Abrir" };
            btAbrir.Click += btAbrir_Click;
            Controls.Add(btAbrir);
            AcceptButton = btAbrir;
            // Single selection makes CurrentRow the one document that gets opened.
            grid.MultiSelect = false;
            // A double-click goes through the button, so it follows the same path as Abrir,
            // including its error handling.
            grid.CellDoubleClick += (s, e) => btAbrir.PerformClick();
        }

        private void btAbrir_Click(object sender, EventArgs e)
        {
            // Nothing happens when there is no current row or its item is not a
            // DocumentoVinculadoDTO.
            var documento = grid.CurrentRow?.DataBoundItem as DocumentoVinculadoDTO;
            if (documento == null)
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var conteudo = Documentos.ConsultaDocumento(Login.SessionId, documento.Id).Conteudo;
                // The extension comes from the file name so the system can pick a program for it;
                // a name without an extension produces a file with no extension.
                Process.Start(FileWriter.Write(conteudo, Path.GetExtension(documento.NomeDoArquivo)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The cursor is reset even when the download or the opening fails.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
