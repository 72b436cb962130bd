using System;
using Facilities.classes;
using FrotaServer;
using WebserviceClients.Rest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriviRix.Tests
{
    /// <summary>
    /// Cada classe de teste tem seu FrotaServer em processo, numa porta livre, com os dados de dados.json, e o admin entra.
    /// </summary>
    public class Ambiente : IDisposable
    {
        public Servidor Servidor { get; }

        public Ambiente()
        {
            var endereco = $"http://127.0.0.1:{Servidor.PortaLivre()}/";

            Servidor = new Servidor(endereco);
            Servidor.Inicia();

            // RestClient.Endereco is static, so it is set here for every client. It comes after
            // Inicia so that the login below reaches a server that is already running.
            RestClient.Endereco = endereco;
            Login.Entra("admin");
        }

        public void Dispose()
        {
            Servidor.Dispose();
        }
    }
}
