using System.Diagnostics;

namespace PdfUtility
{
    /// <summary>
    /// Entrega o arquivo ao visualizador do sistema.
    /// </summary>
    public static class PdfViewer
    {
        public static void View(string arquivo)
        {
            Process.Start(arquivo);
        }
    }
}
