/*
 * Asks for paper and orientation in a modal FConfiguraImpressao dialog preset with the proposed
 * orientation. It then builds the grid PDF with PdfBuilder, writes it to a temporary file and
 * opens it with PdfViewer. Any exception is shown as a message, and the cursor is always reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Facilities.classes;

namespace GRBase.generico
{
    public partial class GenericFormChild
    {
        /// <summary>
        /// PDF da grade: pergunta o papel e a orientação (isPaisagem é a orientação proposta), gera, grava na pasta
        /// temporária e entrega ao visualizador do sistema.
        /// </summary>
        public void exportToPdf(DataGridView grid, string titulo, Dictionary<string, string> subtitulo, string nomeDoAplicativo, bool isPaisagem)
        {
            try
            {
                // The using declaration disposes the dialog when the try block ends.
                using var fConfig = new FConfiguraImpressao();
                fConfig.cbOrientacao.Text = isPaisagem ? "Paisagem" : "Retrato";
                // Cancelling returns without building anything; the finally block still restores
                // the cursor.
                if (fConfig.ShowDialog() != DialogResult.OK) return;

                this.showWaitCursor();

                // The paper is the combo's SelectedIndex (PdfBuilder uses A4 when it is out of
                // range, including -1). The orientation is read back after the dialog, so the
                // user's choice overrides isPaisagem.
                PdfUtility.PdfViewer.View(
                    FileWriter.Write(
                        PdfUtility.PdfBuilder.Build(
                            fConfig.cbPapel.SelectedIndex,
                            grid: grid,
                            titulo: titulo,
                            subtitulo: subtitulo,
                            nomeDoAplicativo: nomeDoAplicativo,
                            isPaisagem: fConfig.cbOrientacao.Text == "Paisagem")));
            }
            catch (Exception ex)
            {
                this.showMessage(ex);
            }
            finally
            {
                this.showDefaultCursor();
            }
        }
    }
}
