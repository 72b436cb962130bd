// Stand-in for the ERP's server (can't be had): shared documents, files kept (base64, in memory) linked to a record by type and id.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public class Documentos
    {
        private const string TabelaDeDocumentos = "DocumentosVinculados";
        private const string TransacaoDeDocumentos = "DOCUMENTOS VINCULADOS";

        private readonly Dados dados;

        public Documentos(Dados dados)
        {
            this.dados = dados;
        }

        /// <summary>
        /// Guarda o arquivo com quem o anexou, quando e o seu tamanho.
        /// </summary>
        public JObject AnexaDocumento(string sessionId, JObject documento)
        {
            var registro = new JObject
            {
                ["Id"] = 0,
                ["TipoDoVinculo"] = documento["TipoDoVinculo"],
                ["IdDoVinculo"] = documento["IdDoVinculo"],
                ["NomeDoArquivo"] = documento["NomeDoArquivo"],
                ["Tamanho"] = Convert.FromBase64String((string)documento["Conteudo"] ?? string.Empty).Length,
                ["Data"] = DateTime.Now,
                ["Usuario"] = dados.Usuario(sessionId)["Nome"],
                ["Conteudo"] = documento["Conteudo"]
            };
            var salvo = dados.Salva(TabelaDeDocumentos, registro, sessionId, TransacaoDeDocumentos);
            return new JObject { ["Id"] = salvo["Id"], ["TimeStamp"] = salvo["TimeStamp"] };
        }

        /// <summary>
        /// Os documentos vinculados ao registro, sem o conteúdo.
        /// </summary>
        public JArray ListaDocumentosVinculados(string sessionId, string tipo, int id)
        {
            var documentos = Dados.CopiaOrdenada(dados.Tabela(TabelaDeDocumentos).Where(d => (string)d["TipoDoVinculo"] == tipo && (int)d["IdDoVinculo"] == id), d => (int)d["Id"]);
            foreach (var documento in documentos.Children<JObject>())
            {
                documento.Remove("Conteudo");
            }
            return documentos;
        }

        public JObject ConsultaDocumento(string sessionId, int id)
        {
            return dados.Consulta(TabelaDeDocumentos, id);
        }
    }
}
