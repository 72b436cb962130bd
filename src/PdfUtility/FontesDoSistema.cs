/*
 * Font resolver for PDFsharp that maps each requested typeface to one of two faces, bold or
 * regular, whatever the family or italic flag. It then loads that face's bytes from the first
 * candidate file that exists.
 */
using System;
using System.IO;
using PdfSharp.Fonts;

namespace PdfUtility
{
    /// <summary>
    /// Dá ao PDFsharp as fontes do sistema: Arial no Windows, DejaVu Sans nos demais (fontes-dejavu, que vem com o Mono).
    /// </summary>
    public class FontesDoSistema : IFontResolver
    {
        private static readonly string[] regulares =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"
        };

        private static readonly string[] negritos =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arialbd.ttf"),
            "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf"
        };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "negrito" : "regular");
        }

        public byte[] GetFont(string faceName)
        {
            // Candidates are tried in array order, the Windows fonts folder first. Any face name
            // other than negrito uses the regular list.
            foreach (var arquivo in faceName == "negrito" ? negritos : regulares)
            {
                if (File.Exists(arquivo))
                {
                    return File.ReadAllBytes(arquivo);
                }
            }

            // When no candidate exists, the message lists every path that was tried.
            throw new FileNotFoundException("Fonte não encontrada: " + string.Join(", ", faceName == "negrito" ? negritos : regulares));
        }
    }
}
