/*
 * Builds an .xlsx workbook from the visible columns of a DataGridView, in display order, placing
 * the title, the application name and one line per filter above a bold header row and the rows'
 * formatted values. Build returns the workbook as bytes. View writes those bytes to a temporary
 * file through FileWriter.Write and passes the path to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Facilities.classes;

namespace ExcelUtility
{
    /// <summary>
    /// Planilha (.xlsx) das colunas visíveis de uma grade, na ordem em que aparecem, com título, nome do aplicativo
    /// e descrições dos filtros acima; View a grava na pasta temporária e a entrega ao programa do sistema.
    /// </summary>
    public static class XlsViewer
    {
        public static void View(DataGridView grid, string nomeDoAplicativo, string titulo, Dictionary<string, string> subtitulo = null)
        {
            Process.Start(FileWriter.Write(Build(grid, nomeDoAplicativo, titulo, subtitulo), ".xlsx"));
        }

        public static byte[] Build(DataGridView grid, string nomeDoAplicativo, string titulo, Dictionary<string, string> subtitulo = null)
        {
            // Sorting by DisplayIndex makes the sheet follow the order the user sees;
            // colunas[i].Index still addresses the matching cell in each row.
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();

            using (var planilha = new XLWorkbook())
            {
                var folha = planilha.Worksheets.Add("Planilha1");
                // linha holds the last row written, 1-based like ClosedXML cells: the title goes
                // on row 1, the application name on row 2, and each filter on the next row.
                var linha = 1;

                folha.Cell(linha, 1).Value = titulo;
                folha.Cell(linha, 1).Style.Font.Bold = true;
                folha.Cell(++linha, 1).Value = nomeDoAplicativo;

                // A null subtitle counts as no filters. The key and value are joined with no
                // separator, so the key must carry its own punctuation.
                foreach (var filtro in subtitulo ?? new Dictionary<string, string>())
                {
                    folha.Cell(++linha, 1).Value = filtro.Key + filtro.Value;
                }

                // This leaves one blank row: with two filters, the last filter is on row 4, linha
                // becomes 6, row 5 stays empty and the headers go on row 6.
                linha += 2;

                for (var i = 0; i < colunas.Count; i++)
                {
                    // Line breaks put into headers for wrapping become spaces, so each header fits
                    // on one line.
                    folha.Cell(linha, i + 1).Value = colunas[i].HeaderText.Replace('\n', ' ');
                    folha.Cell(linha, i + 1).Style.Font.Bold = true;
                }

                foreach (DataGridViewRow linhaDaGrade in grid.Rows)
                {
                    // The placeholder row of an editable grid is skipped.
                    if (linhaDaGrade.IsNewRow) continue;
                    linha++;

                    for (var i = 0; i < colunas.Count; i++)
                    {
                        // The grid's formatted text is stored, so numbers and dates land as text
                        // shown as in the grid rather than as numeric cells.
                        folha.Cell(linha, i + 1).Value = Convert.ToString(linhaDaGrade.Cells[colunas[i].Index].FormattedValue);
                    }
                }

                // Widths are fitted to every cell, so the title rows in column A widen that column
                // too.
                folha.Columns().AdjustToContents();

                using (var stream = new MemoryStream())
                {
                    planilha.SaveAs(stream);
                    return stream.ToArray();
                }
            }
        }
    }
}
