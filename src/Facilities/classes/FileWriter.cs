using System;
using System.IO;

namespace Facilities.classes
{
    public static class FileWriter
    {
        /// <summary>
        /// Grava o conteúdo num arquivo novo da pasta temporária e devolve o caminho.
        /// </summary>
        public static string Write(byte[] conteudo, string extensao = ".pdf")
        {
            var arquivo = Path.Combine(Path.GetTempPath(), $"BriviRix_{DateTime.Now:yyyyMMdd_HHmmss}_{Guid.NewGuid():N}{extensao}");

            File.WriteAllBytes(arquivo, conteudo);

            return arquivo;
        }
    }
}
