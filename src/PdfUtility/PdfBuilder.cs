/*
 * Renders a DataGridView as a PDF with PDFsharp. Column widths are the grid widths scaled to the
 * usable page width. Every page repeats a header with the title, application name, time, filters
 * and column titles. Rows are drawn as single lines of formatted text, cut to fit, and a new page
 * starts when the next row would cross the bottom margin. Build returns the document as bytes. The
 * static constructor installs a font resolver if none is set, before any XFont is created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace PdfUtility
{
    /// <summary>
    /// Relatório em PDF das colunas visíveis de uma grade, na ordem em que aparecem, com título,
    /// descrições dos filtros e nome do aplicativo no cabeçalho de cada página.
    /// </summary>
    public static class PdfBuilder
    {
        /// <summary>
        /// Margins and row height are in points, the default XGraphics unit.
        /// </summary>
        private const double margem = 30;
        private const double alturaDaLinha = 13;

        /// <summary>
        /// The papel index picks from this array; novaPagina uses A4 for any index outside it.
        /// </summary>
        private static readonly PageSize[] papeis = { PageSize.A4, PageSize.Letter, PageSize.Legal };

        static PdfBuilder()
        {
            // A resolver already installed elsewhere is kept; FontesDoSistema is used only when
            // none is set.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new FontesDoSistema();
            }
        }

        public static byte[] Build(int papel, DataGridView grid, string titulo, Dictionary<string, string> subtitulo, string nomeDoAplicativo, bool isPaisagem)
        {
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var fonte = fonteDe(7, XFontStyleEx.Regular);

            using (var documento = new PdfDocument())
            {
                documento.Info.Title = titulo;

                var pagina = novaPagina(documento, papel, isPaisagem);
                // Widths are computed once from the first page; every page uses the same size and
                // orientation, so they stay valid.
                var larguras = calculaLarguras(colunas, pagina.PageSize.Width - 2 * margem);
                var y = cabecalho(pagina, colunas, larguras, titulo, subtitulo, nomeDoAplicativo);

                foreach (DataGridViewRow linha in grid.Rows)
                {
                    if (linha.IsNewRow) continue;
                    // Page break: A4 portrait is 842 points high, so the limit is 812, and a row
                    // starting at y=800 would end at 813, which opens a new page.
                    if (y + alturaDaLinha > pagina.PageSize.Height - margem)
                    {
                        // Each finished page's XGraphics is disposed before the next is drawn; the
                        // last one is disposed before saving.
                        pagina.Dispose();
                        pagina = novaPagina(documento, papel, isPaisagem);
                        y = cabecalho(pagina, colunas, larguras, titulo, subtitulo, nomeDoAplicativo);
                    }

                    y = escreveLinha(pagina, colunas.Select(c => Convert.ToString(linha.Cells[c.Index].FormattedValue)), larguras, y, fonte);
                }

                pagina.Dispose();

                using (var stream = new MemoryStream())
                {
                    // Saving into memory lets Build return bytes; the false argument leaves the
                    // stream open for ToArray.
                    documento.Save(stream, false);
                    return stream.ToArray();
                }
            }
        }

        private static XFont fonteDe(double tamanho, XFontStyleEx estilo)
        {
            // The family name "Regular" must be one the installed FontResolver can map; WinAnsi
            // encoding covers Western accented letters.
            return new XFont("Regular", tamanho, estilo, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
        }

        private static XGraphics novaPagina(PdfDocument documento, int papel, bool isPaisagem)
        {
            var pagina = documento.AddPage();
            pagina.Size = papeis[papel < 0 || papel >= papeis.Length ? 0 : papel];
            pagina.Orientation = isPaisagem ? PageOrientation.Landscape : PageOrientation.Portrait;
            return XGraphics.FromPdfPage(pagina);
        }

        private static double[] calculaLarguras(List<DataGridViewColumn> colunas, double larguraUtil)
        {
            // Math.Max(1, …) prevents a division by zero when there are no columns or all widths
            // are zero. For example, widths 100 and 300 on A4 portrait (535 points usable) become
            // 133.75 and 401.25.
            var total = Math.Max(1, colunas.Sum(c => c.Width));
            return colunas.Select(c => larguraUtil * c.Width / total).ToArray();
        }

        private static double cabecalho(XGraphics pagina, List<DataGridViewColumn> colunas, double[] larguras, string titulo, Dictionary<string, string> subtitulo, string nomeDoAplicativo)
        {
            var fonte = fonteDe(7, XFontStyleEx.Regular);
            var fonteDoTitulo = fonteDe(12, XFontStyleEx.Bold);
            var largura = pagina.PageSize.Width - 2 * margem;
            var y = margem;

            // The title is drawn on the left and the application name with the current time on the
            // right, in the same 16-point band; y then moves down 18 points.
            pagina.DrawString(titulo ?? string.Empty, fonteDoTitulo, XBrushes.Black, new XRect(margem, y, largura, 16), XStringFormats.TopLeft);
            pagina.DrawString($"{nomeDoAplicativo} - {DateTime.Now:dd/MM/yyyy HH:mm}", fonte, XBrushes.Black, new XRect(margem, y, largura, 16), XStringFormats.TopRight);
            y += 18;

            foreach (var filtro in subtitulo ?? new Dictionary<string, string>())
            {
                pagina.DrawString(filtro.Key + filtro.Value, fonte, XBrushes.Black, new XRect(margem, y, largura, alturaDaLinha), XStringFormats.TopLeft);
                y += alturaDaLinha;
            }

            // The bold header row starts 6 points below the last filter line, and a rule is drawn
            // under it. The y returned is where the first data row begins.
            y = escreveLinha(pagina, colunas.Select(c => c.HeaderText.Replace('\n', ' ')), larguras, y + 6, fonteDe(7, XFontStyleEx.Bold));
            pagina.DrawLine(XPens.Black, margem, y, pagina.PageSize.Width - margem, y);

            return y;
        }

        private static double escreveLinha(XGraphics pagina, IEnumerable<string> textos, double[] larguras, double y, XFont fonte)
        {
            var x = margem;
            var i = 0;

            foreach (var texto in textos)
            {
                // A 2-point padding on each side leaves the column width minus 4 for text, which
                // is truncated rather than wrapped. textos must hold no more items than larguras.
                pagina.DrawString(cabe(pagina, texto ?? string.Empty, fonte, larguras[i] - 4), fonte, XBrushes.Black, new XRect(x + 2, y + 2, larguras[i] - 4, alturaDaLinha), XStringFormats.TopLeft);
                x += larguras[i];
                i++;
            }

            // Every row advances by exactly alturaDaLinha, whatever its content.
            return y + alturaDaLinha;
        }

        private static string cabe(XGraphics pagina, string texto, XFont fonte, double largura)
        {
            // Characters are removed one at a time, remeasuring after each, until the text fits.
            // The result is empty if not even one character fits.
            while (texto.Length > 0 && pagina.MeasureString(texto, fonte).Width > largura)
            {
                texto = texto.Substring(0, texto.Length - 1);
            }

            return texto;
        }
    }
}
