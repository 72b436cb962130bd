// Stand-in for the ERP's server (can't be had): fleet service, the operators of machines and vehicles.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FrotaServer.Servicos
{
    public partial class Frota
    {
        public JArray ListaOperadores(string sessionId)
        {
            return new JArray(dados.Tabela("Operadores")
                .OrderBy(o => (string)o["Nome"], StringComparer.Create(CultureInfo.GetCultureInfo("pt-BR"), true))
                .Select(o => o.DeepClone()));
        }
    }
}
