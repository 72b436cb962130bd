// Stand-in for the ERP's server (can't be had): fleet service, the operators of machines and vehicles.
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class Frota
    {
        public JArray ListaOperadores(string sessionId)
        {
            return Dados.CopiaOrdenada(dados.Tabela("Operadores"), o => (string)o["Nome"]);
        }
    }
}
