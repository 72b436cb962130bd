/*
 * Sends HTTP requests with JSON bodies to the server at Endereco and deserializes the responses
 * with Json.NET. Get puts its arguments in the path, Post sends an object as the body, and Chama
 * posts an argument array to Services/ plus the service name. Each of them goes through envia,
 * which adds the session header and turns an error response into an Exception carrying the
 * response body.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace WebserviceClients.Rest
{
    /// <summary>
    /// Cliente HTTP/JSON do servidor do ERP; o endereço vem de appSettings["EnderecoDoServidor"].
    /// </summary>
    public static class RestClient
    {
        /// <summary>
        /// Read once, when the class is first used; setting Endereco changes the target of every
        /// later request.
        /// </summary>
        private static string endereco = ConfigurationManager.AppSettings["EnderecoDoServidor"];

        public static string Endereco
        {
            get { return endereco; }
            set { endereco = value; }
        }

        public static T Get<T>(string recurso, params object[] argumentos)
        {
            // Each argument becomes an escaped path segment: Get("Itens", 5, "a b") requests
            // Itens/5/a%20b.
            var caminho = string.Concat(new[] { recurso }.Concat(argumentos.Select(a => "/" + Uri.EscapeDataString(formata(a)))));

            return JsonConvert.DeserializeObject<T>(envia("GET", caminho, null));
        }

        public static void Post(string recurso, object corpo)
        {
            envia("POST", recurso, corpo);
        }

        public static T Post<T>(string recurso, object corpo)
        {
            return JsonConvert.DeserializeObject<T>(envia("POST", recurso, corpo));
        }

        /// <summary>
        /// Chama o método de um serviço do servidor ("Classe/Metodo") com os argumentos em ordem.
        /// </summary>
        public static T Chama<T>(string servico, params object[] argumentos)
        {
            // The arguments go as one JSON array: Chama("Frota/ConsultaAgenda", sessionId, filtro)
            // posts [sessionId, filtro] to Services/Frota/ConsultaAgenda.
            return Post<T>("Services/" + servico, argumentos);
        }

        private static string formata(object argumento)
        {
            // Invariant culture writes decimal points as dots whatever the machine's culture;
            // dates lose their time of day.
            return argumento is DateTime data
                ? data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : Convert.ToString(argumento, CultureInfo.InvariantCulture);
        }

        private static string envia(string metodo, string caminho, object corpo)
        {
            var requisicao = (HttpWebRequest)WebRequest.Create(endereco.TrimEnd('/') + "/" + caminho);
            requisicao.Method = metodo;
            // The header is sent only once Login holds a session id, so a call made before that
            // goes without it.
            if (Facilities.classes.Login.SessionId != null)
            {
                requisicao.Headers["SessionId"] = Facilities.classes.Login.SessionId;
            }

            if (metodo == "POST")
            {
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(corpo));
                requisicao.ContentType = "application/json; charset=utf-8";
                requisicao.ContentLength = bytes.Length;

                using (var stream = requisicao.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            try
            {
                using (var resposta = requisicao.GetResponse())
                {
                    return le(resposta);
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An error status that carries a response is rethrown with its body as the
                // message. A failure with no response, such as a refused connection, propagates as
                // the original WebException.
                using (ex.Response)
                {
                    throw new Exception(le(ex.Response));
                }
            }
        }

        private static string le(WebResponse resposta)
        {
            using (var leitor = new StreamReader(resposta.GetResponseStream(), Encoding.UTF8))
            {
                return leitor.ReadToEnd();
            }
        }
    }
}
