// Stand-in for the ERP's server (can't be had): HttpListener that dispatches POST /Services/{Classe}/{Metodo} to FrotaServer.Servicos and GET/POST REST paths to FrotaServer.Rotas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FrotaServer
{
    public class Servidor : IDisposable
    {
        private readonly string endereco;
        private readonly Dictionary<string, Func<string[], JToken, object>> rotas = new Dictionary<string, Func<string[], JToken, object>>(StringComparer.OrdinalIgnoreCase);
        private HttpListener ouvinte;
        private Thread laco;

        public Servidor(string endereco, string arquivoDeDados = null)
        {
            this.endereco = endereco;
            Dados = new Dados(arquivoDeDados ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json"));
            registraRotas();
        }

        public Dados Dados { get; }

        public static void Main(string[] args)
        {
            var endereco = args.Length > 0 ? args[0] : "http://127.0.0.1:5123/";
            var arquivoDeDados = args.Length > 1 ? args[1] : null;
            using (var servidor = new Servidor(endereco, arquivoDeDados))
            {
                servidor.Inicia();
                Console.WriteLine($"FrotaServer em {endereco}");
                if (Console.In.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }

        public static int PortaLivre()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            var porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            return porta;
        }

        public void Inicia()
        {
            ouvinte = new HttpListener();
            ouvinte.Prefixes.Add(endereco);
            ouvinte.Start();
            laco = new Thread(escuta) { IsBackground = true, Name = "FrotaServer" };
            laco.Start();
        }

        public void Dispose()
        {
            var atual = ouvinte;
            ouvinte = null;
            if (atual == null)
            {
                return;
            }
            try
            {
                atual.Stop();
                atual.Close();
            }
            catch (ObjectDisposedException)
            {
            }
            laco?.Join(2000);
        }

        private void escuta()
        {
            var atual = ouvinte;
            while (atual != null && atual.IsListening)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = atual.GetContext();
                }
                catch (Exception)
                {
                    if (ouvinte == null || !atual.IsListening)
                    {
                        return;
                    }
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => atende(contexto));
            }
        }

        private void atende(HttpListenerContext contexto)
        {
            int status;
            string tipo;
            string corpo;
            try
            {
                string texto;
                using (var leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                {
                    texto = leitor.ReadToEnd();
                }
                var caminho = contexto.Request.RawUrl.Split('?')[0]
                    .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(Uri.UnescapeDataString)
                    .ToArray();
                var metodoHttp = contexto.Request.HttpMethod.ToUpperInvariant();
                bool encontrado;
                object resultado;
                lock (Dados)
                {
                    if (metodoHttp == "POST" && caminho.Length == 3 && string.Equals(caminho[0], "Services", StringComparison.OrdinalIgnoreCase))
                    {
                        encontrado = executaServico(caminho[1], caminho[2], texto, out resultado);
                    }
                    else
                    {
                        Dados.SessionIdDaRequisicao = contexto.Request.Headers["SessionId"];
                        encontrado = executaRota(metodoHttp, caminho, texto, out resultado);
                    }
                }
                if (encontrado)
                {
                    status = 200;
                    tipo = "application/json; charset=utf-8";
                    corpo = JsonConvert.SerializeObject(resultado);
                }
                else
                {
                    status = 404;
                    tipo = "text/plain; charset=utf-8";
                    corpo = $"Serviço não encontrado: {metodoHttp} /{string.Join("/", caminho)}";
                }
            }
            catch (Exception erro)
            {
                while (erro is TargetInvocationException && erro.InnerException != null)
                {
                    erro = erro.InnerException;
                }
                status = 500;
                tipo = "text/plain; charset=utf-8";
                corpo = erro.Message;
            }
            responde(contexto, status, tipo, corpo);
        }

        private bool executaServico(string classe, string metodo, string texto, out object resultado)
        {
            resultado = null;
            var tipo = typeof(Servidor).Assembly.GetType("FrotaServer.Servicos." + classe, false, true);
            var alvo = tipo?.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .FirstOrDefault(m => string.Equals(m.Name, metodo, StringComparison.OrdinalIgnoreCase));
            if (alvo == null)
            {
                return false;
            }
            var json = Dados.LeJson(texto);
            if (json != null && json.Type != JTokenType.Null && !(json is JArray))
            {
                throw new Exception("O corpo da requisição deve ser um array JSON com os argumentos.");
            }
            var argumentos = json as JArray ?? new JArray();
            var parametros = alvo.GetParameters();
            var valores = new object[parametros.Length];
            for (var i = 0; i < parametros.Length; i++)
            {
                valores[i] = converte(i < argumentos.Count ? argumentos[i] : null, parametros[i]);
            }
            var isEntrada = tipo.Name == "Seguranca" && alvo.Name == "Entra";
            if (!isEntrada)
            {
                Dados.Usuario(valores.Length > 0 ? valores[0] as string : null);
            }
            var instancia = Activator.CreateInstance(tipo, Dados);
            resultado = alvo.Invoke(instancia, valores);
            return true;
        }

        private bool executaRota(string metodoHttp, string[] caminho, string texto, out object resultado)
        {
            resultado = null;
            Func<string[], JToken, object> rota = null;
            var tamanho = -1;
            foreach (var registro in rotas)
            {
                var partes = registro.Key.Split(new[] { ' ' }, 2);
                var segmentos = partes[1].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (string.Equals(partes[0], metodoHttp, StringComparison.OrdinalIgnoreCase)
                    && segmentos.Length <= caminho.Length
                    && segmentos.Length > tamanho
                    && segmentos.Select((s, i) => string.Equals(s, caminho[i], StringComparison.OrdinalIgnoreCase)).All(igual => igual))
                {
                    rota = registro.Value;
                    tamanho = segmentos.Length;
                }
            }
            if (rota == null)
            {
                return false;
            }
            var corpo = Dados.LeJson(texto);
            if (corpo != null && corpo.Type == JTokenType.Null)
            {
                corpo = null;
            }
            resultado = rota(caminho.Skip(tamanho).ToArray(), corpo);
            return true;
        }

        private static object converte(JToken valor, ParameterInfo parametro)
        {
            var tipo = parametro.ParameterType;
            if (valor == null)
            {
                if (parametro.HasDefaultValue)
                {
                    return parametro.DefaultValue;
                }
                return tipo.IsValueType ? Activator.CreateInstance(tipo) : null;
            }
            if (valor.Type == JTokenType.Null)
            {
                return tipo.IsValueType ? Activator.CreateInstance(tipo) : null;
            }
            if (tipo.IsInstanceOfType(valor))
            {
                return valor;
            }
            return valor.ToObject(tipo);
        }

        private void registraRotas()
        {
            var classes = typeof(Servidor).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsNested && t.Namespace == "FrotaServer.Rotas");
            foreach (var classe in classes)
            {
                var registra = classe.GetMethod("Registra", BindingFlags.Public | BindingFlags.Static);
                registra?.Invoke(null, new object[] { Dados, rotas });
            }
        }

        private static void responde(HttpListenerContext contexto, int status, string tipo, string corpo)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(corpo ?? string.Empty);
                contexto.Response.StatusCode = status;
                contexto.Response.ContentType = tipo;
                contexto.Response.ContentEncoding = Encoding.UTF8;
                contexto.Response.ContentLength64 = bytes.Length;
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                contexto.Response.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
